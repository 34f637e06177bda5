using System;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Platform;
using SolteLio.Applications.Maui;
using AndroidX.Fragment.App;
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using Prism.Navigation;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Maui;

public abstract class MauiHostActivity<TViewModel> : SolteLioActivity<TViewModel>
    where TViewModel : class, IViewModel
{
    protected abstract ContentPage CreatePage();

    protected abstract int LayoutId { get; }

    protected abstract int ToolbarId { get; }

    protected abstract int FragmentId { get; }

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        var mauiApp = MauiApp.CreateBuilder()
            .UseMauiApp<Application>()
            .UseMauiCompatibility()
            .ConfigureMauiHandlers(handlers => handlers.AddSolteLioRenderers()).Build();
        var mauiContext = new MauiContext(mauiApp.Services);

        // Runs before base.OnCreate and before any page or fragment is created, so the
        // compatibility layer is ready when CreatePage and CreateSupportFragment run.
        Microsoft.Maui.Controls.Compatibility.Forms.Init(new ActivationState(mauiContext));
        base.OnCreate(savedInstanceState);

        SetContentView(LayoutId);

        SetToolbar(FindViewById<Toolbar>(ToolbarId));

        // The up arrow enabled here is handled in OnOptionsItemSelected.
        SupportActionBar!.SetDisplayHomeAsUpEnabled(true);
        if (ViewModel is IDisplayPageDialogs displayPageDialogs)
        {
            // Each dialog shows its title and message with a single button, can't be dismissed by
            // touching outside, and completes its task when that button is pressed or the dialog
            // is cancelled.
            displayPageDialogs.SetPageDialogService(new PageDialogService((id, title, ok) =>
            {
                // The first argument becomes the dialog title, the second its message and the
                // third the button text; disposing the builder at the end of the lambda does not
                // affect the dialog it already created.
                using var dialogBuilder = new AlertDialog.Builder(this);
                var tcs = new TaskCompletionSource();
                dialogBuilder.SetTitle(id);
                dialogBuilder.SetMessage(title);
                dialogBuilder.SetPositiveButton(ok, (_, _) => tcs.SetResult());
                var dialog = dialogBuilder.Create()!;
                dialog.OwnerActivity = this;
                dialog.SetCanceledOnTouchOutside(false);
                dialog.CancelEvent += (_, _) => tcs.TrySetResult();
                dialog.Show();

                return tcs.Task;
            }));
        }

        SetViewFromPage(CreatePage());
    }

    private void SetViewFromPage(ContentPage page)
    {
        // This sad little hack creates a dummy application so that the navigation proxy is not null (required by MAUIs PageExtensions)
        new DummyApplication(page);

        // The binding context is set before the fragment is built from the page.
        page.BindingContext = ViewModel;
        var fragment = page.CreateSupportFragment(this)!;
        // Replaces whatever is in the FragmentId container, tagging the fragment "main".
        SupportFragmentManager.BeginTransaction().Replace(FragmentId, fragment, "main").Commit();

        // Only the first matching case runs, so a view model implementing both interfaces gets
        // only the synchronous Initialize; each receives empty navigation parameters.
        switch (ViewModel)
        {
            case IInitialize initState:
                initState.Initialize(new NavigationParameters());
                break;
            case IInitializeAsync initStateAsync:
                // The async initialisation is not awaited, so OnCreate returns before it finishes.
                initStateAsync.InitializeAsync(new NavigationParameters()).Ignore();
                break;
        }
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        // Home is the toolbar's up button, handled as a back press.
        if (item.ItemId == global::Android.Resource.Id.Home)
        {
            OnBackPressed();
            return true;
        }
        return base.OnOptionsItemSelected(item);
    }

    /// <summary>
    /// Attaches the page to a parent application by reflection on a property with a non-public
    /// setter and a public property. A rename of either in MAUI makes these statics null and fails at first use.
    /// </summary>
    private class DummyApplication : Application
    {
        private static readonly PropertyInfo NavigationProxyProperty =
            typeof(Application).GetProperty(nameof(NavigationProxy), BindingFlags.Instance | BindingFlags.Public)!;
        private static readonly PropertyInfo RealParentProperty =
            typeof(Element).GetProperty("RealParent", BindingFlags.Instance | BindingFlags.Public)!;

        public DummyApplication(ContentPage page)
        {
            // Sets the page's parent to this application, which PageExtensions can then reach.
            RealParentProperty.SetValue(page, this);

            NavigationProxyProperty.SetValue(this, new DummyNavigationProxy());
            MainPage = page;
        }
    }

    /// <summary>
    /// Modal pushes complete immediately and do nothing, and a pop returns a null page.
    /// </summary>
    private class DummyNavigationProxy : Microsoft.Maui.Controls.Internals.NavigationProxy
    {
        protected override Task<Page> OnPopModal(bool animated)
        {
            return Task.FromResult<Page>(null!);
        }

        protected override Task OnPushModal(Page modal, bool animated)
        {
            return Task.CompletedTask;
        }
    }
}
