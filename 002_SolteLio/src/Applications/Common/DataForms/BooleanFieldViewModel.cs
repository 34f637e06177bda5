/*
 * Holds a three-state boolean form field (true, false or unset) and shows localized labels for
 * each state. The field's values come in once through InitializeValues. The current choice reaches
 * the base class only through Values, which is what validation and the submitted field are built
 * from. Save and Restore carry the choice next to the base class's serialized field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.UI;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public sealed class BooleanFieldViewModel : ValidationIndicatorDataFieldViewModel
    {
        private readonly DataFieldViewModelSettings _settings;
        private          bool?                      _value;

        [Preserve]
        public BooleanFieldViewModel([NotNull] DataFieldViewModelSettings settings)
            : base(settings)
        {
            _settings = settings.AsSealed();

            // Ties Value to Values, so editing the choice also refreshes whatever the base class
            // derives from Values.
            UIHelper.Link(nameof(Value), nameof(Values));
        }

        public string FalseLabel => _settings.I18nService.DataFormFalseLabel;

        public string TrueLabel => _settings.I18nService.DataFormTrueLabel;

        public string UnspecifiedLabel => _settings.I18nService.DataFormUnspecifiedLabel;

        public bool? Value
        {
            get => _value;
            set => UIHelper.Set(ref _value, value, nameof(Value));
        }
        
        protected override IEnumerable<XDataValue> Values
        {
            get
            {
                // An unset choice yields an empty sequence, so the submitted field carries no
                // value at all.
                if (_value.HasValue)
                    yield return new XDataValue(_value);
            }
        }

        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values)
        {
            try
            {
                // An empty input leaves the choice unset. A value that cannot be read as a boolean
                // raises FormatException and also ends up unset.
                _value = (bool?)values.FirstOrDefault();
            }
            catch (FormatException)
            {
                _value = null;
            }
        }

        public override void Restore([NotNull] IViewModelState state)
        {
            // The base call re-initializes from the saved field, which sets _value from that
            // field's values. The saved choice is then written over it, so this order must stay.
            base.Restore(state);

            _value = state.GetBoolean(nameof(Value));
        }

        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);

            state.Set(nameof(Value), _value);
        }
    }
}
