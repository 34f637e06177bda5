using System;

namespace SolteLio
{
    /// <summary>
    /// Provides method extensions to the exception handler interface.
    /// </summary>
    public static class IExceptionHandlerExtensions
    {
        #region #Ignore
        /// <summary>
        /// Returns a decorated exception handler that ignores exceptions of provided type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <param name="predicate">The predicate to use for matching</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Ignore<TException>([NotNull] this IExceptionHandler handler, [NotNull] Func<TException, bool> predicate) where TException : Exception
        {
            // The new handler wraps the existing one, so each call adds an outer layer that sees
            // the exception first and falls back to the inner handler only when it does not match.
            Requires.NotNull(handler, nameof(handler));
            Requires.NotNull(predicate, nameof(predicate));
            // This overload never looks at inner exceptions; use the checkInner overload to have
            // the chain of InnerException searched as well.
            return new IgnoreExceptionHandler<TException>(predicate, checkInner: false, innerHandler: handler);
        } // Ignore
        
        /// <summary>
        /// Returns a decorated exception handler that ignores exceptions of provided type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Ignore<TException>([NotNull] this IExceptionHandler handler) where TException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            // With no predicate every exception assignable to TException matches, derived types
            // included.
            return new IgnoreExceptionHandler<TException>(_ => true, checkInner: false, innerHandler: handler);
        } // Ignore
        
