/*
 * Service contract exposing one read-only flag, IsScreenReaderActive, together with IService and
 * IObservablePropertyChanged.
 */
namespace SolteLio.Applications.Services {
    using SolteLio.Reactive;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading;
    using SolteLio.Threading.Add_Properties;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
    using MutableProperties = Reactive.Properties;
    using SolteLio.Threading.Probing;
    using System.Reactive.Disposables;
    using PostSharp.Patterns.Model;
    using System.Reactive.Linq;

    using SolteLio.Reactive.Add_Properties;
    using SolteLio.Reactive.Properties;

    #region Types 

    [CancelAsync]
    public interface IAccessibilityService : IService, IObservablePropertyChanged {

        #region Public Properties 

        /// <summary>
        /// This is a getter only, so the interface gives callers no way to change it. The value
        /// comes entirely from the implementation.
        /// </summary>
        bool IsScreenReaderActive { get; }

        #endregion

    }

    #endregion

}
