/*
 * Adds a validation status icon to a data field view model. The status is computed from the base
 * class's initialization, emptiness, required flag and validity, and it is mapped to an image from
 * the image service. The links re-evaluate the status, and then its image, whenever initialization
 * or validity changes.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.UI;
using SolteLio.Threading.Tasks;
using SolteLio.Drawing;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public abstract class ValidationIndicatorDataFieldViewModel : DataFieldViewModel
    {
        private readonly DataFieldViewModelSettings _settings;
        
        protected ValidationIndicatorDataFieldViewModel(DataFieldViewModelSettings settings)
        {
            _settings = settings.AsSealed();

            UIHelper.Link(nameof(IsInitialized), nameof(ValidationIndicator));
            UIHelper.Link(nameof(IsValid       ), nameof(ValidationIndicator));
            // The image depends only on the indicator, so a change to the indicator is enough to
            // refresh it.
            UIHelper.Link(nameof(ValidationIndicator), nameof(ValidationIndicatorImage));
        }

        public DataFieldValidationIndicator ValidationIndicator
        {
            get
            {
                if (!IsInitialized)
                    return DataFieldValidationIndicator.None;

                // Emptiness is checked before validity. A required empty field shows Circle even
                // though it fails validation, and an optional empty field shows nothing.
                if (IsEmpty)
                {
                    if (IsRequired)
                        return DataFieldValidationIndicator.Circle;
                    else
                        return DataFieldValidationIndicator.None;
                }

                if (!IsValid)
                    return DataFieldValidationIndicator.Cross;
                
                return DataFieldValidationIndicator.Tick;
            }
        }

        public bool ValidationIndicatorHidden => ValidationIndicator == DataFieldValidationIndicator.None;

        public NImage ValidationIndicatorImage
        {
            get
            {
                switch (ValidationIndicator)
                {
                case DataFieldValidationIndicator.Cross:
                    return _settings.ImageService.DataFormCircleWithCross;
                case DataFieldValidationIndicator.Tick:
                    return _settings.ImageService.DataFormCircleWithTick;
                // Circle and None both fall through to the plain circle. None is kept out of view
                // by ValidationIndicatorHidden instead.
                default:
                    return _settings.ImageService.DataFormCircleWithoutTick;
                }
            }
        }
    }
}
