/*
 * Carries the requested deep link kind as a plain string, set through the constructor.
 */
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    [Immutable]
    public class DeepLinkRequest
    {
        public DeepLinkRequest(string type)
        {
            Type = type;
        }
        
        public string Type { get; set; }
    }
}
