/*
 * Builds tag fragments in the "sasl" group through the Tags module's Tag builder, one for an
 * application server id and one for a device id string.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public static class XBuilderExtensions
	{
		#region [====== SaslApplicationIdTag ======]

		/// <summary>
		/// The server id is cast to XId and then to String before it becomes the tag value.
		/// </summary>
		public static Messaging.Modules.Tags.Protocol.XTag SaslApplicationIdTag(this XBuilder<Messaging.Modules.Tags.Protocol.XTag> builder, [NotNull] XServerId value) => Messaging.Modules.Tags.Protocol.XBuilderExtensions.Tag(XFragment<Messaging.Modules.Tags.Protocol.XTag>.Build, "sasl", "application", (String)(XId)value);

        #endregion
        #region [====== SaslDeviceIdTag ======]

        public static Messaging.Modules.Tags.Protocol.XTag SaslDeviceIdTag(this XBuilder<Messaging.Modules.Tags.Protocol.XTag> builder, [NotNull] String value) => Messaging.Modules.Tags.Protocol.XBuilderExtensions.Tag(XFragment<Messaging.Modules.Tags.Protocol.XTag>.Build, "sasl", "device", value);

        #endregion
	}
}
