using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Security.Authentication.Otp;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using System;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.Sms.Application;

/// <summary>
/// A client for sending alerts to the SMS server.
/// </summary>
[CommonPatterns, PublicAPI]
public class SafeZoneSmsClient
{
    [NotNull]
    private readonly SafeZoneSmsClientSettings _settings;

    /// <summary>
    /// Creates the client.
    /// </summary>
    public SafeZoneSmsClient([NotNull] SafeZoneSmsClientSettings settings)
    {
        // The settings are sealed here so later changes by the caller cannot alter a client
        // already built.
        this._settings = settings.AsSealed();
    }

    /// <summary>
    /// Gets a value indicating whether the client can send alerts.
    /// </summary>
    public bool CanSend
    {
        get
        {
            // Both a usable SMS provider and stored credentials are required; the credential
            // values are discarded here and read again when sending.
            if (!this._settings.SmsProvider.IsEnabled) return false;

            return this._settings.CredentialsProvider.TryGet(out _, out _);
        }
    }

    /// <summary>
    /// Sends an alert with the given details.
    /// </summary>
    /// <param name="id">The unique ID of the alert.</param>
    /// <param name="type">The type of alert.</param>
    /// <param name="location">The latest location of the device.</param>
    /// <param name="isTest">True if the alert is a test.</param>
    /// <param name="asyncOptions">The async call options to use.</param>
    [Trace]
    public async Task<SmsSendResult> AlertAsync(Guid id, [NotEmpty] string type, [NotNull] GeoLocation location,
        bool isTest, AsyncOptions asyncOptions)
    {
        // Throws rather than returning a failed result, so callers should check CanSend first.
        if (!this._settings.CredentialsProvider.TryGet(out var key, out var secret))
        {
            throw new InvalidOperationException("No SMS credentials found.");
        }

        // The one-time password is built from the shared secret and the current UTC time in 8
        // digits, so the server can check it only while the clock step still matches; the key is
        // sent alongside to pick the secret.
        SafeZoneSmsRequest message = new()
        {
            Auth = new SafeZoneSmsAuth
            {
                Key = key.ToArray(),
                Otp = Totp.GenerateSha1(secret, Time.UtcNow, SafeZoneSmsOtp.Step, 8)
            },
            Timestamp = Time.UtcNow,
            LanguageCode = this._settings.LanguageCode,
            CountryCode = CountryInfo.Current?.IsoCode,
            Alert = new SafeZoneSmsAlert
            {
                Type = type,
                Timestamp = location.Timestamp,
                Id = id,
                Latitude = (float)location.Latitude,
                Longitude = (float)location.Longitude,
                Altitude = location.Altitude.BoundOrNull(0, short.MaxValue)?.Truncate<short>(),
                HorizontalAccuracy = location.HorizontalAccuracy.BoundOrNull(0, short.MaxValue)?.Truncate<short>(),
                VerticalAccuracy = location.VerticalAccuracy.BoundOrNull(0, short.MaxValue)?.Truncate<short>(),
                IsTest = isTest
            }
        };

        // Encryption uses the configured certificate, so only the holder of its private key can
        // read the alert; the result must fit the GSM alphabet to travel as a plain SMS.
        string gsmString = message.ToEncryptedGsmString(this._settings.Certificate);
        // The SMS is sent to every configured recipient, and the provider's result is handed back
        // to the caller unchanged.
        return await this._settings.SmsProvider.SendSmsAsync(this._settings.Recipients, gsmString, asyncOptions)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Sends a cancel alert message.
    /// </summary>
    /// <param name="id">The id of the alert to cancel.</param>
    /// <param name="asyncOptions">The async call options to use.</param>
    [Trace]
    public async Task CancelAlertAsync(Guid id, AsyncOptions asyncOptions)
    {
        // Cancelling needs the same credentials as alerting, so a cancel cannot be sent once
        // credentials are gone.
        if (!this._settings.CredentialsProvider.TryGet(out var key, out var secret))
        {
            throw new InvalidOperationException("No SMS credentials found.");
        }

        SafeZoneSmsRequest message = new()
        {
            Auth = new SafeZoneSmsAuth
            {
                Key = key.ToArray(),
                Otp = Totp.GenerateSha1(secret, Time.UtcNow, SafeZoneSmsOtp.Step, 8)
            },
            Timestamp = Time.UtcNow,
            LanguageCode = this._settings.LanguageCode,
            CountryCode = CountryInfo.Current?.IsoCode,
            AlertCancel = new SafeZoneSmsAlertCancel
            {
                Id = id
            }
        };

        string gsmString = message.ToEncryptedGsmString(this._settings.Certificate);
        await this._settings.SmsProvider.SendSmsAsync(this._settings.Recipients, gsmString, asyncOptions)
            .ConfigureAwait(false);
    }
}
