/*
 * Holds a sequence of text entries and submits one form value per entry. Setting null stores an
 * empty sequence, so _text is never null after construction or through the setter. Save joins
 * entries with '\n' and Restore splits on it. An entry containing a newline therefore comes back
 * as several entries: ["a", "b\nc"] is saved as "a\nb\nc" and restored as three entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public sealed class TextMultipleFieldViewModel : ValidationIndicatorDataFieldViewModel
    {
        private readonly DataFieldViewModelSettings _settings;
        private IEnumerable<string> _text = Enumerable.Empty<string>();

        [Preserve]
        public TextMultipleFieldViewModel([NotNull] DataFieldViewModelSettings settings) : base(settings)
        {
            _settings = settings.AsSealed();

            this.Link(nameof(Text), nameof(Values));
        }

        public IEnumerable<string> Text
        {
            get { return _text; }
            // Null is replaced with an empty sequence before Set, so readers never see null.
            set { this.Set(ref _text, value ?? Enumerable.Empty<string>()); }
        }

        public string TextPlaceholder => IsRequired
            ? _settings.I18nService.DataFormRequiredPlaceholder
            : _settings.I18nService.DataFormOptionalPlaceholder;

        /// <summary>
        /// Every entry becomes a value, including empty strings, unlike the single-text field.
        /// </summary>
        protected override IEnumerable<XDataValue> Values => _text.Select(x => new XDataValue(x));

        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values)
        {
            // The projection is lazy, so it reads the incoming values each time _text is
            // enumerated.
            _text = values.Select(x => (string)x);
        }

        public override void Restore([NotNull] IViewModelState state)
        {
            base.Restore(state);
            // A missing key yields an empty sequence instead of null.
            _text = state.GetString(nameof(Text))?.Split('\n') ?? Enumerable.Empty<string>();
        }

        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);
            // An empty sequence is not saved, and Restore then turns the missing key back into an
            // empty sequence.
            if (!_text.IsEmpty()) state.Set(nameof(Text), string.Join("\n", _text));
        }
    }
}
