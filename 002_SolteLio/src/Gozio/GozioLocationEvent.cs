/*
 * Immutable pairing of a raw Gozio fix with the site, building, floor and coordinates resolved for
 * it.
 */
using SolteLio.Gozio;
using SolteLio.Reactive;


namespace SolteLio.Gozio
{
    public class GozioLocationEvent
    {
        public GozioLocationEvent([NotNull] IGozioLocation location, [NotNull] GozioLocationEventContext context)
        {
            Location = location;
            Context = context;
        }

        public IGozioLocation Location { get; }

        public GozioLocationEventContext Context { get; }
    }
}
