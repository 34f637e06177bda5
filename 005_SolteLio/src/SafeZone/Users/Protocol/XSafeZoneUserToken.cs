/*
 * Carries a user session token as an XML fragment. The token text is the element's own content.
 * Application, device, user, invalidate and expired values sit under plain names, and an optional
 * SAML token is a namespaced child element. What validation requires depends on the context string
 * the caller gives.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneUserToken : XFragment<XSafeZoneUserToken>
    {
        static readonly XName ApplicationIdName = "application";
        static readonly XName DeviceIdName = "device-id";
        static readonly XName DeviceNameName = "device-name";
        static readonly XName InvalidateName = "invalidate";
        static readonly XName UserIdName = "user";
        static readonly XName ExpiredName = "expired";
        static readonly XName SamlTokenName = XSafeZoneUserNames.Namespace.GetName("saml-token");

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("token");

        public static explicit operator XSafeZoneUserToken(XElement value) => XFragment<XSafeZoneUserToken>.Cast(value);

        public XServerId? ApplicationId 
        {
            get => Get<XServerId>(ApplicationIdName);
            set => Set(ApplicationIdName, value);
        }

        public string? DeviceId
        {
            get => Get<string>(DeviceIdName);
            set => Set(DeviceIdName, value);
        }

        public string? DeviceName
        {
            get => Get<string>(DeviceNameName);
            set => Set(DeviceNameName, value);
        }

        public bool? Invalidate
        {
            get => Get<bool?>(InvalidateName);
            set => Set(InvalidateName, value);
        }

        public string? SamlToken
        {
            get => GetElem<string>(SamlTokenName);
            set => SetElem(SamlTokenName, value);
        }

        public string? Token
        {
            // Element.Value joins all descendant text, so a saml-token child's text is included in
            // what this returns; an empty element yields an empty string, not null.
            get => Element.Value;
            set 
            {
                // Both branches replace every child node, including the saml-token element, so set
                // Token before SamlToken.
                if (value == null)
                    Element.RemoveNodes();
                else
                    Element.Value = value;
            }
        }

        public XAccountId? UserId 
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        public bool? Expired 
        {
            get => Get<bool?>(ExpiredName);
            set => Set(ExpiredName, value);
        }


        public override void ArgumentValidate(string context)
        {
            // Only a refresh request requires the token text; every other context passes without
            // checks.
            if (context == "RefreshRequest")
                Argument.IsNotEmpty("Token", Token);
        }
    }
}
