// Namespaces that files of this part import but that hold no type of their own here (the
// imports stay as written; these empty declarations let them resolve).
namespace SolteLio.Applications.Core.Screens.Tips { }
namespace SolteLio.Applications.SafeZoneApp.Constants { }
namespace SolteLio.Applications.SafeZoneApp.Screens.SignIn { }
namespace SolteLio.Core { }
namespace SolteLio.Extensions.ComponentModel { }
namespace SolteLio.Graphics { }
namespace SolteLio.Reactive.Linq { }
namespace SolteLio.SafeZone.Core.Protocol.Service { }
namespace SolteLio.SafeZone.GeoLocations { }
namespace SolteLio.SafeZone.Tips.Core { }
namespace SolteLio.SafeZone.Users.Protocol.Service { }
namespace SolteLio.UI.Services { }
