/*
 * Decides which tip page to open after reading categories from the tip client. The first Show
 * skips the category list when exactly one category is enabled. The second Show opens the composer
 * for one category looked up by id. Navigation happens only through the callbacks passed in, so
 * the class keeps no state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.SafeZone.Tips.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    [CancelAsync]
    public static class TipPage
    {
        public static async Task Show(ISafeZoneTipClient client, Action showCategoriesListPage, Action<XSafeZoneTipCategory> showComposerPage)
        {
            var registeredCategories = await client.GetRegisteredCategoriesAsync();
            // A category counts as enabled when IsDisabled is false or null: !null gives null, and
            // ?? true turns that into true.
            var enabledCategories = registeredCategories.Where(x => !x.Fields.IsDisabled ?? true).ToList();
            
            // Zero enabled categories also lead to the list page, as do two or more.
            if (enabledCategories.Count != 1)
            {
                showCategoriesListPage();
            }
            else
            {
                showComposerPage(enabledCategories[0]);
            }
        }
        
        public static async Task Show(ISafeZoneTipClient client, XServerId safeZoneId, XStringId categoryId, Action<XSafeZoneTipCategory> showComposerPage)
        {
            // Searches the given safe zone's categories and does not check the disabled flag. If
            // no id matches, nothing is shown.
            var category = (await client.GetCategoriesAsync(safeZoneId)).FirstOrDefault(x => x.Id == categoryId);
            if (category != null)
            {
                showComposerPage(category);
            }
        }
    }
}
