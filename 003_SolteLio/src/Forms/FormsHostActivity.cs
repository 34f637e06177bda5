/*
 * Hosts one Xamarin.Forms page inside an AppCompat activity. Subclasses supply the page and the
 * layout, toolbar and fragment container IDs, and OnCreate wires them together. Forms and the map
 * library are set up first. A view model that shows dialogs gets a service backed by native alert
 * dialogs. The page is then bound to the view model and shown as a support fragment, and the view
 * model is initialized.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;

using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using Prism;
using Prism.Navigation;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Forms
{
    public abstract class FormsHostActivity<TViewModel> : SolteLioActivity<TViewModel> where TViewModel : class, IViewModel
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            // Both setups run before base.OnCreate and CreatePage, because the page built below
            // needs Forms ready.
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Xamarin.FormsGoogleMaps.Init(this, savedInstanceState);

            base.OnCreate(savedInstanceState);

            SetContentView(LayoutId);

            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(ToolbarId));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            if (ViewModel is IDisplayPageDialogs poolAlertViewModel)
            {
                poolAlertViewModel.SetPageDialogService(new Applications.Services.PageDialogService((title, message, cancelButton) =>
                {
                    // The builder is disposed once the dialog is created. The shown dialog stays
                    // open and completes the returned task later.
                    using (var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this))
                    {
                        var tcs = new TaskCompletionSource();

                        builder.SetTitle(title);
                        builder.SetMessage(message);
                        builder.SetPositiveButton(cancelButton, (_, __) =>
                        {
                            tcs.SetResult();
                        });

                        var alert = builder.Create();
                        alert.OwnerActivity = this;
                        // Touching outside cannot close the dialog; the back key cancels it, and a
                        // cancel completes the task too, so the awaiting caller never hangs.
                        alert.SetCanceledOnTouchOutside(false);
                        alert.CancelEvent += (_, __) => tcs.TrySetResult();
                        alert.Show();

                        return tcs.Task;
                    }
                }));
            }

            SetViewFromPage(CreatePage());
        }

        private void SetViewFromPage(ContentPage page)
        {
            page.BindingContext = ViewModel;

            var fragment = page.CreateSupportFragment(this);
            // Replace removes whatever fragment is already in the container and puts this page
            // there.
            SupportFragmentManager.BeginTransaction().Replace(FragmentId, fragment, "main").Commit();

            // Only one initialization runs: a view model that implements both interfaces gets the
            // synchronous one. The async one is started without being awaited, so OnCreate does
            // not wait for it.
            if (ViewModel is IInitialize initializable)
            {
                initializable.Initialize(new NavigationParameters());
            }
            else if (ViewModel is IInitializeAsync initializableAsync)
            {
                initializableAsync.InitializeAsync(new NavigationParameters()).Ignore();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's up arrow, turned on in OnCreate, arrives as the Home item and acts
            // like the back key.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected abstract ContentPage CreatePage();

        protected abstract int LayoutId { get; }
        protected abstract int ToolbarId { get; }
        protected abstract int FragmentId { get; }
    }
}
