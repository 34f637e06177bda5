using PostSharp.Patterns.Contracts;
using SolteLio.Messaging;
using SolteLio.Telephony;
using SolteLio.SafeZone.Devices.Domain;

namespace SolteLio.SafeZone.Alerts.Application
{
    /// <summary>
    /// Activates a safe zone alert for a device.
    /// </summary>
    public class SafeZoneAlertActivateParameters : Sealable
    {
        /// <summary>
        /// Fields start at their defaults until a setter assigns them: AlertId is unset, IsTest is
        /// false, and the text, phone and device values are null.
        /// </summary>
        private XGuid? alertId;
        private string trigger;
        private bool isTest;
        private string userNote;
        private PhoneNumber devicePhoneNumber;
        private DeviceDetails deviceDetails;

        /// <summary>
        /// Creates a new <see cref="SafeZoneAlertActivateParameters" /> instance.
        /// </summary>
        /// <param name="alertType">The alert type.</param>
        public SafeZoneAlertActivateParameters([NotEmpty] string alertType)
        {
            // AlertType is get-only, so this is its only assignment. The NotEmpty contract rejects
            // an empty alert type before this line runs.
            AlertType = alertType;
        }

        /// <summary>
        /// The alert ID.
        /// </summary>
        public XGuid? AlertId
        {
            get { return alertId; }
            set
            {
                // Null is accepted here and returns AlertId to its unset state.
                alertId = value;
            }
        }

        /// <summary>
        /// The alert type.
        /// </summary>
        public string AlertType { get; }

        /// <summary>
        /// The trigger.
        /// </summary>
        public string Trigger
        {
            get { return trigger; }
            set
            {
                // Trigger carries no contract, so null and empty strings are stored as given.
                trigger = value;
            }
        }

        /// <summary>
        /// Whether this is a test alert.
        /// </summary>
        public bool IsTest
        {
            get { return isTest; }
            set
            {
                isTest = value;
            }
        }

        /// <summary>
        /// A note entered by the user.
        /// </summary>
        public string UserNote
        {
            get { return userNote; }
            set
            {
                userNote = value;
            }
        }

        /// <summary>
        /// The device's phone number.
        /// </summary>
        public PhoneNumber DevicePhoneNumber
        {
            get { return devicePhoneNumber; }
            set
            {
                devicePhoneNumber = value;
            }
        }

        /// <summary>
        /// Details about the device.
        /// </summary>
        public DeviceDetails DeviceDetails
        {
            get { return deviceDetails; }
            set
            {
                deviceDetails = value;
            }
        }
    }
}
