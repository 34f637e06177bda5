namespace SolteLio.Applications.SafeTrans.Services
{
    using SolteLio.UI;

    /// <summary>
    /// The colours of the SafeTrans screens; the app adds none to what every service has.
    /// </summary>
    public interface ISafeTransColorService : IService
    {
    }
}
