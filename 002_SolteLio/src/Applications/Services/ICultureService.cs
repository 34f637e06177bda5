/*
 * Declares a service that exposes the language culture as a read-only CultureInfo, with
 * property-change notifications.
 */
using System.Globalization;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICultureService : IService, IObservablePropertyChanged
	{
		CultureInfo LanguageCulture
		{
			get;
		}
	}
}
