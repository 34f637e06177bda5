namespace SolteLio.Messaging.Stanzas
{
    /// <summary>
    /// Contains identifiers for objects with a type value of type <see cref="string"/> that represent a type for queries.
    /// </summary>
    public static class XQueryTypes
    {
        /// <summary>
        /// The registered name of the query type <i>error</i> that denotes an error was encountered when processing the specified query.
        /// </summary>
        public const string Error = "error";

        /// <summary>
        /// The registered name of the query type <i>get</i> that denotes a request for current application state or information from a client.
        /// The client must either answer with a new query either set or get with a type of <i>result</i> or an error.
        /// </summary>
        public const string Get = "get";

        /// <summary>
        /// The registered name of the query type <i>result</i> that denotes a response to an applicable query request that was sent from a client.
        /// </summary>
        public const string Result = "result";

        /// <summary>
        /// The registered name of the query type <i>set</i> that denotes a request for a change of current application state or information to a client.
        /// The client must either accept the state but still answer with a <i>result</i> query result or at the client option, answer with a new query either set or get.
        /// </summary>
        public const string Set = "set";
    }
}
