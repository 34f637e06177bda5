/*
 * Reads and writes comma-separated strings by configuring the delimited converter with ",".
 */
namespace SolteLio.Json
{
    public class CommaDelimitedConverter
        : DelimitedConverter
    {
        public CommaDelimitedConverter()
            : base(",")
        {
        }
    }
}
