/*
 * Holds a single text value for the form and chooses a required or optional placeholder from
 * IsRequired. Values submits the text only when it is non-empty. InitializeValues takes the first
 * incoming value. Save and Restore persist the text under the key "Text".
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public sealed class TextSingleFieldViewModel : ValidationIndicatorDataFieldViewModel
    {
        private readonly DataFieldViewModelSettings _settings;
        private string _text;

        [Preserve]
        public TextSingleFieldViewModel([NotNull] DataFieldViewModelSettings settings) : base(settings)
        {
            _settings = settings.AsSealed();

            this.Link(nameof(Text), nameof(Values));
        }

        public string Text
        {
            get { return _text; }
            // Linked to Values in the constructor because the Values getter reads this text.
            set { this.Set(ref _text, value); }
        }

        public string TextPlaceholder => IsRequired
            ? _settings.I18nService.DataFormRequiredPlaceholder
            : _settings.I18nService.DataFormOptionalPlaceholder;

        protected override IEnumerable<XDataValue> Values
        {
            get
            {
                // Null and empty text both produce no value, so the form sees nothing rather than
                // an empty string.
                if (!string.IsNullOrEmpty(_text)) yield return new XDataValue(_text);
            }
        }

        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values)
        {
            // Only the first value is used, and any further values are ignored. The field is
            // assigned directly, bypassing Set.
            _text = (string)values.FirstOrDefault();
        }

        public override void Restore([NotNull] IViewModelState state)
        {
            base.Restore(state);
            // Assigns the field directly, so Set is not called while restoring.
            _text = state.GetString(nameof(Text));
        }

        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);
            // Written even when null, unlike the multi-text field, which skips an empty sequence.
            state.Set(nameof(Text), _text);
        }
    }
}
