// Stands in for the Prism namespaces the code imports without naming a member of them
// (Prism, Prism.AppModel, Prism.Events, Prism.Logging, Prism.Mvvm); one marker type each.

namespace Prism
{
    public interface IActiveAware
    {
    }
}

namespace Prism.AppModel
{
    public interface IApplicationLifecycleAware
    {
    }
}

namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}

namespace Prism.Logging
{
    public interface ILoggerFacade
    {
    }
}

namespace Prism.Mvvm
{
    public static class ViewModelLocationProvider
    {
    }
}
