/*
 * Turns an operation's exception into a toast for the user. An aggregate is reduced to the first
 * exception of its flattened form. A null or canceled exception shows nothing. Known stanza error
 * conditions map to specific messages, and every other case gets a generic error message.
 */
using System;
using System.Linq;
using SolteLio;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using Android.Content;
using Android.Widget;

namespace SafeTrans.UI
{
	public static class Toasts
	{
		public static void ShowError([NotNull] Context context, Exception exception, ToastLength length)
		{
			var representativeException = exception as Exception;
			if (exception is AggregateException aggregateException)
			{
				// An aggregate with no inner exceptions yields null here, so no toast is shown.
				representativeException = aggregateException.AsFlattened().FirstOrDefault();
			}

			if (representativeException is null)
			{
				return;
			}

			//when a user cancels an operation they are already
			//provided adequate feedback that the operation has
			//been canceled; no need to show a toast
			if (representativeException is OperationCanceledException)
			{
				return;
			}

			// Aborted, Forbidden, Obsolete or ServiceUnavailable, and FeatureNotImplemented each
			// show their own message and return. A stanza error with any other condition falls
			// through to the generic message below.
			if (representativeException is XStanzaErrorException stanzaErrorException)
			{
				if (stanzaErrorException.StanzaError.ConditionEquals(XStanzaErrors.Aborted))
				{
					Toast
						.MakeText(context, context.GetString(Resource.String.LabelDataServiceDisconnectedMessage), length)
						.Show();
					return;
				}

				if (stanzaErrorException.StanzaError.ConditionEquals(XStanzaErrors.Forbidden))
				{
					Toast
						.MakeText(context, context.GetString(Resource.String.LabelOrganizationMismatch), length)
						.Show();
					return;
				}

				if (stanzaErrorException.StanzaError.ConditionEquals(XStanzaErrors.Obsolete)
					|| stanzaErrorException.StanzaError.ConditionEquals(XStanzaErrors.ServiceUnavailable))
				{
					Toast
						.MakeText(context, context.GetString(Resource.String.LabelServiceNotAvailable), length)
						.Show();
					return;
				}

				if (stanzaErrorException.StanzaError.ConditionEquals(XStanzaErrors.FeatureNotImplemented))
				{
					Toast
						.MakeText(context, context.GetString(Resource.String.LabelOperationFailedNotSupported), length)
						.Show();
					return;
				}
			}

			// Reached by non-stanza exceptions and by stanza errors whose condition matched none
			// of the checks above.
			Toast
				.MakeText(context, context.GetString(Resource.String.LabelOperationError), length)
				.Show();
		}
	}
}
