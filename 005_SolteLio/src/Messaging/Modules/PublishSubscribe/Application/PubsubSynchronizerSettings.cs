/*
 * Carries the pubsub client and the synchronizer policy as an XSettings object; the policy starts
 * at ResumeAll.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Application
{
    using PostSharp.Patterns.Contracts;

    using Service;

    public class PubsubSynchronizerSettings : XSettings
    {
        private PubsubSynchronizerPolicy _policy;

        public PubsubSynchronizerSettings([NotNull] IPubsubClient client)
        {
            _policy = PubsubSynchronizerPolicy.ResumeAll;
            Client = client;
        }

        public IPubsubClient Client { get; }

        public PubsubSynchronizerPolicy Policy
        {
            get { return _policy; }
            // Assigning null falls back to ResumeAll rather than storing null, so the getter keeps
            // returning a set policy.
            set { _policy = value ?? PubsubSynchronizerPolicy.ResumeAll; }
        }
    }
}
