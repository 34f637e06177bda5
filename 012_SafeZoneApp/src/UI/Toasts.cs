/*
 * Shows one toast for an exception, choosing the text from the error. An AggregateException is
 * narrowed to the first exception AsFlattened yields, and the remaining ones are not shown. Null
 * and cancellation produce no toast. Stanza errors with the aborted, forbidden, obsolete,
 * service-unavailable or feature-not-implemented conditions get their own strings. Any other
 * error, including a stanza error with some other condition, gets the generic unexpected-error
 * text.
 */
using System;
using System.Linq;
using Android.Content;
using SolteLio;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using Android.Widget;

namespace SafeZoneApp.UI
{
    public static class Toasts
    {
        public static void ShowError([NotNull] Context context, Exception exception, ToastLength length)
        {
            var e = exception as AggregateException;

            if (e != null)
                exception = e.AsFlattened().FirstOrDefault();

            if (exception == null)
                return;
            
            // Cancellation is not reported, so a user who cancels a wait dialog sees no error
            // toast.
            if (exception is OperationCanceledException)
                return;

            var stanzaErrorException = exception as XStanzaErrorException;

            if (stanzaErrorException != null)
            {
                var stanzaError = stanzaErrorException.StanzaError;

                if (stanzaError.ConditionEquals(XStanzaErrors.Aborted))
                {
                    Toast.MakeText(context, context.GetString(Resource.String.NetworkRequestCanceled), length).Show();
                    return;
                }
                if (stanzaError.ConditionEquals(XStanzaErrors.Forbidden))
                {
                    Toast.MakeText(context, context.GetString(Resource.String.NotAuthorized), length).Show();
                    return;
                }
                // Obsolete and service-unavailable share one message.
                if (stanzaError.ConditionEquals(XStanzaErrors.Obsolete) || stanzaError.ConditionEquals(XStanzaErrors.ServiceUnavailable))
                {
                    Toast.MakeText(context, context.GetString(Resource.String.ServiceUnavailable), length).Show();
                    return;
                }
                if (stanzaError.ConditionEquals(XStanzaErrors.FeatureNotImplemented))
                {
                    Toast.MakeText(context, context.GetString(Resource.String.Error_FeatureNotImplemented), length).Show();
                    return;
                }
            }

            // Fallback for non-stanza errors and for unmatched stanza conditions.
            Toast.MakeText(context, context.GetString(Resource.String.UnexpectedError), length).Show();
        }
    }
}
