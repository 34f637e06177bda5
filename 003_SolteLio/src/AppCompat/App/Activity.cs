namespace SolteLio.AppCompat.App
{
    using System;
    using SolteLio.UI;

    /// <summary>
    /// Represents a basic Activity that has a ViewModel.
    /// </summary>
    /// <typeparam name="TViewModel">
    /// The ViewModel that is capable of handling events that occur with this
    /// Activity.
    /// </typeparam>
    /// <seealso cref="ActivityEx" />
    public abstract class Activity<TViewModel> : ActivityEx
        where TViewModel : class, IViewModel
    {
        /// <summary>
        /// A copy of the constructor in base. Since we defined a default constructor,
        /// the other constructor would not exist in the default constructor of the base.
        /// We need one constructor for OnDestroy to be called.
        /// </summary>
        /// <param name="handle">
        /// Handle of the native object that is unused by Xamarin (so that garbage collector
        /// doesn't think no one is using this object).
        /// </param>
        /// <param name="transfer">A transfer option.</param>
        /// <see cref="Android.Runtime.JniHandleOwnership"/>
        protected Activity(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Activity{TViewModel}"/> class.
        /// </summary>
        protected Activity()
        {
            // The view model is not available yet. It is resolved in OnCreate.
            return;
        }

        /// <summary>
        /// Gets the view model, created by DI container.
        /// </summary>
        protected TViewModel ViewModel { get; private set; }

        /// <summary>
        /// Called by MSFT Xamarin Framework when creating the Activity. This function is responsible
        /// to resolve the viewmodel and set the activity to use with the Xamarin glue code.
        /// </summary>
        /// <param name="bundle">
        /// The bundle to associate with the <see cref="Activity{TViewModel}"/>.
        /// </param>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Must run first, because ActivityEx.OnCreate creates the container scope that Resolve
            // reads.
            base.OnCreate(bundle);

            // ViewModel stays null until OnCreate has run, so it must not be used from
            // constructors.
            ViewModel = this.Resolve<TViewModel>();
        }
    }
}
