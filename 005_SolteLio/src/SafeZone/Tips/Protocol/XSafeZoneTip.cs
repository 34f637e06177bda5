/*
 * Models a safe-zone tip as a typed view over an XML element. Properties read and write through
 * the base fragment helpers: names cast from plain strings go through Get/Set, while note and
 * summary, which are in the tip namespace, go through GetElem/SetElem. Location, tags and applied
 * notification rules are nested fragments that are looked up by their own type. LocalId builds a
 * composite key from the raiser and tip ids. AddNotificationSent appends rules in order, and
 * ArgumentValidate checks the fields a tip must carry.
 */
namespace SolteLio.SafeZone.Tips.Protocol
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Annotations;
    using Messaging;
    using Messaging.Modules.Tags.Protocol;
    using Messaging.Modules.UserLocation.Protocol;

    public class XSafeZoneTip : XFragment<XSafeZoneTip>
    {
        public const string JName = "sztip_tip";

        /// <summary>
        /// These names are cast from bare strings and so have no namespace. NoteName and
        /// SummaryName further down use the tip namespace instead.
        /// </summary>
        private static readonly XName CategoryIdName = (XName) "category";
        private static readonly XName IdName = (XName) "id";
        private static readonly XName IsAnonymousName = (XName) "anon";
        private static readonly XName NoteName = XSafeZoneTipNames.Namespace.GetName("note");
        private static readonly XName RaisedTimestampName = (XName) "raised";
        private static readonly XName RaiserIdName = (XName) "raiser";
        private static readonly XName RoomIdName = (XName) "room";
        private static readonly XName SafeZoneIdName = (XName) "safezone";
        private static readonly XName SenderIdName = (XName) "sender";
        private static readonly XName StateName = (XName) "state";
        private static readonly XName HasPhotoName = (XName) "photo";
        private static readonly XName SummaryName = XSafeZoneTipNames.Namespace.GetName("summary");

        /// <summary>
        /// Sets the sequence of the namespaced children: note, summary, location, tags, then
        /// applied rules. No member of this class reads this array. The attribute marks it as used
        /// by other means.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {
            NoteName,
            SummaryName,
            XGeoLocation.XName,
            XTags.XName,
            XSafeZoneTipAppliedNotificationRule.XName,
        };

        private static readonly XName TimestampName = (XName) "timestamp";
        private static readonly XName VersionName = (XName) "ver";
        public static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("tip");

        /// <summary>
        /// Hands the conversion to the base Cast, so an XElement can be viewed as a tip with an
        /// explicit cast.
        /// </summary>
        public static explicit operator XSafeZoneTip(XElement value)
        {
            return XFragment<XSafeZoneTip>.Cast(value);
        }

        public XServerId SafeZoneId
        {
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        public XAccountId RaiserId
        {
            get => this.Get<XAccountId>(RaiserIdName);
            set => this.Set(RaiserIdName, value);
        }

        public XStringId Id
        {
            get => this.Get<XStringId>(IdName);
            set => this.Set(IdName, value);
        }

        /// <summary>
        /// The value is recomputed on every read from RaiserId and Id, joined with a slash. For
        /// example, raiser "a1" and id "t7" give "a1/t7". If either part is null, reading this
        /// throws InvalidOperationException instead of producing a partial key.
        /// </summary>
        public XStringId LocalId
        {
            get
            {
                if (this.RaiserId == null || this.Id == null) throw new InvalidOperationException();
                return (XStringId) $"{this.RaiserId}/{this.Id}";
            }
        }

        public XStringId CategoryId
        {
            get => this.Get<XStringId>(CategoryIdName);
            set => this.Set(CategoryIdName, value);
        }

        public bool? IsAnonymous
        {
            get => this.Get<bool?>(IsAnonymousName);
            set => this.Set(IsAnonymousName, value);
        }

        /// <summary>
        /// The getter passes no name, so the nested location is found by its fragment type.
        /// </summary>
        public XGeoLocation Location
        {
            get => this.Get<XGeoLocation>();
            set => this.Set(value);
        }

        public string Note
        {
            get => this.GetElem<string>(NoteName);
            set => this.SetElem(NoteName, value);
        }

        public DateTimeOffset? RaisedTimestamp
        {
            get => this.Get<DateTimeOffset?>(RaisedTimestampName);
            set => this.Set(RaisedTimestampName, value);
        }

        public XStringId RoomId
        {
            get => this.Get<XStringId>(RoomIdName);
            set => this.Set(RoomIdName, value);
        }

        public XBareId SenderId
        {
            get => this.Get<XBareId>(SenderIdName);
            set => this.Set(SenderIdName, value);
        }

        public string State
        {
            get => this.Get<string>(StateName);
            set => this.Set(StateName, value);
        }

        public string Summary
        {
            get => this.GetElem<string>(SummaryName);
            set => this.SetElem(SummaryName, value);
        }

        public bool? HasPhoto
        {
            get => this.Get<bool?>(HasPhotoName);
            set => this.Set(HasPhotoName, value);
        }

        public XTags Tags
        {
            get => this.Get<XTags>();
            set => this.Set(value);
        }

        public DateTimeOffset? Timestamp
        {
            get => this.Get<DateTimeOffset?>(TimestampName);
            set => this.Set(TimestampName, value);
        }

        /// <summary>
        /// The setter hands the whole sequence to Set, which replaces the rules as a group.
        /// AddNotificationSent uses this setter only when no rule exists yet.
        /// </summary>
        public IEnumerable<XSafeZoneTipAppliedNotificationRule> AppliedNotificationRules
        {
            get => this.GetAll<XSafeZoneTipAppliedNotificationRule>();
            set => this.Set(value);
        }

        /// <summary>
        /// A null rule is ignored. If rules already exist, the new element is inserted directly
        /// after the last one, which keeps the earlier rules and their order. For example, with r1
        /// and r2 present, adding r3 gives r1, r2, r3. With no rules yet, it goes through the
        /// setter as a one-element array.
        /// </summary>
        public void AddNotificationSent(XSafeZoneTipAppliedNotificationRule value)
        {
            if (value == null) return;
            var lastAppliedRule = this.AppliedNotificationRules.LastOrDefault();
            if (lastAppliedRule != null) {
                lastAppliedRule.Element.AddAfterSelf((XElement) (XFragment) value);
            } else {
                this.AppliedNotificationRules = new[] { value };
            }
        }

        public string Version
        {
            get => this.Get<string>(VersionName);
            set => this.Set(VersionName, value);
        }

        /// <summary>
        /// Requires SafeZoneId, RaiserId, Id and CategoryId to be non-null and Summary to pass
        /// IsNotEmpty. All other fields, such as note, location, tags and timestamps, are optional
        /// here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(this.SafeZoneId), this.SafeZoneId);
            Argument.IsNotNull(nameof(this.RaiserId), this.RaiserId);
            Argument.IsNotNull(nameof(this.Id), this.Id);
            Argument.IsNotNull(nameof(this.CategoryId), this.CategoryId);
            Argument.IsNotEmpty(nameof(this.Summary), this.Summary);
        }
    }
}
