/*
 * Defines a service with no members beyond an empty parameterless constructor, so all its
 * behaviour comes from the Service base class.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Reactive;
using SolteLio.Reactive.Concurrency;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Recording;
using NotNullAttribute = SolteLio.Annotations.NotNullAttribute;

namespace SolteLio.Applications.Services
{
    public class GarbageCollectionService : Service
    {
        #region Constructor

        [PreserveAttribute]
        public GarbageCollectionService()
        {
        }

        #endregion
    }
}
