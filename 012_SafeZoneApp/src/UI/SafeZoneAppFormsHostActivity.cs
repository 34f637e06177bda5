/*
 * Supplies the shared layout, toolbar and fragment-container resource ids that the Forms host base
 * activity builds its screen from.
 */
using SolteLio.Forms;
using SolteLio.UI;

namespace SafeZoneApp.UI
{
  public abstract class SafeZoneAppFormsHostActivity<TViewModel> : FormsHostActivity<TViewModel> where TViewModel : class, IViewModel
  {
    protected override int LayoutId => Resource.Layout.support_activity_base2;
    protected override int ToolbarId => Resource.Id.toolbar;
    protected override int FragmentId => Resource.Id.appContainer;
  }
}
