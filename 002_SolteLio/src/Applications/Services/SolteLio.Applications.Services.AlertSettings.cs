/*
 * Holds the options for one alert: its type, mode and test flag, whether to recommend an emergency
 * or auto-call and after what delay, timeouts for location, sending and acknowledgement, and
 * optional identifiers, numbers, note and device. The constructor fills the type, mode, flags and
 * all five timeouts, taking each timeout from the matching Default constant. A shared Default
 * instance is built once from that constructor and passed through AsSealed, and IsDefault compares
 * against it. Every property is a plain get/set over its backing field, with no validation or
 * conversion.
 */
using System;

using SolteLio.Messaging;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;

using SolteLio.SafeZone.AlertDevices;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public class AlertSettings : Sealable
    {
        #region Constants

        /// <summary>
        /// Timeouts the constructor copies in: 60 s to acknowledge, 2 s before an auto-call, 10 s
        /// for location, 20 s before recommending an emergency, 15 s to send.
        /// </summary>
        public static readonly TimeSpan
            DefaultAcknowledgeTimeout = TimeSpan.FromSeconds(60),
            DefaultAutoCallDelay = TimeSpan.FromSeconds(2),
            DefaultLocationTimeout = TimeSpan.FromSeconds(10),
            DefaultRecommendEmergencyTimeout = TimeSpan.FromSeconds(20),
            DefaultSendTimeout = TimeSpan.FromSeconds(15);

        #endregion Constants

        /// <summary>
        /// One instance shared through a static readonly field, so the reference cannot be
        /// replaced; IsDefault tests other objects against it.
        /// </summary>
        public static readonly AlertSettings Default = new AlertSettings().AsSealed();

        #region Fields

        private TimeSpan acknowledgeTimeout;
        
        /// <summary>
        /// Nullable and never set by the constructor, so a fresh instance has no alert id until a
        /// caller assigns one.
        /// </summary>
        private XGuid? alertId;
        
        private TimeSpan autoCallDelay;
        
        private bool canRaiseGlobalEmergencyAlert;
        
        private PhoneNumber devicePhoneNumber;
        
        private string emergencyNumber;
        
        private bool isTest;
        
        private TimeSpan locationTimeout;
        
        private string mode;
        
        private string phoneNumber;
        
        private TimeSpan recommendEmergencyTimeout;
        
        private string responderTerm;
        
        private TimeSpan sendTimeout;
        
        private bool shouldAutoCall;
        
        private bool shouldRecommendEmergency;
        
        private string type;
        
        private string trigger;
        
        private string userNote;
        
        /// <summary>
        /// Declared without a modifier, so C# makes it private; it stays null until Device is set.
        /// </summary>
        ISafeZoneAlertDevice device;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The text fields other than PhoneNumber, plus AlertId, DevicePhoneNumber and Device, are
        /// left at their defaults here, so they are null or default on every new instance.
        /// </summary>
        public AlertSettings()
        {
            Type = "duress";
            Mode = "alert";
            IsTest = false;

            // The recommendation is off, but its 20 s timeout is still filled so that turning the
            // flag on later needs no extra setup.
            ShouldRecommendEmergency = false;
            RecommendEmergencyTimeout = DefaultRecommendEmergencyTimeout;

            // Starts as an empty string rather than null, unlike EmergencyNumber, ResponderTerm,
            // Trigger and UserNote.
            PhoneNumber = string.Empty;
            // Auto-call is off, while AutoCallDelay still receives its 2 s default for when the
            // flag is set later.
            ShouldAutoCall = false;
            AutoCallDelay = DefaultAutoCallDelay;

            CanRaiseGlobalEmergencyAlert = false;

            LocationTimeout = DefaultLocationTimeout;
            SendTimeout = DefaultSendTimeout;
            AcknowledgeTimeout = DefaultAcknowledgeTimeout;
        }

        #endregion Constructors

        #region Properties

        public TimeSpan AcknowledgeTimeout
        {
            get => acknowledgeTimeout;
            set => acknowledgeTimeout = value;
        }

        public XGuid? AlertId
        {
            get => alertId;
            set => alertId = value;
        }

        public TimeSpan AutoCallDelay
        {
            get => autoCallDelay;
            set => autoCallDelay = value;
        }

        public bool CanRaiseGlobalEmergencyAlert
        {
            get => canRaiseGlobalEmergencyAlert;
            set => canRaiseGlobalEmergencyAlert = value;
        }

        public PhoneNumber DevicePhoneNumber
        {
            get => devicePhoneNumber;
            set => devicePhoneNumber = value;
        }

        public string EmergencyNumber
        {
            get => emergencyNumber;
            set => emergencyNumber = value;
        }

        /// <summary>
        /// Compares this object with the shared Default through ==, rather than comparing the
        /// values of each property.
        /// </summary>
        public bool IsDefault => this == Default;

        public bool IsTest
        {
            get => isTest;
            set => isTest = value;
        }

        public TimeSpan LocationTimeout
        {
            get => locationTimeout;
            set => locationTimeout = value;
        }

        public string Mode
        {
            get => mode;
            set => mode = value;
        }

        public string PhoneNumber
        {
            get => phoneNumber;
            set => phoneNumber = value;
        }

        public TimeSpan RecommendEmergencyTimeout
        {
            get => recommendEmergencyTimeout;
            set => recommendEmergencyTimeout = value;
        }

        public string ResponderTerm
        {
            get => responderTerm;
            set => responderTerm = value;
        }

        public TimeSpan SendTimeout
        {
            get => sendTimeout;
            set => sendTimeout = value;
        }

        public bool ShouldAutoCall
        {
            get => shouldAutoCall;
            set => shouldAutoCall = value;
        }

        public bool ShouldRecommendEmergency
        {
            get => shouldRecommendEmergency;
            set => shouldRecommendEmergency = value;
        }

        public string Type
        {
            get => type;
            set => type = value;
        }

        public string Trigger
        {
            get => trigger;
            set => trigger = value;
        }

        public string UserNote
        {
            get => userNote;
            set => userNote = value;
        }

        public ISafeZoneAlertDevice Device
        {
            get => device;
            set => device = value;
        }

        #endregion Properties
    }
}
