// Stand-in for PostSharp.Reflection: the kinds of location a contract checks.
namespace PostSharp.Reflection
{
    public enum LocationKind
    {
        Field = 0, Property = 1, Parameter = 2, ReturnValue = 3
    }
}
