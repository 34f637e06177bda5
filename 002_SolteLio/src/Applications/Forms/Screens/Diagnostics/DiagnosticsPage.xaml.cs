/*
 * Shows a diagnostics page. When given a container scope, it resolves its view model from a new
 * child scope each time it appears and disposes that scope when it disappears, so every visit
 * starts with fresh view-model state. When the binding context is set, three section titles are
 * filled from the networking and location sub-view-models. Padding follows the iOS safe-area
 * insets on the left, top and right, with the bottom fixed at zero.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using SolteLio.Applications.Common.Screens.Diagnostics;
using SolteLio.UI;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Forms.Screens.Diagnostics
{
    [CancelAsync]
    public partial class DiagnosticsPage : ContentPage
    {
        readonly IUIContainerScope _parentScope;
        IUIContainerScope _childScope;

        /// <summary>
        /// Chains to the parameterless constructor for XAML setup, then keeps the scope. A page
        /// built without a scope never assigns a binding context itself.
        /// </summary>
        public DiagnosticsPage([NotNull] IUIContainerScope scope)
            : this()
        {
            _parentScope = scope;
        }
        public DiagnosticsPage()
        {
            InitializeComponent();
            UpdateViewInsets();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Insets are applied again on every appearance, not only at construction.
            UpdateViewInsets();
            if (_parentScope != null)
            {
                _childScope = _parentScope.CreateChild();
                BindingContext = _childScope.Resolve<DiagnosticsPageViewModel>();
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (_childScope != null)
            {
                // Cleared before the scope is disposed, so the page stops binding to a view model
                // whose scope is being released.
                BindingContext = null;
                _childScope.Dispose();
                _childScope = null;
            }
        }

        void UpdateViewInsets()
        {
            var insets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
            Padding = new Thickness(insets.Left, insets.Top, insets.Right, 0);
            this.ForceLayout();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
			if (BindingContext is DiagnosticsPageViewModel vm)
            {
                NetworkingSection.Title = vm.NetworkVM.SectionNetworkingLabelText;
                LocationSection.Title = vm.LocationVM.SectionLocationLabelText;
                // OtherSection takes its title from NetworkVM, not from a separate sub-view-model.
                OtherSection.Title = vm.NetworkVM.SectionOtherLabelText;
            }
        }
	}
}
