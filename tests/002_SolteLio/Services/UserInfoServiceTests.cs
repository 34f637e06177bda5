/*
 * Checks that UserInfoService follows the sign-in lifecycle: it registers tasks with the sign-in
 * service, running the captured sign-in task loads the user's profile from the user client, and
 * the sign-out task clears it.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using Xunit;
using static SolteLio.Tests.TestSupport;

namespace SolteLio.Tests.Services
{
    [Collection("Dispatchers.Main")]
    public class UserInfoServiceTests
    {
        [Fact]
        public async Task SignInLoadsTheUsersDetailsAndSignOutClearsThem()
        {
            Dispatchers.Main = new InlineDispatcher();
            // The profile's data form carries the display name and email that the service must
            // read back.
            var form = new XDataForm("form");
            XSafeZoneUserFields.DisplayName.SetValue(form, "Alice Smith");
            XSafeZoneUserFields.EmailAddress.SetValue(form, (EmailAddress)"alice@localhost");
            var profiles = new XSafeZoneUserProfiles();
            profiles.Add(new XSafeZoneUserProfile { SafeZoneId = (XServerId)"school", UserId = (XAccountId)"alice@localhost", DataForm = form });
            // Filled in when the service registers its tasks, so the test can run them by hand.
            Func<AsyncOptions, Task> signIn = null, signOut = null;
            // The State lambda captures this variable, so the change to SigningOut below is what
            // the service reads during sign-out.
            var state = SignInState.SigningIn;
            var signInService = F<ISignInService>(("State", _ => state), ("UserId", _ => (XAccountId)"alice@localhost"),
                ("AddSignInTask", a => { signIn = (Func<AsyncOptions, Task>)a[0]; return System.Reactive.Disposables.Disposable.Empty; }),
                ("AddSignOutTask", a => { signOut = (Func<AsyncOptions, Task>)a[0]; return System.Reactive.Disposables.Disposable.Empty; }));
            var userClient = F<ISafeZoneUserClient>(("GetProfilesAsync", _ => Task.FromResult(profiles)));
            using var userInfo = new UserInfoService(new UserInfoServiceSettings(signInService, F<IUserClientService>(("UserClient", _ => userClient)),
                F<IClientChannelService>(), F<IImageCacheService>()));
            // Nothing is loaded until the sign-in task runs.
            Assert.False(userInfo.IsAvailable);

            await signIn(AsyncOptions.None);
            Assert.True(userInfo.IsAvailable);
            Assert.Equal("Alice Smith", userInfo.DisplayName);
            Assert.Equal("alice@localhost", userInfo.EmailAddress?.ToString());
            Assert.Equal((XAccountId)"alice@localhost", userInfo.UserId);

            state = SignInState.SigningOut;
            await signOut(AsyncOptions.None);
            Assert.False(userInfo.IsAvailable);
            Assert.Null(userInfo.DisplayName);
        }
    }
}
