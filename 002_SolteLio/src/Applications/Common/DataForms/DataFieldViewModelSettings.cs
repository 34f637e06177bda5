/*
 * Bundles the text, image and image-serializer services that a single data field view model needs,
 * so its constructor takes one object.
 */
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public class DataFieldViewModelSettings : Settings
    {
        /// <summary>
        /// Stores the three services exactly as given. Nothing is checked here.
        /// </summary>
        [Preserve]
        public DataFieldViewModelSettings([NotNull] IDataFormI18nService i18nService, [NotNull] IDataFormImageService imageService, [NotNull] IImageSerializerService imageSerializerService)
        {
            I18nService           = i18nService;
            ImageService          = imageService;
            ImageSerializerService = imageSerializerService;
        }

        public IDataFormI18nService    I18nService    { get; }
        public IDataFormImageService   ImageService   { get; }
        public IImageSerializerService ImageSerializerService { get; }
    }
}
