/*
 * Builds the list of wellbeing option buttons from a SafeZone feature and acts on a chosen button
 * by opening a browser, phone dialer, email composer or SMS composer through Xamarin.Essentials.
 * LoadData tries the region feature for the zones currently inside, falls back to the safe zone
 * feature across all zones, maps each option into a WellbeingButtonDetail with a platform-specific
 * icon name, and publishes the result through OptionItems. InitializeAsync runs LoadData and, when
 * exactly one option exists, fires the view's intent callback and then performs that option
 * directly. Each action records telemetry first. If the device lacks the feature, an alert shows
 * the contact value instead, and other failures are only traced.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.Wellbeing;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.SafeZoneApp.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

[CancelAsync]
[Preserve(AllMembers = true)]
[DefaultLifetime(UI.Container.Lifetime.Singleton)]
public sealed class WellbeingPageViewModel : ViewModel,
                                                           IInitializeAsync
{
    private readonly ISafeZoneService _safeZoneService;
    private readonly ISafeZoneAppTelemetryService _telemetryService;

    /// <summary>
    /// Starts as an empty sequence, so Count() in InitializeAsync works even if LoadData throws
    /// before assigning.
    /// </summary>
    private IEnumerable<WellbeingButtonDetail> _optionItems = EquatableEnumerable<WellbeingButtonDetail>.Empty;

    public WellbeingPageViewModel
    (
        [NotNull] ISafeZoneService        safeZoneService,
        [NotNull] ISafeZoneAppTelemetryService telemetryService
    )
    {
        _safeZoneService = safeZoneService;
        _telemetryService = telemetryService;
    }

    public ICommand GoBackCommand { get; set; }

    public string Title => "SafeZone";

    public IEnumerable<WellbeingButtonDetail> OptionItems
    {
        get => _optionItems;

        private set
        {
            _optionItems = value;
            // Notifies the bound view on every assignment, including when an empty list replaces
            // earlier items.
            UIHelper.OnPropertyChanged();
        }
    }

    /// <summary>
    /// Set by the view. InitializeAsync calls RequestIntent with a null argument and uses
    /// RequestIntentIOS only when RequestIntent is unset.
    /// </summary>
    public Action<Action<string>> RequestIntent { get; set; }
    public Action RequestIntentIOS { get; set; }

    [TraceAsync]
    public async Task InitializeAsync(INavigationParameters parameters)
    {
        LoadData();

        var count = OptionItems.Count();

        // Only exactly one option triggers the automatic action. With zero or several options the
        // page waits for the user to tap one.
        if (count == 1)
        {
            if(RequestIntent != null)
                RequestIntent(null);
            else if(RequestIntentIOS != null)
                RequestIntentIOS();

            // Single() cannot throw here because the count was just checked to be 1.
            await DoOptionItem(OptionItems.Single());
        }
    }

    public void LoadData()
    {
        try
        {
            // Looks up the region feature first, scoped to the zones the transition monitor
            // reports as currently inside.
            var outside = (XSafeZoneWellBeingFeature)SafeZoneService.GetRegionFeature(XSafeZoneAppWellBeingFeatureNames.Name, _safeZoneService.TransitionMonitor.Inside);

            // Falls back to the feature across all zones when the region lookup returns nothing or
            // a feature without options.
            if (outside == null || !outside.HasOptions)
               outside = (XSafeZoneWellBeingFeature)SafeZoneService.GetSafeZoneFeature(XSafeZoneAppWellBeingFeatureNames.Name, _safeZoneService.TransitionMonitor.All);

            if (outside != null && outside.HasOptions)
            {
                 // ToList materialises the projection, so the later Count() and Single() calls do
                 // not rerun the mapping and GetIcon.
                 OptionItems = outside.OptionItems.Select(x => new WellbeingButtonDetail()
                {
                    Name     = x.Name,
                    Icon     = GetIcon(x.Icon),
                    Type     = x.Type,
                    Value    = x.Value,
                    DataForm = x.DataForm

                }).ToList();
            }
            else
            {
                // When neither lookup yields options, the list is cleared rather than left with
                // stale items.
                OptionItems = new List<WellbeingButtonDetail>();
            }
        }
        catch (Exception e)
        {
            // The exception is swallowed, so OptionItems keeps its previous value and
            // InitializeAsync carries on with it.
            Tracer.For(this).With(e).Error("Cannot retrive a list of Wellbeing options");
        }
    }

    public ICommand OptionButtonCommand
    {
        get
        {
            // Each read of the property returns a new Command. The command parameter is the tapped
            // item, passed straight to DoOptionItem.
            return new Command(async (e) =>
            {
                await DoOptionItem(e);
            });
        }
    }

    public async Task DoOptionItem([NotNull] object e)
    {
        // Type is matched after lowercasing, so "URL" and "url" behave the same. A
        // non-WellbeingButtonDetail argument, a null Type or an unknown type matches no case and
        // does nothing, with no telemetry.
        switch ((e as WellbeingButtonDetail)?.Type?.ToLower())
        {
            case "url":
                // Telemetry is recorded before the action, so the press is counted even if the
                // launch later fails.
                _telemetryService.OnWellbeingLinkPressed();
                await LaunchBrowser(((WellbeingButtonDetail)e).Value, ((WellbeingButtonDetail)e).Name);
                break;
            case "phone":
                _telemetryService.OnWellbeingPhonePressed();
                await CallNumber(((WellbeingButtonDetail)e).Value, ((WellbeingButtonDetail)e).Name);
                break;
            case "email":
                _telemetryService.OnWellbeingEmailPressed();
                // The subject comes from the option's DataForm. SendEmail replaces a null subject
                // with an empty string.
                await SendEmail(((WellbeingButtonDetail)e).Value, GetEmailSubject(((WellbeingButtonDetail)e).DataForm), ((WellbeingButtonDetail)e).Name);
                break;
            case "sms":
                _telemetryService.OnWellbeingSMSPressed();
                await SendSms(((WellbeingButtonDetail)e).Value, ((WellbeingButtonDetail)e).Name);
                break;
        }
    }

    public class WellbeingButtonDetail
    {
        public string          Name     { get; set; }
        public string          Icon     { get; set; }
        public string          Type     { get; set; }
        public string          Value    { get; set; }
        public XDataForm DataForm { get; set;}
    }
    
    private async Task LaunchBrowser(string url, string title)
    {
        try
        {
            if (!(url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
            {
                url = "https://" + url;
            }

            // A malformed string makes the Uri constructor throw. The general catch then only
            // traces it.
            var uri = new Uri(url);
            string[] allowedSchemes = new string[] { "http", "https", };

            // Opens only absolute, well-formed http or https addresses. Anything else is traced as
            // invalid.
            if(Uri.IsWellFormedUriString(url, UriKind.Absolute) && allowedSchemes.Contains(uri.Scheme))
            {
                await Browser.OpenAsync(uri, BrowserLaunchMode.External);
            }
            else
            {
                Tracer.For(this).Error("Invalid URL: " + url);
            }
        }
        catch (FeatureNotSupportedException ex)
        {
            Tracer.For(this).With(ex).Error("Browser.OpenAsync not supported.");
            // The alert shows the URL after any prefix was added, so the user sees the address
            // that would have been opened.
            await Application.Current.MainPage.DisplayAlert(title, "Please visit " + url, "OK");
        }
        catch (Exception ex)
        {
            Tracer.For(this).With(ex).Error("Failed to launch browser.");
        }
    }

    private async Task SendSms(string recipient, string title)
    {
        try
        {
            // Starts the composer with an empty body and the option value as the single recipient.
            var message = new SmsMessage("", new[] { recipient });
            await Sms.ComposeAsync(message);
        }
        catch (FeatureNotSupportedException ex)
        {
            Tracer.For(this).With(ex).Error("SMS.ComposeAsync not supported.");
            await Application.Current.MainPage.DisplayAlert(title, "Please message " + recipient, "OK");
        }
        catch (Exception ex)
        {
            Tracer.For(this).With(ex).Error("Failed to send SMS.");
        }
    }

    private async Task CallNumber(string phoneNumber, string title)
    {
        try
        {
            // PhoneDialer.Open is synchronous. The method is async only so the fallback alert can
            // be awaited.
            PhoneDialer.Open(phoneNumber);
        }
        catch (FeatureNotSupportedException ex)
        {
            Tracer.For(this).With(ex).Error("PhoneDialer.Open not supported.");
            await Application.Current.MainPage.DisplayAlert(title, "Please call " + phoneNumber, "OK");
        }
        catch (Exception ex)
        {
            Tracer.For(this).With(ex).Error("Failed to call number.");
        }
    }

    private async Task SendEmail(string recipient, string subject, string title)
    {
        try
        {
            var message = new EmailMessage
            {
                Subject = subject ?? "",
                Body = "",
                To = new List<string> { recipient }
            };
            await Email.ComposeAsync(message);
        }
        catch (FeatureNotSupportedException ex)
        {
            Tracer.For(this).With(ex).Error("Email.ComposeAsync not supported.");
            await Application.Current.MainPage.DisplayAlert(title, "Please email " + recipient, "OK");
        }
        catch (Exception ex)
        {
            Tracer.For(this).With(ex).Error("Failed to send email.");
        }
    }

    private string GetEmailSubject(XDataForm dataForm)
    {
        // Reads the EmailSubject field from the option's data form, returning that field's default
        // when no value is present.
        return XSafeZoneWellBeingFields.EmailSubject.GetValueOrDefault(dataForm);
    }

    public string GetIcon(string iconName)
    {
        // Maps known icon keys to resource names. A null or unrecognised key falls through to
        // "wellbeing_none.png", the same as "none".
        var imageName = iconName switch
        {
            "calendar" => "wellbeing_calendar_month",
            "callback" => "wellbeing_more_time",
            "coffee" => "wellbeing_coffee",
            "contact" => "wellbeing_contact_phone",
            "email" => "wellbeing_email",
            "forum" => "wellbeing_forum",
            "handshake" => "wellbeing_handshake",
            "headset" => "wellbeing_headset_mic",
            "help" => "wellbeing_help",
            "hospital" => "wellbeing_local_hospital",
            "info" => "wellbeing_info",
            "medical" => "wellbeing_medical_information",
            "message" => "wellbeing_message",
            "none" => "wellbeing_none.png",
            "phone" => "wellbeing_phone_missed",
            "psyc" => "wellbeing_psychology",
            "self" => "wellbeing_self_improvement",
            "sentiment" => "wellbeing_sentiment_dissatisfied",
            "think" => "wellbeing_emoji_objects",
            "today" => "wellbeing_today",
            "visibility" => "wellbeing_visibility",
            _ => "wellbeing_none.png"
        };

        // On Android, names without ".png" get ".xml" appended, so "coffee" gives
        // "wellbeing_coffee.xml". The none icon keeps ".png" there. On other platforms names are
        // returned without an extension.
        if (Device.RuntimePlatform == "Android" && !imageName.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
        {
            imageName += ".xml";
        }

        return imageName;
    }
}
