using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Class containing the deep link request types.
    /// </summary>
    [Immutable]
    public class DeepLinkRequestType
    {
        /// <summary>
        /// The value equals the member name, so it must stay in step with whatever compares against
        /// request types.
        /// </summary>
        public const string OpenResponderChat = nameof(OpenResponderChat);
    }
}
