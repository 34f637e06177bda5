/*
 * Declares read-only localized strings for deleting an account: a title, a confirmation question,
 * delete, cancel and OK labels, and sent and failed messages. It extends no other interface.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IDeleteAccountI18nService
	{
		string DeleteAccountTitle
		{
			get;
		}

		string DeleteAccountAreYouSure
		{
			get;
		}

		string DeleteAccountDelete
		{
			get;
		}

		string DeleteAccountCancel
		{
			get;
		}

		string DeleteAccountRequestSent
		{
			get;
		}

		string DeleteAccountRequestFailed
		{
			get;
		}

		string DeleteAccountOk
		{
			get;
		}
	}
}
