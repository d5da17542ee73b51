// Stand-in for the product's administration business objects (BrariVan.Core.BOM.Administration):
// technicians, the administered lists a work order refers to (priorities, departments, locations,
// user lookups) and operating schedules, kept in the in-memory store.
using System;
using System.Collections.Generic;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A help desk technician: a person with a text message (pager) address as well.
    /// </summary>
    [Serializable]
    public class Technician : Person
    {
        public Technician()
        {
            this.TextMessageMaximumLength = 160;
        }

        public string TextMessageAddress { get; set; }

        /// <summary>
        /// The technician's hourly rate, or null to bill at the default technician rate.
        /// </summary>
        public double? Rate { get; set; }

        /// <summary>
        /// The longest text message the technician's device takes.
        /// </summary>
        public int TextMessageMaximumLength { get; set; }

        /// <summary>
        /// A recipient address for text messages and the longest message it takes; false (and a
        /// null address) when the technician has no text message address.
        /// </summary>
        public bool TryGetTextMessageAddress(out ToAddress toAddress, out int maximumMessageLength)
        {
            maximumMessageLength = this.TextMessageMaximumLength;
            toAddress = string.IsNullOrEmpty(this.TextMessageAddress) ? null : new ToAddress(this.TextMessageAddress, this.Name);
            return toAddress != null;
        }
    }

    /// <summary>
    /// A light view of a technician.
    /// </summary>
    public class TechnicianInfo
    {
        public TechnicianInfo()
        {
        }

        public TechnicianInfo(Technician technician)
        {
            this.Id = technician.Id;
            this.Name = technician.Name;
        }

        public int Id { get; set; }

        public string Name { get; set; }
    }

    [Serializable]
    public class PriorityInfo : BusinessObject
    {
        public string Name { get; set; }
    }

    [Serializable]
    public class LocationInfo : BusinessObject
    {
        public string Name { get; set; }
    }

    [Serializable]
    public class DepartmentInfo : BusinessObject
    {
        public string Name { get; set; }
    }

    [Serializable]
    public class DepartmentNumberInfo : BusinessObject
    {
        public string Number { get; set; }
    }

    [Serializable]
    public class UserLookup1Info : BusinessObject
    {
        public string Value { get; set; }
    }

    [Serializable]
    public class UserLookup2Info : BusinessObject
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// The days of the week an operating schedule works.
    /// </summary>
    [Flags]
    public enum WorkingDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    /// <summary>
    /// When the help desk works: the working days, and the hours of a working day (hours from
    /// midnight, e.g. 8.5 for 8:30). The master schedule is the one with IsMaster set.
    /// </summary>
    [Serializable]
    public class OperatingSchedule : BusinessObject
    {
        public string Name { get; set; }

        public bool IsMaster { get; set; }

        public WorkingDays WorkingDays { get; set; }

        public double StartHour { get; set; }

        public double EndHour { get; set; }
    }

    public class DepartmentInfoCollection : List<DepartmentInfo> { }
    public class DepartmentNumberInfoCollection : List<DepartmentNumberInfo> { }
}
