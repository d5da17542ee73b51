// Stand-in for the product's system health business objects (BrariVan.Core.BOM.SystemHealth):
// health items, the problems the health service reports, each of which can open a work order.
using System;

namespace BrariVan.Core.BOM.SystemHealth
{
    /// <summary>
    /// The status of a health item. ClosurePending: its work order is closed but the item may
    /// still be in the system log.
    /// </summary>
    public enum HealthStatusType
    {
        Open,
        ClosurePending,
        Closed
    }

    /// <summary>
    /// A problem the health service reported, and the work order it opened (if any).
    /// </summary>
    [Serializable]
    public class HealthItem : BusinessObject
    {
        public string Name { get; set; }

        public HealthStatusType Status { get; set; }

        public int? WorkOrderId { get; set; }

        /// <summary>
        /// True while the system log may still hold the problem, that is until the system log has
        /// received the item.
        /// </summary>
        public bool IsPotentiallyInSystemLog { get; set; }
    }
}
