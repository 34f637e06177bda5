using System.Threading;

namespace SolteLio
{
    /// <summary>
    /// Providers extension methods for events.
    /// </summary>
    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Raises an event to the context of the current synchronization context.
        /// </summary>
        /// <typeparam name="T">Event handler argument type.</typeparam>
        /// <param name="eventHandler">Event to raise.</param>
        /// <returns>Event handler calling inner event handler on outer synchronization context.</returns>
        public static EventHandler<T> OnSynchronizationContext<T>([NotNull] this EventHandler<T> eventHandler)
        {
            Validate.Argument.IsNotNull(eventHandler, nameof(eventHandler));
            // The non-blocking Post is the default.
            var result = OnSynchronizationContext(eventHandler, useSend: false);
            return result;
        }

        /// <summary>
        /// Raises an event to the context of the current synchronization context.
        /// </summary>
        /// <typeparam name="T">Event handler argument type.</typeparam>
        /// <param name="eventHandler">Event to raise.</param>
        /// <param name="useSend">Whether to use blocking send instead of non-blocking post.</param>
        /// <returns>Event handler calling inner event handler on outer synchronization context.</returns>
        public static EventHandler<T> OnSynchronizationContext<T>([NotNull] this EventHandler<T> eventHandler, bool useSend)
        {
            Validate.Argument.IsNotNull(eventHandler, nameof(eventHandler));
            // The context is captured when the wrapper is created, not when the event is raised.
            var context = SynchronizationContext.Current;
            return new EventHandler<T>((sender, e) =>
            {
                // With no captured context, or when raised already on it, the handler runs inline.
                // The comparison is by reference.
                if (context == null || context == SynchronizationContext.Current)
                {
                    eventHandler.Invoke(sender, e);
                }
                else
                {
                    if (useSend)
                    {
                        // Send blocks the raising thread until the handler has run on the captured
                        // context.
                        context.Send(_ => { eventHandler.Invoke(sender, e); }, null);
                    }
                    else
                    {
                        // Post returns at once. The handler runs later with the same sender and
                        // arguments, so changes made to the arguments in the meantime are seen,
                        // and handler exceptions do not reach the raiser.
                        context.Post(_ => { eventHandler.Invoke(sender, e); }, null);
                    }
                }
            });
        }

        /// <summary>
        /// Raises an event to the context of the current synchronization context.
        /// </summary>
        /// <param name="eventHandler">Event to raise.</param>
        /// <returns>Event handler calling inner event handler on outer synchronization context.</returns>
        public static EventHandler OnSynchronizationContext([NotNull] this EventHandler eventHandler)
        {
            Validate.Argument.IsNotNull(eventHandler, nameof(eventHandler));
            // The non-blocking Post is the default.
            var result = OnSynchronizationContext(eventHandler, useSend: false);
            return result;
        }

        /// <summary>
        /// Raises an event to the context of the current synchronization context.
        /// </summary>
        /// <param name="eventHandler">Event to raise.</param>
        /// <param name="useSend">Whether to use blocking send instead of non-blocking post.</param>
        /// <returns>Event handler calling inner event handler on outer synchronization context.</returns>
        public static EventHandler OnSynchronizationContext([NotNull] this EventHandler eventHandler, bool useSend)
        {
            Validate.Argument.IsNotNull(eventHandler, nameof(eventHandler));
            var context = SynchronizationContext.Current;
            return new EventHandler((sender, e) =>
            {
                if (context == null || context == SynchronizationContext.Current)
                {
                    eventHandler.Invoke(sender, e);
                }
                else
                {
                    if (useSend)
                    {
                        context.Send(_ => { eventHandler.Invoke(sender, e); }, null);
                    }
                    else
                    {
                        context.Post(_ => { eventHandler.Invoke(sender, e); }, null);
                    }
                }
            });
        }

        /// <summary>
        /// Raises an event.
        /// </summary>
        /// <param name="eventHandler">Event to raise.</param>
        /// <param name="sender">Object invoking the event.</param>
        public static void Raise(this EventHandler? eventHandler, object sender)
        {
            // A null handler means there are no subscribers, and nothing happens. The parameter is
            // a copy, so the check and the call see the same delegate.
            if (eventHandler != null)
            {
                eventHandler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises an event.
        /// </summary>
        /// <param name="eventHandler">Event to raise.</param>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments to use when raising the event.</param>
        public static void Raise(this EventHandler? eventHandler, object sender, EventArgs e)
        {
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Raises an event.
        /// </summary>
        /// <typeparam name="T">Type of event arguments.</typeparam>
        /// <param name="eventHandler">Event to raise.</param>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments to use when raising the event.</param>
        public static void Raise<T>(this EventHandler<T>? eventHandler, object sender, T e)
            where T : EventArgs
        {
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }
    }
}
