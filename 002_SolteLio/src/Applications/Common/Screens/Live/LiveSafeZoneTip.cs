/*
 * Wraps a safe-zone tip so that its id, safe zone, sender and timestamp can be read, and raises a
 * change when the tip is replaced.
 */
using System;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Common.Screens.Live
{
    [CancelAsync]
    public class LiveSafeZoneTip : ObservablePropertyObject
    {
        /// <summary>
        /// The field is volatile so that a tip set on one thread is seen by getters on another.
        /// Each getter reads the field separately, so two reads may see different tips.
        /// </summary>
        private volatile XSafeZoneTip _tip;

        public LiveSafeZoneTip([NotNull] XSafeZoneTip tip)
        {
            _tip = tip;
        }

        public XStringId Id
        {
            get { return _tip.Id; }
        }

        public XServerId SafeZoneId
        {
            get { return _tip.SafeZoneId; }
        }

        public XBareId SenderId
        {
            get { return _tip.SenderId; }
        }

        public DateTimeOffset? Timestamp
        {
            get { return _tip.Timestamp; }
        }

        public XSafeZoneTip Tip
        {
            get { return _tip; }
            set
            {
                _tip = value;
                OnPropertiesChanged();
            }
        }
    }
}
