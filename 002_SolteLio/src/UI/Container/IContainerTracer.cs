/*
 * Names the stages of a resolve that a container can report, and a tracer that receives each one.
 */
using SolteLio.Reactive.ComponentModel;

namespace SolteLio.UI.Container
{
    public enum ContainerEventType
    {
        ResolveStarted,
        ResolveFindingConstructor,
        ResolveFoundConstructor,
        ResolveInvokingConstructor,
        ResolveInvokedConstructor,
        ResolveInvokingDelegate,
        ResolveInvokedDelegate,
        ResolveCompleted
    }

    public interface IContainerTracer
    {
        /// <summary>
        /// Only the stage is passed, with no type, name or instance attached.
        /// </summary>
        void Trace(ContainerEventType eventType);
    }
}
