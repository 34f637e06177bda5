/*
 * Declares a service that holds annotation details: data form fields and a user groups and
 * supervisors result, both of which can be set. RetrieveUserGroupsAndSupervisorsAsync fetches that
 * result for a server and a user account.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IAnnotationDetailsService : IService, IObservablePropertyChanged
	{
		IEnumerable<XDataField> DataFields
		{
			get;
			set;
		}

		UserGroupsAndSupervisorsResult UserGroups
		{
			get;
			set;
		}

		/// <summary>
		/// All three arguments carry NotNull contracts, so an AsyncOptions instance must always be
		/// supplied.
		/// </summary>
		[Reentrant]
		Task<UserGroupsAndSupervisorsResult> RetrieveUserGroupsAndSupervisorsAsync

		(
			[NotNull]XServerId safeZoneId,
			[NotNull]XAccountId userId,
			[NotNull][CancelAsync]AsyncOptions asyncOptions
		);
	}
}
