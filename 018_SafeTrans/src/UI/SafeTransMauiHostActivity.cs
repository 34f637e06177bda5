/*
 * Gives the base MAUI host activity this app's layout, toolbar and fragment container resource ids
 * for any view model type.
 */
using SolteLio.UI;
using SolteLio.Maui;
using Microsoft.Maui.Controls;

namespace SafeTrans.UI
{
	public abstract class SafeTransMauiHostActivity<TViewModel>: MauiHostActivity<TViewModel> where TViewModel: class, IViewModel
	{
		protected override int LayoutId => Resource.Layout.MauiHostActivity;
		protected override int ToolbarId => Resource.Id.toolbar;
		protected override int FragmentId => Resource.Id.container;
	}
}
