/*
 * Reads and writes colon-separated strings by configuring the delimited converter with ":".
 */
namespace SolteLio.Json
{
    public class ColonDelimitedConverter
        : DelimitedConverter
    {
        public ColonDelimitedConverter()
            : base(":")
        {
        }
    }
}
