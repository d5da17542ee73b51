/*
 * Covers storing, finding and deleting service level agreements and work order schedules, and the
 * due-date arithmetic of AddTimeToDateTime. The first test builds an agreement, looks it up
 * several ways, attaches it to a policy and deletes it, then stores enabled and disabled schedules
 * and checks the enabled filter and deletion. The theory adds days, hours and minutes to a start
 * time either over working hours of the master schedule or over plain clock time, and compares the
 * formatted result.
 */
using System;
using System.Globalization;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Service level agreements, the master operating schedule and recurring work order schedules
    /// through the factory's HelpDesk.
    /// </summary>
    public class ServiceLevelTests
    {
        /// <summary>
        /// No securable operations are passed for these credentials.
        /// </summary>
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("sla.admin");
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Credentials);
        private readonly DBSession _session = DBSession.OpenNew(Credentials).Connect();

        [Fact]
        public void AgreementsAndSchedulesAreStoredFoundAndDeleted()
        {
            ServiceLevelAgreement gold = _helpDesk.CreateServiceLevelAgreement(_session, new ServiceLevelAgreement { Name = "Level Gold", ResponseHours = 4 });
            // The name lookup ignores case and returns exactly the new agreement.
            Assert.Equal(new[] { gold }, _helpDesk.FindSlaByName(_session, "level gold"));
            // Converting the agreement's info back is expected to give the same stored instance.
            Assert.Same(gold, _helpDesk.Convert(_session, _helpDesk.GetServiceLevelAgreementInfo(_session, gold.Id)));
            Assert.Contains(_helpDesk.GetAllServiceLevelAgreementInfos(_session), info => info.Id == gold.Id && info.Name == "Level Gold");
            WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy { Name = "Level policy", Requestor = "Level nobody", ServiceLevelAgreement = gold };
            _helpDesk.PersistWorkOrderLifecyclePolicy(_session, policy);

            _helpDesk.DeleteServiceLevelAgreement(_session, gold);

            Assert.Null(_helpDesk.GetServiceLevelAgreement(_session, gold.Id));
            // Deleting the agreement leaves the policy in place but clears its
            // ServiceLevelAgreement reference.
            Assert.Null(_helpDesk.GetWorkOrderLifecyclePolicy(_session, policy.Id).ServiceLevelAgreement);

            WorkOrderSchedule enabled = new WorkOrderSchedule { IsEnabled = true };
            // IsEnabled is left at its default of false.
            WorkOrderSchedule disabled = new WorkOrderSchedule();
            _helpDesk.PersistWorkOrderSchedule(_session, enabled);
            _helpDesk.PersistWorkOrderSchedule(_session, disabled);
            Assert.Contains(enabled, _helpDesk.GetAllEnabledWorkOrderSchedules(_session));
            Assert.DoesNotContain(disabled, _helpDesk.GetAllEnabledWorkOrderSchedules(_session));
            _helpDesk.DeleteWorkOrderSchedule(_session, enabled);
            Assert.Null(_helpDesk.GetWorkOrderSchedule(_session, enabled.Id));
            // Deleting one schedule leaves the other, still the same instance.
            Assert.Same(disabled, _helpDesk.GetWorkOrderSchedule(_session, disabled.Id));
            // The master schedule is the one the due-date theory works against.
            Assert.True(_helpDesk.GetMasterSchedule(_session).IsMaster);
        }

        /// <summary>
        /// The master schedule works Monday to Friday, 8:00 to 17:00; 2025-01-06 is a Monday.
        /// </summary>
        [Theory]
        [InlineData("2025-01-08 16:00", 0, 2, 0, true, "2025-01-09 09:00")]
        [InlineData("2025-01-10 16:30", 0, 1, 0, true, "2025-01-13 08:30")]
        [InlineData("2025-01-11 10:00", 0, 0, 30, true, "2025-01-13 08:30")]
        [InlineData("2025-01-07 06:00", 0, 1, 0, true, "2025-01-07 09:00")]
        [InlineData("2025-01-06 16:00", 0, 1, 0, true, "2025-01-06 17:00")]
        [InlineData("2025-01-10 10:00", 1, 0, 0, true, "2025-01-13 10:00")]
        [InlineData("2025-01-09 12:00", 1, 5, 15, true, "2025-01-13 08:15")]
        [InlineData("2025-01-10 16:30", 0, 1, 0, false, "2025-01-10 17:30")]
        [InlineData("2025-01-10 16:30", 2, 0, 90, false, "2025-01-12 18:00")]
        public void DueDateCountsOnlyWorkingHoursWhenAsked(string start, int days, int hours, int minutes, bool obey, string expected)
        {
            // Parsed with the invariant culture so the test does not depend on the machine's date
            // format.
            DateTime startDate = DateTime.ParseExact(start, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);

            // Working hours: Wednesday 16:00 plus 2 hours uses the last hour, then 08:00 to 09:00
            // Thursday; Friday 16:30 plus 1 hour ends Monday 08:30; Tuesday 06:00 plus 1 hour
            // starts at opening, giving 09:00; Monday 16:00 plus 1 hour stays at 17:00; one day
            // from Friday 10:00 is Monday 10:00; Thursday 12:00 plus 1 day 5 hours 15 minutes
            // reaches Friday 17:00, then Monday 08:15. Without the flag it is plain time: Friday
            // 16:30 plus 2 days and 90 minutes is Sunday 18:00.
            DateTime due = _helpDesk.AddTimeToDateTime(_session, startDate, days, hours, minutes, obey);

            Assert.Equal(expected, due.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
        }
    }
}
