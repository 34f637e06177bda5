/*
 * Tests safe-zone overrides and config forms. A region override with a two-hour schedule changes
 * the region's display name only while the schedule runs. It reports the schedule's end as the
 * next change and leaves the zone's own form untouched. An alliance type submitted in a config
 * form validates to the same value.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class SafeZoneOverrideTests
    {
        [Fact]
        public void ScheduledOverrideHoldsUntilItsScheduleEndsAndTheZoneKeepsItsOwnForm()
        {
            var start = new DateTimeOffset(2026, 3, 2, 8, 0, 0, TimeSpan.Zero);
            var region = new XSafeZoneRegion { Id = "r1", DataForm = new XDataForm("form") };
            region.Fields.DisplayName = "Lobby";
            var form = new XDataForm("form");
            XSafeZoneRegionFields.DisplayName.SetValue(form, "Lobby (closed)");
            var schedule = new XSafeZoneSchedule { Start = start, Duration = TimeSpan.FromHours(2) };
            region.Overrides = new[] { new XSafeZoneOverride { Name = "closed", DataForm = form, Schedules = new[] { schedule } } };
            // Round-trips the zone through XML so that the checks run on the parsed zone.
            var zone = (XSafeZone)XElement.Parse(new XSafeZone { Id = (XServerId)"campus.example", Regions = new[] { region } }.ToString());

            // 09:00 falls inside the 08:00 to 10:00 schedule, so the override's name applies.
            Assert.Equal("Lobby (closed)", zone.WithOverridesApplied(start.AddHours(1)).Region("r1").DisplayNameOrId);
            // Seen from 09:00, the next boundary is the schedule's end at 10:00.
            Assert.Equal(start.AddHours(2), zone.NextScheduleStartOrEnd(start.AddHours(1)));
            // At 11:00 the schedule has ended and the region's own name is back.
            Assert.Equal("Lobby", zone.WithOverridesApplied(start.AddHours(3)).Region("r1").DisplayNameOrId);
            // Applying overrides earlier did not change the zone itself.
            Assert.Equal("Lobby", zone.Region("r1").DisplayNameOrId);
        }

        [Fact]
        public void AnAllianceTypeSubmittedInTheConfigFormIsOneOfItsOptions()
        {
            var form = new XDataForm("submit");
            XSafeZoneConfigFields.AllianceType.SetValue(form, XSafeZoneAllianceTypes.Open);

            Assert.Equal(XSafeZoneAllianceTypes.Open, XValidate.DataForm.IsValid(XSafeZoneConfigFields.AllianceType, form));
        }
    }
}
