namespace SolteLio.Applications.SafeTrans.Services
{
    using SolteLio.UI;

    /// <summary>
    /// Keeps the message server channel enabled while the app is in the foreground.
    /// </summary>
    public interface ISafeTransForegroundBackgroundService : IService
    {
    }
}
