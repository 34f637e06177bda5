namespace SolteLio.SafeZone.Alerts.Application
{
    using System;
    using System.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using Messaging;
    using Threading.Tasks;
    using Diagnostics;

    /// <summary>
    /// Sends alerts over the network and, when the network has not delivered the alert within the
    /// fallback period, also by text message; a cancel then goes by text message too.
    /// </summary>
    public class NetSmsFallbackSafeZoneAlertActivator : NetSafeZoneAlertActivator
    {
        private readonly NetSmsFallbackSafeZoneAlertActivatorSettings _settings;
        private XGuid? _smsAlertId;

        public NetSmsFallbackSafeZoneAlertActivator([NotNull] NetSmsFallbackSafeZoneAlertActivatorSettings settings)
            : base(settings)
        {
            _settings = settings;
        }

        protected override async Task ActivateAsyncCore([NotNull] SafeZoneAlertActivateParameters parameters, AsyncOptions asyncOptions)
        {
            // The id is fixed here so the text message and the network alert name the same alert.
            parameters.AlertId ??= XGuid.NewGuid();
            var send = base.ActivateAsyncCore(parameters, asyncOptions);
            var fallback = TaskEx.Delay(_settings.SmsFallbackPeriod, asyncOptions.CancellationToken);
            if (await Task.WhenAny(send, fallback) == fallback && fallback.Status == TaskStatus.RanToCompletion && _settings.SmsClient.CanSend)
            {
                var location = _settings.GeoLocationProvider.Current;
                if (location != null)
                {
                    await _settings.SmsClient.AlertAsync(parameters.AlertId.Value, parameters.AlertType, location, parameters.IsTest, asyncOptions);
                    lock (SyncRoot) _smsAlertId = parameters.AlertId;
                }
            }

            try
            {
                await send;
            }
            catch (Exception e) when (!(e is OperationCanceledException) && _smsAlertId != null)
            {
                // The alert went out by text message, so it stays active without the network.
                Tracer.For(this).With(e).Error("Alert not sent over the network; sent by text message.");
                State = SafeZoneAlertState.AwaitingAcknowledgement;
            }
        }

        protected override async Task CancelAsyncCore(AsyncOptions asyncOptions)
        {
            XGuid? smsAlertId;
            lock (SyncRoot)
            {
                smsAlertId = _smsAlertId;
                _smsAlertId = null;
            }

            if (smsAlertId == null)
            {
                await base.CancelAsyncCore(asyncOptions);
                return;
            }

            await _settings.SmsClient.CancelAlertAsync(smsAlertId.Value, asyncOptions);
            try
            {
                await base.CancelAsyncCore(asyncOptions);
            }
            catch (Exception e) when (!(e is OperationCanceledException))
            {
                Tracer.For(this).With(e).Error("Alert cancel not sent over the network; sent by text message.");
            }
        }
    }
}
