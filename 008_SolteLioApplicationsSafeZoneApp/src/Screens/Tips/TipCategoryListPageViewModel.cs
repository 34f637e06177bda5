/*
 * Builds the tip category screen's state: a title chosen from the tips feature's namespace field,
 * and the registered tip categories grouped by safe zone. InitializeAsync sets Title first, then
 * fetches the categories and publishes them as Items. Each group is matched to a known safe zone
 * and keeps only its enabled categories.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Tips.Core;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.SafeZone.Tips.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using JetBrains.Annotations;
using Prism.Logging;
using Prism.Navigation;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    [SolteLio.Preserve(AllMembers = true)]
    [System.CLSCompliant(false)]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class TipCategoryListPageViewModel : ViewModel, IInitializeAsync
    {
        //
        // Fields
        //

        readonly ITipsI18nService _i18nService;
        readonly ISafeZoneService _safeZoneService;
        readonly ITipClientService _tipClientService;

        //
        // Constructors
        //

        public TipCategoryListPageViewModel(
            [NotNull] ITipClientService tipClientService,
            [NotNull] ITipsI18nService i18nService,
            [NotNull] ISafeZoneService safeZoneService)
        {
            _tipClientService = tipClientService;
            _i18nService = i18nService;
            _safeZoneService = safeZoneService;
        }

        //
        // Properties
        // 

        public System.Windows.Input.ICommand GoBackCommand { get; set; }
        public List<TipCategoryGroup> Items { get; private set; }

        public string Title { get; set; }

        public string SelectCategoryLabel => _i18nService.TipsSelectCategoryLabel;

        //
        // IInitializeAsync methods
        //

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // A missing value comes back as null and is turned into an empty string below, so it
            // reaches the default case.
            var safeZoneNamespace =
                _safeZoneService.GetRegionOrSafeZoneFeatureFieldValueFromNearest<string>(
                    XSafeZoneTipNames.Namespace,
                    XSafeZoneTipFeatureFields.FeatureName);

            // Each known namespace picks its own label; for example, "see-it-say-it" gives
            // TipsSeeItSayItLabel. Any other value, empty included, falls back to the report-a-tip
            // label.
            switch (safeZoneNamespace ?? string.Empty)
            {
                case "report-a-tip":
                    Title = _i18nService.TipsReportTipLabel;
                    break;
                case "send-a-report":
                    Title = _i18nService.TipsSendReportLabel;
                    break;
                case "see-it-say-it":
                    Title = _i18nService.TipsSeeItSayItLabel;
                    break;
                case "report-something":
                    Title = _i18nService.TipsReportSomethingLabel;
                    break;
                default:
                    Title = _i18nService.TipsReportTipLabel;
                    break;
            }

            // The reference is read before the await and is used to match every group below.
            var safeZones = _safeZoneService.SafeZones;

            try
            {
                var categories = await _tipClientService.TipClient.GetRegisteredCategoriesAsync();

                var categoryGroups = categories.GroupBy(x => x.SafeZoneId);

                var newItems = new List<TipCategoryGroup>();

                foreach (var categoryGroup in categoryGroups)
                {
                    // Group keys are cast to XId so they can be compared with safe zone ids. A
                    // group whose zone is not found is dropped along with all its categories.
                    var foundSafeZone =
                        safeZones.FirstOrDefault(x => x.Id == (XId) categoryGroup.Key);

                    if (foundSafeZone != null)
                    {
                        var newGroup = new TipCategoryGroup(foundSafeZone.DisplayNameOrId);

                        // A null IsDisabled counts as enabled. A zone whose categories are all
                        // disabled still gets an empty group.
                        newGroup.AddRange(
                            categoryGroup.Where(category => !category.Fields.IsDisabled.GetValueOrDefault()));

                        newItems.Add(newGroup);
                    }
                }

                // Items is replaced as a whole and the change is raised explicitly, because its
                // auto-property setter raises no notification itself.
                Items = newItems;
                UIHelper.OnPropertyChanged(nameof(Items));
            }
            catch(System.Exception ex)
            {
                // Items is left as it was; only the title is reset, overriding whatever the switch
                // chose.
                Tracer.For(this).With(ex).Error("Cannot retrive a list of tip categories");

                Title = _i18nService.TipsReportTipLabel;
            }
        }
    }
}
