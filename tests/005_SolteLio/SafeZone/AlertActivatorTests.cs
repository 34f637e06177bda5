using System;
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class AlertActivatorTests
    {
        private sealed class UnreachableServerActivator : SafeZoneAlertActivator
        {
            public override XGuid AlertId => XGuid.Empty;

            protected override Task ActivateAsyncCore(SafeZoneAlertActivateParameters parameters, AsyncOptions asyncOptions) =>
                Task.FromException(new TimeoutException("no answer"));

            protected override Task CancelAsyncCore(AsyncOptions asyncOptions) => Task.CompletedTask;
        }

        [Fact]
        public async Task FailedActivationFallsBackToInactiveSoItCanBeRaisedAgainButNotCanceled()
        {
            var activator = new UnreachableServerActivator();

            await Assert.ThrowsAsync<TimeoutException>(() => activator.ActivateAsync(new SafeZoneAlertActivateParameters("panic"), AsyncOptions.None));

            Assert.Equal(SafeZoneAlertState.Inactive, activator.State);
            await Assert.ThrowsAsync<InvalidOperationException>(() => activator.CancelAsync(AsyncOptions.None));
            await Assert.ThrowsAsync<TimeoutException>(() => activator.ActivateAsync(new SafeZoneAlertActivateParameters("panic"), AsyncOptions.None));
        }
    }
}
