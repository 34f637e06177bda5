namespace SolteLio.UI
{
    /// <summary>
    /// Marks a service: the container registers a service under each of its interfaces that
    /// derive from this one.
    /// </summary>
    public interface IService
    {
    }
}
