/*
 * Awaits a task and swallows an XStanzaErrorException when its stanza error has the same condition
 * as the given error, as judged by ConditionEquals. Any other exception, and any error with a
 * different condition, still propagates to the caller.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Validation;

namespace SolteLio.Messaging.Stanzas
{
    public static class TaskExtensions
    {
        public static async Task<TResult> IgnoreStanzaErrorExceptionAsync<TResult>([NotNull] this Task<TResult> task, [NotNull] XStanzaError error, [NotNull] Func<TResult> resultFunction)
        {
            Validate.Argument.IsNotNull(task);
            Validate.Argument.IsNotNull(error);
            Validate.Argument.IsNotNull(resultFunction);

            try
            {
                return await task;
            }
            catch (XStanzaErrorException ex)
            {
                // When the condition matches, the generic overload returns the value of
                // resultFunction in place of a task result. That function runs only in this case.
                if (ex.StanzaError.ConditionEquals(error))
                    return resultFunction();

                throw;
            }
        }

        public static async Task IgnoreStanzaErrorExceptionAsync([NotNull] this Task task, [NotNull] XStanzaError error)
        {
            Validate.Argument.IsNotNull(task);
            Validate.Argument.IsNotNull(error);

            try
            {
                await task;
            }
            catch (XStanzaErrorException ex)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                if (!ex.StanzaError.ConditionEquals(error))
                    throw;
            }
        }
    }
}
