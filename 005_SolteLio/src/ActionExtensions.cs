using System;

namespace SolteLio
{
    /// <summary>
    /// Adapters that wrap an Action. The wrapping behaviour is implemented in Actions, and these
    /// methods forward to it.
    /// </summary>
    public static class ActionExtensions
    {
        /// <summary>
        /// Returns a weak Action for the provided Action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns></returns>
        public static Action AsWeak([NotNull] this Action action)
        {
            Action result = Actions.Weak(action);

            return result;
        }

        /// <summary>
        /// Transforms the original Action into a version that is called within the original <see cref="System.Threading.SynchronizationContext"/> if it has one
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns></returns>
        public static Action OnSynchronizationContext([NotNull] this Action action)
        {
            // alwaysSend is passed as false by default, which is the same as calling the
            // two-argument overload with false.
            Action result = Actions.OnSynchronizationContext(action, false);

            return result;
        }

        /// <summary>
        /// Transforms the original Action into a version that is called within the original <see cref="System.Threading.SynchronizationContext"/> if it has one
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="alwaysSend"></param>
        /// <returns></returns>
        public static Action OnSynchronizationContext([NotNull] this Action action, bool alwaysSend)
        {
            Action result = Actions.OnSynchronizationContext(action, alwaysSend);

            return result;
        }

        /// <summary>
        /// Transforms the original Action into a version that is called within the original <see cref="System.Threading.SynchronizationContext"/> if it has one
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns></returns>
        public static Action<T> OnSynchronizationContext<T>([NotNull] this Action<T> action)
        {
            // The generic overload also defaults alwaysSend to false.
            Action<T> result = Actions.OnSynchronizationContext(action, false);

            return result;
        }

        /// <summary>
        /// Transforms the original Action into a version that is called within the original <see cref="System.Threading.SynchronizationContext"/> if it has one
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="alwaysSend"></param>
        /// <returns></returns>
        public static Action<T> OnSynchronizationContext<T>([NotNull] this Action<T> action, bool alwaysSend)
        {
            Action<T> result = Actions.OnSynchronizationContext(action, alwaysSend);

            return result;
        }

        public static EventHandler ToEventHandler([NotNull] this Action action)
        {
            // The sender and the event arguments are discarded, so the action cannot tell which
            // source raised the event.
            var result = new EventHandler((sender, e) =>
                                              {
                                                  action();
                                              });

            return result;
        }

        public static EventHandler<TEventArgs> ToEventHandler<TEventArgs>([NotNull] this Action<TEventArgs> action) where TEventArgs : EventArgs
        {
            // Only the event arguments are passed on to the action. The sender is dropped.
            var result = new EventHandler<TEventArgs>((sender, e) =>
                                                          {
                                                              action(e);
                                                          });

            return result;
        }
    }
}
