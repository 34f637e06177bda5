using Android.App;
using Galraria.Nao;

namespace SafeTrans.AndroidServices;

/// <summary>
/// Registers the Galraria NAO service manager as an Android service; it adds no behaviour.
/// </summary>
[global::Android.App.Service]
public class SafeTransNaoAndroidService : NAOServiceManager { }
