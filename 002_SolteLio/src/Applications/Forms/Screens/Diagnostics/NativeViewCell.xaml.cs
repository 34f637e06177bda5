/*
 * A table cell that lays out a title and a gray subtitle side by side in a horizontal stack with
 * zero spacing. The title is left-aligned and expands to fill the spare width, while the subtitle
 * is right-aligned and takes only its own width. Both labels are built in code. Title and Subtitle
 * reach them either through the CLR setters or through the bindable-property change callbacks.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolteLio.Applications.Forms.Screens.Diagnostics
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NativeViewCell : ViewCell
    {
        /// <summary>
        /// Padding of 16 on the left and 8 on the right pairs with the subtitle's 8 left and 16
        /// right, giving 16 at each cell edge and 8 + 8 = 16 between the two texts.
        /// </summary>
        readonly Label _titleLabel = new Label()
        {
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            Padding = new Thickness(16, 8, 8, 8)
        };
        /// <summary>
        /// Has no expand option, so it keeps its own width and the title absorbs the remaining
        /// space.
        /// </summary>
        readonly Label _subtitleLabel = new Label()
        {
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.End,
            Padding = new Thickness(8, 8, 16, 8),
            AnchorX = 8,
            TextColor = Color.Gray
        };

		public NativeViewCell()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the code-built stack is what View ends up
            // holding.
            SetupView();
        }
        public NativeViewCell(string titleString, string subtitleString)
        {
			InitializeComponent();

			// Writes the labels directly without SetValue, so Title and Subtitle still return
			// their default null after this constructor.
			_titleLabel.Text = titleString;
            _subtitleLabel.Text = subtitleString;

            SetupView();
        }

        void SetupView()
        {
            StackLayout layout = new StackLayout()
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    _titleLabel,
                    _subtitleLabel
                }
            };

            View = layout;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set
            {
                // The change callback already sets the label. The extra write covers an unchanged
                // value, for which SetValue fires no callback.
                SetValue(TitleProperty, value);
                _titleLabel.Text = value;
            }
        }
		public string Subtitle
		{
            get => (string)GetValue(SubtitleProperty);
            set
            {
				SetValue(SubtitleProperty, value);
				_subtitleLabel.Text = value;
            }
		}

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(NativeViewCell), default(string), BindingMode.OneWay,
                                    propertyChanged: (view, oldValue, newValue) => (view as NativeViewCell)._titleLabel.Text = (string)newValue);

		public static readonly BindableProperty SubtitleProperty =
			BindableProperty.Create(nameof(Subtitle), typeof(string), typeof(NativeViewCell), default(string), BindingMode.OneWay,
                                    propertyChanged: (view, oldValue, newValue) => (view as NativeViewCell)._subtitleLabel.Text = (string)newValue);
    }
}
