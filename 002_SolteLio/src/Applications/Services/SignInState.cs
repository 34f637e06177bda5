/*
 * Sign-in lifecycle states; zero-valued SignedOut is what unset fields hold.
 */
namespace SolteLio.Applications.Services
{
	public enum SignInState
	{
		SignedOut = 0,
		SigningOut = 1,
		SignedIn = 2,
		SigningIn = 3,
	}
}
