/*
 * Displays a version string and an application name in two labels. Each value can arrive through
 * its CLR setter, which writes the label and then the bindable property, or through a binding,
 * where the property-changed callback writes the label. The getters read the label text back
 * rather than the stored bindable value. On iOS the application-name label also gets 15 units of
 * top padding whenever the bound value changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Forms.Screens.Diagnostics
{
    [CancelAsync]
    public partial class HeaderView : ContentView
    {
        public HeaderView(string version, string applicationName)
        {
            InitializeComponent();

            VersionString = version;
            ApplicationString = applicationName;
        }
        /// <summary>
        /// Leaves both labels as declared in XAML until a value is set or bound.
        /// </summary>
        public HeaderView()
        {
            InitializeComponent();
        }

        public string VersionString
        {
            get => VersionLabel.Text; 
            set
            {
                VersionLabel.Text = value;
                // The label is written first and the change callback writes the same value again.
                // When the value is unchanged SetValue fires no callback, and the direct write
                // still applies.
                SetValue(VersionStringProperty, value);
            }
        }
        public string ApplicationString
        {
            get => ApplicationNameLabel.Text;
            set
            {
                ApplicationNameLabel.Text = value;
                SetValue(ApplicationStringProperty, value);
            }  
        }

        public static readonly BindableProperty VersionStringProperty =
            BindableProperty.Create(nameof(VersionString), typeof(string), typeof(HeaderView), default(string), BindingMode.OneWay,
                propertyChanged: (view, oldValue, newValue) => (view as HeaderView).VersionLabel.Text = (string)newValue);

		public static readonly BindableProperty ApplicationStringProperty =
            BindableProperty.Create(nameof(ApplicationString), typeof(string), typeof(HeaderView), default(string), BindingMode.OneWay, 
                                    propertyChanged: (view,oldValue,newValue) =>
            {
                var label = (view as HeaderView).ApplicationNameLabel;
                label.Text = (string)newValue;
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // Applied only from the callback, so it happens when the stored value actually
                    // changes and not when the same name is set twice.
                    label.Padding = new Thickness(0, 15, 0, 0);
                }
            });
    }
}
