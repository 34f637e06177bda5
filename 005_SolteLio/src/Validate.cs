/*
 * Holds one shared instance of each validator type in a static readonly field, so callers reach
 * every validator through Validate, for example Validate.Argument.
 */
using SolteLio.Validation;

public static class Validate
{
    public static readonly ArgumentValidator Argument = new ArgumentValidator();

    public static readonly EnvironmentValidator Environment = new EnvironmentValidator();
    public static readonly FileValidator File = new FileValidator();
    public static readonly ObjectValidator Object = new ObjectValidator();
    public static readonly StreamValidator Stream = new StreamValidator();
    public static readonly XmlValidator Xml = new XmlValidator();
}
