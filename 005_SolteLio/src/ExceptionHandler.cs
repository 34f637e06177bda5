using System;

namespace SolteLio
{
    /// <summary>
    /// Provides static helper methods to <see cref="IExceptionHandler"/> implementation.
    /// </summary>
    public static class ExceptionHandler
    {
        /// <summary>
        /// An exception handler that does nothing.
        /// </summary>
        public static readonly IExceptionHandler Default = new DefaultExceptionHandler();

        /// <summary>
        /// An exception handler using a provided callback when the <see cref="IExceptionHandler.Handle"/> method is called.
        /// </summary>
        /// <param name="function">Callback made to during <see cref="IExceptionHandler.Handle"/>.</param>
        /// <returns>An instance of <see cref="DelegateExceptionHandler"/> which calls the specified callback for every exception.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static IExceptionHandler Delegate([NotNull] Func<Exception, bool> function)
        {
            Validate.Argument.IsNotNull(function, nameof(function));
            return new DelegateExceptionHandler(function);
        }

        /// <summary>
        /// Handle returns false for every exception but still rejects null.
        /// </summary>
        private class DefaultExceptionHandler : IExceptionHandler
        {
            public bool Handle([NotNull] Exception exception)
            {
                Validate.Argument.IsNotNull(exception, nameof(exception));
                bool result = false;
                return result;
            }
        }

        private class DelegateExceptionHandler : IExceptionHandler
        {
            private readonly Func<Exception, bool> _function;

            public DelegateExceptionHandler(Func<Exception, bool> function)
            {
                // There is no null check here; Delegate validates the callback before constructing
                // this.
                _function = function;
            }

            public bool Handle([NotNull] Exception exception)
            {
                Validate.Argument.IsNotNull(exception, nameof(exception));
                // The callback's result is returned unchanged, and exceptions it throws propagate
                // to the caller of Handle.
                bool result = _function(exception);
                return result;
            }
        }
    }
}
