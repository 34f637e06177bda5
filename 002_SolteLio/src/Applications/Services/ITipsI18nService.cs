/*
 * Localized labels and messages for the tip-reporting screens, covering the send-confirmation
 * alert and the category, location, photo, anonymity and sender fields, exposed as read-only
 * strings through a host service.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface ITipsI18nService  : IService
	{
		#region Properties

		/// <summary>
		/// These three TipsConfirmAlert strings make up one alert: its title, its message and its
		/// button text.
		/// </summary>
		string TipsConfirmAlertButtonText { get; }
		string TipsConfirmAlertMessage { get; }
		string TipsConfirmAlertTitle { get; }
		string TipsReportTipLabel { get; }
		string TipsSendReportLabel { get; }
		string TipsReportSomethingLabel { get; }
		string TipsSeeItSayItLabel { get; }
		string TipsSelectCategoryLabel { get; }
		string TipsSendAnonymouslyLabel { get; }
		string TipsShareLocationLabel { get; }
		string TipsSentByLabel { get; }
		string TipsLocationLabel { get; }
		string TipsAddPhotoLabel { get; }
		string TipsRemoveLabel { get; }
		string TipsSendLabel { get; }
		string TipsTipInformationLabel { get; }
		string TipsChangeLocationLabel { get; }

		#endregion
	}
}
