/*
 * Keeps service level agreements and recurring work order schedules, and works out due dates on
 * the master operating schedule. ApplyLifecyclePolicy passes an agreement's response days, hours
 * and minutes to AddTimeToDateTime, counted from the work order's creation date, to get the policy
 * due date. Deleting an agreement first detaches it from every lifecycle policy that refers to it.
 * Most other methods pass the caller's session straight to the matching DAO singleton.
 */
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DAO.Rules;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Service level agreements, the master operating schedule with the due dates counted in its
    /// working hours, and the schedules of recurring work orders.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region ServiceLevelAgreement Methods

        public ServiceLevelAgreement CreateServiceLevelAgreement(SecurityCredentials credentials, DBSession session, ServiceLevelAgreement o)
        {
            return CreateRow(ServiceLevelAgreementDAO.Instance(), session, o);
        }

        public void PersistServiceLevelAgreement(SecurityCredentials credentials, DBSession session, ServiceLevelAgreement o)
        {
            ServiceLevelAgreementDAO.Instance().Persist(session, o);
        }

        /// <summary>
        /// Deletes the agreement; the lifecycle policies that gave it no longer do.
        /// </summary>
        public void DeleteServiceLevelAgreement(SecurityCredentials credentials, DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement)
        {
            // Policies are detached before the delete so that none still refers to the removed
            // agreement. ToList is needed because ForEach is a List method.
            RulesPolicyDAO.Instance().FindAll(dbSession).OfType<WorkOrderLifecyclePolicy>()
                .Where(row => row.ServiceLevelAgreement != null && row.ServiceLevelAgreement.Id == serviceLevelAgreement.Id).ToList()
                .ForEach(row => row.ServiceLevelAgreement = null);
            ServiceLevelAgreementDAO.Instance().Delete(dbSession, serviceLevelAgreement);
        }

        public ServiceLevelAgreement GetServiceLevelAgreement(SecurityCredentials credentials, DBSession session, object id)
        {
            return FindRow(ServiceLevelAgreementDAO.Instance(), session, id);
        }

        public ServiceLevelAgreement Convert(SecurityCredentials credentials, DBSession session, ServiceLevelAgreementInfo info)
        {
            return ServiceLevelAgreementDAO.Instance().Find(session, info.Id);
        }

        public ServiceLevelAgreementCollection GetAllServiceLevelAgreements(SecurityCredentials credentials, DBSession session)
        {
            return Collect<ServiceLevelAgreementCollection, ServiceLevelAgreement>(ServiceLevelAgreementDAO.Instance().FindAll(session));
        }

        public ServiceLevelAgreementInfoCollection GetAllServiceLevelAgreementInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<ServiceLevelAgreementInfoCollection, ServiceLevelAgreementInfo>(ServiceLevelAgreementDAO.Instance().FindAll(session).Select(row => new ServiceLevelAgreementInfo(row)));
        }

        public ServiceLevelAgreementInfo GetServiceLevelAgreementInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            ServiceLevelAgreement agreement = FindRow(ServiceLevelAgreementDAO.Instance(), session, id);
            // Null when no agreement has the id, rather than wrapping a missing row.
            return agreement == null ? null : new ServiceLevelAgreementInfo(agreement);
        }

        /// <summary>
        /// The agreements with the name, ignoring case.
        /// </summary>
        public ServiceLevelAgreementCollection FindSlaByName(SecurityCredentials credentials, DBSession session, string slaName)
        {
            return Collect<ServiceLevelAgreementCollection, ServiceLevelAgreement>(ServiceLevelAgreementDAO.Instance().FindAll(session, row => IsSameName(row.Name, slaName)));
        }

        #endregion ServiceLevelAgreement Methods

        #region OperatingSchedule Methods

        /// <summary>
        /// The schedule marked as the master one (a row of the data file), or null.
        /// </summary>
        public OperatingSchedule GetMasterSchedule(SecurityCredentials credentials, DBSession session)
        {
            // When several schedules are marked as master, the first one FindAll returns wins.
            return OperatingScheduleDAO.Instance().FindAll(session, row => row.IsMaster).FirstOrDefault();
        }

        /// <summary>
        /// The date plus the days, hours and minutes. Obeying the operating schedule, only the
        /// master schedule's working hours count, a day being one working day's hours: time
        /// outside them (nights, days off) is skipped, and a date outside them starts at the next
        /// opening.
        /// </summary>
        public DateTime AddTimeToDateTime(SecurityCredentials credentials, DBSession dbSession, DateTime dateTime, int days, int hours, int minutes, bool shouldObeyOperatingSchedule)
        {
            // Without the schedule, the time runs on the plain calendar, so nights and days off
            // count in full.
            if (!shouldObeyOperatingSchedule)
            {
                return dateTime.AddDays(days).AddHours(hours).AddMinutes(minutes);
            }
            OperatingSchedule schedule = this.GetMasterSchedule(credentials, dbSession);
            // StartHour and EndHour are hours from midnight, so 9 and 17 give an 8-hour working
            // day.
            TimeSpan opening = TimeSpan.FromHours(schedule.StartHour);
            TimeSpan closing = TimeSpan.FromHours(schedule.EndHour);
            // Each day is one working day's length, so with 9 to 17, days 2 and hours 3 give 19
            // working hours to place.
            TimeSpan left = TimeSpan.FromTicks((closing - opening).Ticks * days) + new TimeSpan(hours, minutes, 0);
            DateTime current = dateTime;
            while (true)
            {
                // DayOfWeek counts from Sunday as 0, so Sunday is bit 0 and Saturday is bit 6 of
                // the WorkingDays flags.
                WorkingDays day = (WorkingDays)(1 << (int)current.DayOfWeek);
                // A day counts only if it is a working day and current is still before closing;
                // otherwise the loop jumps to the next midnight.
                if ((schedule.WorkingDays & day) != 0 && current < current.Date + closing)
                {
                    // A start before opening moves to that day's opening, so 07:00 with a 9
                    // o'clock opening starts at 09:00.
                    current = current < current.Date + opening ? current.Date + opening : current;
                    if (current + left <= current.Date + closing)
                    {
                        return current + left;
                    }
                    // The rest of today is used up, so only the remainder carries over. Example:
                    // Friday 16:00 with 2 hours left and a 17:00 closing leaves 1 hour. The
                    // weekend is skipped, and the result is Monday 10:00.
                    left -= current.Date + closing - current;
                }
                // Midnight of the next day; the check above then moves it on to that day's
                // opening.
                current = current.Date.AddDays(1);
            }
        }

        #endregion OperatingSchedule Methods

        #region WorkOrderSchedule methods

        public WorkOrderSchedule GetWorkOrderSchedule(SecurityCredentials credentials, DBSession session, object id)
        {
            return FindRow(WorkOrderScheduleDAO.Instance(), session, id);
        }

        public void DeleteWorkOrderSchedule(SecurityCredentials credentials, DBSession session, WorkOrderSchedule o)
        {
            WorkOrderScheduleDAO.Instance().Delete(session, o);
        }

        public void PersistWorkOrderSchedule(SecurityCredentials credentials, DBSession session, WorkOrderSchedule o)
        {
            WorkOrderScheduleDAO.Instance().Persist(session, o);
        }

        public WorkOrderScheduleCollection GetAllEnabledWorkOrderSchedules(SecurityCredentials credentials, DBSession session)
        {
            // Only schedules flagged as enabled are returned; disabled ones are left out.
            return Collect<WorkOrderScheduleCollection, WorkOrderSchedule>(WorkOrderScheduleDAO.Instance().FindAll(session, row => row.IsEnabled));
        }

        #endregion WorkOrderSchedule methods
    }
}
