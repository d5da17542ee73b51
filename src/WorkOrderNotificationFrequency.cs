using System;

namespace BrariVan.Business.HelpDesk
{
    public enum WorkOrderNotificationFrequency
    {
        /// <summary>
        /// Use the value specified on the policy upon creation, or if no value is specified,
        /// the value in the SiteParameter.NOTIFICATION_FREQUENCY.
        /// </summary>
        Default,

        /// <summary>
        /// Only send a single notification based on the underlying policy.
        /// </summary>
        Single,

        /// <summary>
        /// Send a notification for each SLA interval 
        /// </summary>
        Daily,
    }
}
