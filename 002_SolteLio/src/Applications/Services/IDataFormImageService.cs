/*
 * Declares read-only images for data forms: circles with a cross, a tick or no tick, and password
 * strength indicators for too short, weak, fair and strong passwords.
 */
using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IDataFormImageService : IService, IObservablePropertyChanged
	{
		NImage DataFormCircleWithCross
		{
			get;
		}

		NImage DataFormCircleWithoutTick
		{
			get;
		}

		NImage DataFormCircleWithTick
		{
			get;
		}

		NImage DataFormPasswordFair
		{
			get;
		}

		NImage DataFormPasswordStrong
		{
			get;
		}

		NImage DataFormPasswordTooShort
		{
			get;
		}

		NImage DataFormPasswordWeak
		{
			get;
		}
	}
}
