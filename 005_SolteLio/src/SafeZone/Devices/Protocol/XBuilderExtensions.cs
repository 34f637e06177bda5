/*
 * Extension methods on XBuilder<XTag> that build tags in the safezone_device group. One tag marks
 * the device type and the other carries a device id; neither method reads the builder argument,
 * since both build through XTag.Build.
 */
namespace SolteLio.SafeZone.Devices.Protocol
{
	using Messaging;
	using Messaging.Modules.Tags.Protocol;

	public static class XBuilderExtensions
	{
		public static XTag DeviceTypeInReachTag(this XBuilder<XTag> builder)
		{
			return XTag.Build.Tag("safezone_device", "type", "inreach");
		}

		public static XTag DeviceIdTag(this XBuilder<XTag> builder, [NotNull] string deviceId)
		{
			var tag = XTag.Build.Tag("safezone_device", "id", deviceId);

			return tag;
		}
	}
}
