namespace SolteLio.AppCompat.App;

using System;
using AndroidX.AppCompat.App;
using SolteLio.Data;
using SolteLio.Fragment.App;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

/// <summary>
/// Represents the current state and implements common behaviors between
/// feature page and top app bar across multiple activites. Additional bars
/// can be added to this appcompat activity.
/// </summary>
/// <seealso cref="AppCompatActivity" />
public abstract class ActivityEx : AppCompatActivity, IBindingObject
{
    #region Data Members

    /// <summary>
    /// Created in OnCreate and disposed in OnDestroy. Resolve fails outside that window.
    /// </summary>
    private IUIContainerScope _containerScope;

    /// <summary>
    /// True only between OnCreate and OnDestroy. IsAlive also turns false once the activity is
    /// finishing.
    /// </summary>
    private bool _isAlive;

    #endregion

    #region Constructors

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
    protected ActivityEx(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        : base(handle, transfer)
    {
        return;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivityEx" /> class.
    /// </summary>
    protected ActivityEx()
    {
        return;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the disposable that should be disposed when this <see cref="ActivityEx"/>
    /// is destroyed.
    /// </summary>
    protected Disposable Disposable { get; } = new();

    /// <summary>
    /// Gets the UI helper.
    /// </summary>
    /// <value>The UI helper.</value>
    protected UIHelper UIHelper { get; private set; }

    /// <summary>
    /// Gets the disposable for binding properties.
    /// </summary>
    protected Disposable BindingDisposable => UIHelper.Disposable;

    /// <summary>
    /// Gets a value indicating whether this instance of <see cref="ActivityEx"/>
    /// is alive. This property will return <c>true</c> until this class has finished
    /// with the destroy activity lifecycle event i.e. it will return <c>false</c> when
    /// <c>OnDestroy</c> is raised.
    /// </summary>
    public bool IsAlive => _isAlive && !this.IsFinishing;
    #endregion

    #region IBindingObject Members
    /// <summary>
    /// Reads UIHelper, which only exists between OnStart and OnStop. Accessing it outside that
    /// window throws.
    /// </summary>
    public IObservable<string?> PropertyChanged => UIHelper.PropertyChanged;
    #endregion

    /// <summary>
    /// Resolves the specified service type from the current activity scope.
    /// </summary>
    /// <typeparam name="T">The type of service to resolve.</typeparam>
    /// <returns>The resolved instance of the service.</returns>
    protected T Resolve<T>() => _containerScope.Resolve<T>();

    /// <summary>
    /// Creates a fragment-specific container configuration hook. Derived
    /// activities may override this method to register additional services
    /// that are only available within fragments hosted by this activity.
    /// </summary>
    /// <param name="fragment">The fragment instance requesting a container.</param>
    /// <param name="container">The container registrar used to register services.</param>
    protected virtual void ConfigureFragmentContainer(
        [NotNull] FragmentEx fragment,
        [NotNull] IUIContainerRegistrar container)
    {
        // Default: intentionally left blank for derived customization.
    }

    /// <summary>
    /// Builds a child scope for a hosted fragment. The derived activity can add fragment-only
    /// registrations through ConfigureFragmentContainer.
    /// </summary>
    internal IUIContainerScope CreateFragmentContainer(FragmentEx fragment)
    {
        FragmentEx capturedFragment = fragment;
        // Falls back to the current global scope when the fragment asks before this activity's
        // OnCreate has run.
        IUIContainerScope parent = _containerScope ?? UIContainerScope.Current;
        return parent.CreateChild(container => ConfigureFragmentContainer(capturedFragment, container));
    }

    /// <summary>
    /// Called by MSFT frameworks when the activity is starting.
    /// </summary>
    /// <param name="savedInstanceState">
    /// The previous state of the activity if recreated after being destroyed.
    /// </param>
    protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // Each activity gets its own child scope, so scoped services are not shared between
        // activities.
        _containerScope = UIContainerScope.CreateChild();
        _isAlive = true;
    }

    /// <summary>
    /// Called by MSFT frameworks when the activity is terminating.
    /// </summary>
    protected override void OnDestroy()
    {
        // Both the activity disposables and the scope are disposed when this block ends, after
        // IsAlive has turned false and before base.OnDestroy runs.
        using (this.Disposable)
        using (_containerScope)
        {
            _isAlive = false;
        }

        base.OnDestroy();
    }

    /// <summary>
    /// Invoked by <see cref="OnStart"/> and <see cref="OnStop"/> functions to
    /// bind the properties of this <see cref="ActivityEx"/>. By default,
    /// this function will bind none of the properties.
    /// </summary>
    protected virtual void OnBind()
    {
        return;
    }

    /// <summary>
    /// Called by MSFT frameworks when the activity is visible. This function
    /// initializes the <see cref="ActivityEx"/>'s properties so that if anything
    /// is updated it will update this <see cref="ActivityEx"/>'s properties.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();

        // A new UIHelper is made on each start, so bindings made in OnBind last only until the
        // matching OnStop.
        this.UIHelper = new UIHelper(this);
        this.OnBind();
    }

    /// <summary>
    /// Invoked by <see cref="OnStart"/> and <see cref="OnStop"/> functions to
    /// unbind the properties of this <see cref="ActivityEx"/>. By default,
    /// this function will unbind none of the properties.
    /// </summary>
    protected virtual void OnUnbind()
    {
        return;
    }

    /// <summary>
    /// Called by MSFT frameworks when the activity is no longer visible. This
    /// function removes any event handling for properties of this <see cref="ActivityEx"/>.
    /// </summary>
    protected override void OnStop()
    {
        // Unbinding runs before the helper is disposed, so derived code can still use
        // BindingDisposable and PropertyChanged.
        this.OnUnbind();

        // Disposes the helper and clears the reference, so binding members cannot be used until
        // the next OnStart.
        using (this.UIHelper)
        {
            this.UIHelper = null;
        }

        base.OnStop();
    }
}
