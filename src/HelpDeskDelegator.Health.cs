using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Health items: the problems of the health service that opened work orders follow the
    /// status of their work order.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        /// <summary>
        /// The name of the system-defined closed status of a canceled work order (src/HelpDeskData.xml).
        /// </summary>
        private const string CanceledStatusName = "Canceled";

        #region Health items

        /// <summary>
        /// Moves the health item as its work order's status moved, judged from the item's status
        /// before the change: an open work order reopens the item; a canceled one closes it when it
        /// was closure-pending or is not potentially in the system log; any other closed one makes it
        /// closure-pending. A closed item whose work order is closed is left as the caller closed it,
        /// and an item without a work order is left alone.
        /// </summary>
        public void HandleHealthItemStatusChanged(SecurityCredentials credentials, DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType)
        {
            WorkOrder workOrder = healthItem.WorkOrderId == null ? null : WorkOrderDAO.Instance().Find(dbSession, healthItem.WorkOrderId.Value);
            if (workOrder == null)
            {
                return;
            }
            bool closed = IsClosedStatus(workOrder.Status);
            bool canceled = closed && !workOrder.Status.IsParent && workOrder.Status.Name == CanceledStatusName;
            if (!closed)
            {
                healthItem.Status = HealthStatusType.Open;
            }
            else if (oldStatusType == HealthStatusType.Closed)
            {
                return;
            }
            else if (canceled && (oldStatusType == HealthStatusType.ClosurePending || !healthItem.IsPotentiallyInSystemLog))
            {
                healthItem.Status = HealthStatusType.Closed;
            }
            else
            {
                healthItem.Status = HealthStatusType.ClosurePending;
            }
            DataStore.Persist(healthItem);
        }

        #endregion Health items
    }
}
