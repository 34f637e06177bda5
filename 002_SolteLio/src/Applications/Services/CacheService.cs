/*
 * Provides two file caches under the base path's Caches folder: a shared one and one for the
 * current user. The user cache starts in a folder named after a new anonymous account id. It moves
 * to another folder each time the sign-in service's UserId changes. A null id gives a new
 * anonymous id, so every signed-out period uses a new, empty folder. Disposing the service
 * disposes both providers.
 */
using System.IO;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Storage;
using SolteLio.Reactive.Data;
using SolteLio.Reactive.Threading;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Validation;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class CacheServiceSettings : Settings
{
    #region Constructors and Destructor
    [Preserve]
    public CacheServiceSettings([NotEmpty] string basePath, [NotNull] ISignInService signInService)
    {
        this.BasePath = basePath;
        this.SignInService = signInService;
    }
    #endregion

    #region Properties
    public string BasePath { get; }

    public ISignInService SignInService { get; }
    #endregion
}

[CancelAsync]
public class CacheService : Service, ICacheService
{
    #region Nested Types
    [CancelAsync]
    private class SharedCacheProvider : XFileCacheProvider
    {
        #region Static Methods
        private static string GetBasePath(string basePath)
        {
            // For a base path "/data" this gives "/data/Caches/Shared".
            return Path.Combine(basePath, "Caches", "Shared");
        }
        #endregion

        #region Constructors and Destructor
        public SharedCacheProvider(string basePath) : base(GetBasePath(basePath))
        {
            
        }
        #endregion
    }

    [CancelAsync]
    private class UserCacheProvider : XFileCacheProvider
    {
        #region Static Methods
        private static XAccountId CreateAnonymousUserId()
        {
            // Each call uses a new GUID, so no two anonymous ids are the same.
            return XId.GetAccount(Culture.Invariant($"anonymous-{XGuid.NewGuid()}@soltelio.example"));
        }
        private static string GetBasePath(string basePath, XAccountId userId)
        {
            // The folder name is the account id's string form, and a null id is replaced by a new
            // anonymous id.
            return Path.Combine(basePath, "Caches", (userId ?? CreateAnonymousUserId()).ToString());
        }
        #endregion
        
        #region Constructors and Destructor
        /// <summary>
        /// The provider starts in an anonymous folder until the first user id arrives, and it keeps
        /// the raw base path so later folders can be built from it.
        /// </summary>
        public UserCacheProvider(string basePath) : base(GetBasePath(basePath, CreateAnonymousUserId()))
        {
            _basePath = basePath;
        }
        #endregion

        #region Methods
        public void SetUserId(XAccountId userId)
        {
            // Replaces the provider's BasePath, so later cache access uses the new user's folder.
            this.BasePath = GetBasePath(_basePath, userId ?? CreateAnonymousUserId());
        }
        #endregion

        #region Fields
        private readonly string _basePath;
        #endregion
    }
    #endregion

    #region Constructors and Destructor
    [Preserve]
    public CacheService([NotNull] CacheServiceSettings settings)
    {
        this.SharedProvider = new SharedCacheProvider(settings.BasePath);

        _userProvider = new UserCacheProvider(settings.BasePath);

        this.Bind(settings.SignInService, x => nameof(x.UserId), x => x.UserId, _userProvider.SetUserId);
    }
    #endregion

    #region Properties
    #endregion

    #region Methods
    protected override void OnDisposing()
    {
        // The empty nested using blocks dispose both providers, the user provider first, and the
        // shared provider is still disposed if the first dispose throws.
        using (this.SharedProvider)
        using (_userProvider)
        {
        }

        base.OnDisposing();
    }
    #endregion

    #region Fields
    private readonly UserCacheProvider _userProvider;
    #endregion

    #region Properties
    public IXCacheProvider SharedProvider { get; }

    public IXCacheProvider UserProvider => _userProvider;
    #endregion
}
