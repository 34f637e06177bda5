using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class AlertTagsTests
    {
        [Fact]
        public void AlertRegionTagsBuildAndParseBackWithoutNoneOrRepeats()
        {
            var tags = XTags.Build.AlertRegionTags(new XStringId[] { "lobby", "none", "lobby", "garage" });

            var back = (XTags)XElement.Parse(tags.ToString());

            Assert.Equal(new[] { "lobby", "garage" }, back.GetAlertRegionIds().Select(x => (string)x));
        }

        [Fact]
        public void WildcardRegionGroupIsNotAnId()
        {
            var tags = new XTags(XTag.Build.AlertRegionGroupTag(XTag.WildcardValue), XTag.Build.AlertRegionGroupTag("north"));

            Assert.Equal(new[] { "north" }, tags.GetAlertRegionGroupIds().Select(x => (string)x));
        }
    }
}
