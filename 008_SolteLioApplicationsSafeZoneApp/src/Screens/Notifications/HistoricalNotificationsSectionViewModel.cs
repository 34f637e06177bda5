/*
 * Groups push notification view models under one date heading and keeps them ordered newest first.
 * AddViewModel inserts each item at its sorted position, while ContainsViewModel and
 * RemoveViewModel find items by Id. Disposal releases the items together with the backing
 * collection.
 */
using SolteLio.Collections.Generic;
using SolteLio.Reactive.ObjectModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using System;
using System.Linq;

namespace SolteLio.Applications.SafeZoneApp.Screens.Notifications
{
	[CancelAsync]
	public sealed class HistoricalNotificationsSectionViewModel : ViewModel
	{
		#region Construction

		public HistoricalNotificationsSectionViewModel(DateTime date)
		{
			Date        = date;
			// The header is the date in the current culture's long date format, fixed at
			// construction.
			HeaderText  = Culture.Current($"{date:D}");
		}

		protected override void OnDisposing()
		{
			// Nested usings dispose in reverse order, so the inner per-item disposable runs first
			// and the collection goes last.
			using(ViewModelsSource)
			using(SolteLio.Disposable.ForEach(ViewModelsSource))
			{
				// NOOP
			}

			base.OnDisposing();
		}
		#endregion

		#region Property Accessors/Mutators

		public DateTime                                           Date        { get; }
		public string                                             HeaderText  { get; }
		public IRxReadOnlyObservableCollection<PushNotificationViewModel> ViewModels => ViewModelsSource;

		private RxObservableCollection<PushNotificationViewModel> ViewModelsSource {get; } = 
			new RxObservableCollection<PushNotificationViewModel>();
		#endregion

		#region Public Methods
		
		/// <summary>
		/// The timestamp comparer is reversed, so a 10:00 item lands before a 09:00 one.
		/// </summary>
		public void AddViewModel([NotNull] PushNotificationViewModel viewModel) =>
			ViewModelsSource.AddSorted(
				viewModel,
				Comparers.CompareMember<PushNotificationViewModel, DateTimeOffset>(x => x.Timestamp).Reverse()
			);
		
		public bool ContainsViewModel([NotEmpty] string id) =>
			ViewModelsSource.Any(x=>x.Id == id);

		public void RemoveViewModel([NotEmpty] string id)
		{
			// The scan runs from the end and stops at the first hit, so with duplicate ids only
			// the match nearest the end is removed.
			for(var i = ViewModelsSource.Count - 1; i >= 0; i--)
			{
				if(ViewModelsSource[i].Id == id)
				{
					ViewModelsSource.RemoveAt(i);
					break;
				}
			}
		}
		#endregion
	}
}
