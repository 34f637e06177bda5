/*
 * Holds a readable and writable XAccountId that identifies the current user.
 */
using SolteLio.Messaging;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IUserIdService : IService
	{
		XAccountId UserId { get; set; }
	}
}
