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

        private sealed class CancelOnceUnreachableActivator : SafeZoneAlertActivator
        {
            private int _cancelCalls;

            public override XGuid AlertId => XGuid.Empty;

            protected override Task ActivateAsyncCore(SafeZoneAlertActivateParameters parameters, AsyncOptions asyncOptions) =>
                Task.CompletedTask;

            protected override Task CancelAsyncCore(AsyncOptions asyncOptions) =>
                ++_cancelCalls == 1 ? Task.FromException(new TimeoutException("no answer")) : Task.CompletedTask;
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

        [Fact]
        public async Task FailedCancelLeavesTheAlertRaisedSoItCanBeCanceledAgain()
        {
            var activator = new CancelOnceUnreachableActivator();
            await activator.ActivateAsync(new SafeZoneAlertActivateParameters("panic"), AsyncOptions.None);
            var raised = activator.State;

            await Assert.ThrowsAsync<TimeoutException>(() => activator.CancelAsync(AsyncOptions.None));

            Assert.Equal(raised, activator.State);
            await activator.CancelAsync(AsyncOptions.None);
            Assert.Equal(SafeZoneAlertState.Inactive, activator.State);
        }
    }
}
