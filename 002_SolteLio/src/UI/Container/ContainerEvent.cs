/*
 * Holds one trace notification: the type being resolved, the kind of event, and an elapsed time
 * that only the three-argument constructor sets, otherwise zero.
 */
namespace SolteLio.UI.Container
{
    using System;

    public class ContainerEvent
    {
        public ContainerEvent(Type type, ContainerEventType eventType)
        {
            Type = type;
            EventType = eventType;
        }

        public ContainerEvent(Type type, ContainerEventType eventType, TimeSpan time)
        {
            Type = type;
            EventType = eventType;
            Time = time;
        }

        public ContainerEventType EventType { get; }
        public TimeSpan Time { get; }
        public Type Type { get; }
    }
}