        /// <summary>
        /// Returns a decorated exception handler that ignores exceptions of provided type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <param name="predicate">The predicate to use for matching</param>
        /// <param name="checkInner">If <see langword="true"/> and the inner exception is not ignored, also checks the inner exception.</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Ignore<TException>([NotNull] this IExceptionHandler handler, [NotNull] Func<TException, bool> predicate, bool checkInner) where TException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            Requires.NotNull(predicate, nameof(predicate));
            return new IgnoreExceptionHandler<TException>(predicate, checkInner, handler);
        } // Ignore
        
        /// <summary>
        /// Returns a decorated exception handler that ignores exceptions of provided type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <param name="checkInner">If <see langword="true"/> and the inner exception is not ignored, also checks the inner exception.</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Ignore<TException>([NotNull] this IExceptionHandler handler, bool checkInner) where TException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            // When checkInner is true the match is tried again on the InnerException, and on its
            // own InnerException in turn, until one matches or the chain ends.
            return new IgnoreExceptionHandler<TException>(_ => true, checkInner, handler);
        } // Ignore
        #endregion

        #region #Replace
        /// <summary>
        /// Returns a decorated exception handler that replaces exceptions of provided type with another exceptino type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <param name="factory">The factory</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Replace<TOldException, TNewException>([NotNull] this IExceptionHandler handler, [NotNull] Func<TOldException, TNewException> factory)
            where TOldException : Exception 
            where TNewException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            Requires.NotNull(factory, nameof(factory));
            // Every exception assignable to TOldException is replaced. The exception the factory
            // builds is thrown from Handle itself rather than returned.
            return new ReplaceExceptionHandler<TOldException, TNewException>(_ => true, factory, handler);
        } // Replace

        /// <summary>
        /// Returns a decorated exception handler that replaces exceptions of provided type with another exceptino type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <param name="factory">The factory</param>
        /// <param name="predicate">The predicate to use for matching</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Replace<TOldException, TNewException>([NotNull] this IExceptionHandler handler, [NotNull] Func<TOldException, TNewException> factory, [NotNull] Func<TOldException, bool> predicate)
           where TOldException : Exception
           where TNewException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            Requires.NotNull(factory, nameof(factory));
            Requires.NotNull(predicate, nameof(predicate));
            return new ReplaceExceptionHandler<TOldException, TNewException>(predicate, factory, handler);
        } // Replace
        #endregion

        #region #Throw
        /// <summary>
        /// Returns a decorated exception handler that throws exceptions of provided type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <param name="predicate">The predicate to use for matching</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Throw<TException>([NotNull] this IExceptionHandler handler, [NotNull] Func<TException, bool> predicate) where TException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            Requires.NotNull(predicate, nameof(predicate));
            // A match makes Handle return false, which ends the chain there. Outer Ignore or
            // Replace layers still see the exception before this one does.
            return new ThrowExceptionHandler<TException>(predicate, handler);
        } // Throw
        
        /// <summary>
        /// Returns a decorated exception handler that throws exceptions of provided type.
        /// </summary>
        /// <param name="handler">The inner handler.</param>
        /// <returns>A new exception handler.</returns>
        public static IExceptionHandler Throw<TException>([NotNull] this IExceptionHandler handler) where TException : Exception
        {
            Requires.NotNull(handler, nameof(handler));
            return new ThrowExceptionHandler<TException>(_ => true, handler);
        } // Throw
        #endregion


        /// <summary>
        /// Base for the decorators. Each one holds the handler it wraps and passes on to it any
        /// exception it does not handle itself.
        /// </summary>
        private abstract class ExceptionHandlerExtension : IExceptionHandler
        {
            public abstract bool Handle([NotNull] Exception exception);

            protected ExceptionHandlerExtension(IExceptionHandler innerHandler)
            {
                InnerHandler = innerHandler;
            } // ExceptionHandlerExtension

            protected IExceptionHandler InnerHandler { get; }

        } // ExceptionHandlerExtension

        private class IgnoreExceptionHandler<TException> : ExceptionHandlerExtension 
            where TException : Exception
        {
            private readonly Func<TException, bool> _predicate;
            private readonly bool _checkInner;
            
            public IgnoreExceptionHandler(Func<TException, bool> predicate, bool checkInner, IExceptionHandler innerHandler) : base(innerHandler)
            {
                _predicate = predicate;
                _checkInner = checkInner;
            } // IgnoreExceptionHandler

            public override bool Handle([NotNull] Exception exception)
            {
                Requires.NotNull(exception, nameof(exception));
                // The as-cast gives null for other exception types, so the predicate is only ever
                // called with a TException.
                if ((exception as TException) is TException textException && _predicate(textException))
                {
                    return true;
                }
                // The recursion calls this same Handle on the inner exception. If the inner
                // exception has no match, it reaches InnerHandler with the inner exception before
                // the outer exception is passed on below.
                if (exception?.InnerException is Exception innerException && _checkInner && Handle(innerException))
                {
                    return true;
                }
                // Anything not matched here is left to the wrapped handler, and its answer is
                // returned unchanged.
                return InnerHandler.Handle(exception);
            } // Handle
        } // IgnoreExceptionHandler<TException>

        private class ReplaceExceptionHandler<TOldException, TNewException> : ExceptionHandlerExtension 
            where TOldException : Exception
            where TNewException : Exception
        {
            private readonly Func<TOldException, bool> _predicate;
            private readonly Func<TOldException, TNewException> _factory;

            public ReplaceExceptionHandler(Func<TOldException, bool> predicate, Func<TOldException, TNewException> factory, IExceptionHandler innerHandler) : base(innerHandler)
            {
                _predicate = predicate;
                _factory = factory;
            } // ReplaceExceptionHandler

            public override bool Handle([NotNull] Exception exception)
            {
                Requires.NotNull(exception, nameof(exception));
                if ((exception as TOldException) is TOldException oldException && _predicate(oldException))
                {
                    // Throwing here skips InnerHandler entirely, so handlers deeper in the chain
                    // never see a replaced exception.
                    throw _factory(oldException);
                }
                return InnerHandler.Handle(exception);
            } // Handle
        } // ReplaceExceptionHandler

        private class ThrowExceptionHandler<TException> : ExceptionHandlerExtension
            where TException : Exception
        {
            private readonly Func<TException, bool> _predicate;

            public ThrowExceptionHandler(Func<TException, bool> predicate, IExceptionHandler innerHandler) : base(innerHandler)
            {
                _predicate = predicate;
            } // ThrowExceptionHandler

            public override bool Handle([NotNull] Exception exception)
            {
                Requires.NotNull(exception, nameof(exception));
                if ((exception as TException) is TException textException && _predicate(textException))
                {
                    // Returning false reports the exception as unhandled without asking
                    // InnerHandler, so an Ignore further in cannot swallow it.
                    return false;
                }
                return InnerHandler.Handle(exception);
            } // Handle
        } // ThrowExceptionHandler

    } // class IExceptionHandlerExtensions
} // namespace SolteLio
