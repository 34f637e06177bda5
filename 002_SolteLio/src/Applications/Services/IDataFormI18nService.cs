/*
 * Declares read-only localized strings for data forms: labels for true, false and unspecified
 * values, and placeholders for optional, required, password and password-confirmation fields.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IDataFormI18nService : IService, IObservablePropertyChanged
	{
		string DataFormFalseLabel
		{
			get;
		}

		string DataFormOptionalPlaceholder
		{
			get;
		}

		string DataFormPasswordConfirmPlaceholder
		{
			get;
		}

		string DataFormPasswordPlaceholder
		{
			get;
		}

		string DataFormRequiredPlaceholder
		{
			get;
		}

		string DataFormTrueLabel
		{
			get;
		}

		string DataFormUnspecifiedLabel
		{
			get;
		}
	}
}
