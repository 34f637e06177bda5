/*
 * Defines the phone-side contracts: call and SMS providers, the strings an SMS confirmation shows,
 * and enums for call state, number type and SMS outcome.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.Telephony
{
    public enum CallState
    {
        Disconnected,
        Initiated,
        Dialing,
        Connected,

        // The phone's own names: no call (idle) and a call going on (off hook).
        Idle = Disconnected,
        Offhook = Connected
    }

    public enum PhoneNumberType
    {
        FixedLine,
        Mobile,
        FixedLineOrMobile,
        TollFree,
        PremiumRate,
        SharedCost,
        Voip,
        PersonalNumber,
        Pager,
        Uan,
        Voicemail,
        Unknown
    }

    public enum SmsSendResult
    {
        Unknown,
        Queued,
        Sent,
        Received
    }

    /// <summary>
    /// Besides IObservablePropertyChanged and IDisposable, it offers two separate number checks,
    /// CanCallNumber and IsValidNumber, ahead of CallNumberAsync, whose options carry
    /// CallProgressInfo.
    /// </summary>
    public interface ITelephonyProvider : IObservablePropertyChanged, IDisposable
    {
        bool IsEnabled { get; }

        Task CallNumberAsync(string number, AsyncOptions<CallProgressInfo> asyncOptions);

        bool CanCallNumber(string number);

        bool IsValidNumber(string number);
    }

    public interface ISmsProvider
    {
        bool IsEnabled { get; }
        /// <summary>
        /// Completes with an SmsSendResult. Unknown is that enum's first member, so it is also its
        /// default value.
        /// </summary>
        Task<SmsSendResult> SendSmsAsync(IEnumerable<string> recipients, string body, AsyncOptions asyncOptions);
    }

    public interface ISmsProviderStrings
    {
        string SmsConfirmationCancelButton { get; }
        string SmsConfirmationOkButton { get; }
        string SmsConfirmationContent { get; }
        string SmsConfirmationTitle { get; }
    }
}
