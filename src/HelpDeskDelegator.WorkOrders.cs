using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.ChangeManagement;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Work orders: building, saving, reading and locking them, their infos, permissions and
    /// preview, and the help desk browser's task view.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Work orders

        public WorkOrder GetWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId, bool lockWorkOrder)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, workOrderId);
            WorkOrder workOrder = FindWorkOrder<WorkOrder>(session, workOrderId);
            if (lockWorkOrder)
            {
                LockWorkOrderRow(session, workOrderId);
            }
            return workOrder;
        }

        public WorkOrder GetWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId)
        {
            return this.GetWorkOrder(credentials, session, workOrderId, false);
        }

        public WorkOrder BuildWorkOrder(SecurityCredentials credentials, WorkOrder workOrder, TechnicianInfo technicianInfo)
        {
            return this.BuildWorkOrder(credentials, workOrder, technicianInfo, false);
        }

        /// <summary>
        /// The defaults: the Open status, created now, assigned to the technician now. A default
        /// that is null (no technician given) clears the field, or with useMetadataDefaultValues
        /// leaves the work order's own value.
        /// </summary>
        public WorkOrder BuildWorkOrder(SecurityCredentials credentials, WorkOrder workOrder, TechnicianInfo technicianInfo, bool useMetadataDefaultValues)
        {
            WorkOrderStatus open = FindParentStatus(null, OpenStatusName);
            if (open != null || !useMetadataDefaultValues)
            {
                workOrder.Status = open;
            }
            if (technicianInfo != null || !useMetadataDefaultValues)
            {
                workOrder.AssignedTechnician = technicianInfo;
                workOrder.AssignedDate = technicianInfo == null ? (DateTime?)null : DateTime.Now;
            }
            workOrder.CreatedDate = DateTime.Now;
            return workOrder;
        }

        public bool TrySetWorkOrderStatusByLocalizedName(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, string localizedStatusName)
        {
            WorkOrderStatus status = WorkOrderStatusDAO.Instance()
                .FindAll(session, row => string.Equals(row.LocalizedName, localizedStatusName, StringComparison.CurrentCultureIgnoreCase))
                .FirstOrDefault();
            if (status == null)
            {
                return false;
            }
            workOrder.Status = status;
            return true;
        }

        /// <summary>
        /// Saves the work order, then raises a pending request for change under the policy unless
        /// one under it is still undecided.
        /// </summary>
        public void PersistWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder, ChangeManagementPolicy changeManagementPolicy)
        {
            this.PersistWorkOrder(credentials, session, lockedWorkOrder);
            int id = lockedWorkOrder.Id;
            if (changeManagementPolicy == null || WorkOrderDAO.Instance().Find(session, id) == null
                || RequestForChangeDAO.Instance().FindAll(session, row => row.WorkOrderId == id && row.PolicyName == changeManagementPolicy.Name && row.FinalDecisionDate == null).Any())
            {
                return;
            }
            RequestForChange request = new RequestForChange();
            request.WorkOrderId = id;
            request.PolicyName = changeManagementPolicy.Name;
            request.Instructions = changeManagementPolicy.Instructions;
            request.RequiredNumberOfApprovals = changeManagementPolicy.RequiredNumberOfApprovals;
            request.LocalizedStatus = "Pending";
            RequestForChangeDAO.Instance().Persist(session, request);
        }

        /// <summary>
        /// A new work order needs AddWorkOrder; an existing one ModifyWorkOrder and the caller's
        /// lock, and one no longer stored (deleted, inactive) is ignored. Statuses, types and note
        /// categories made on the fly are saved first, each under its AddOnTheFly operation; then
        /// the work order, its notes and an auto log entry.
        /// </summary>
        public void PersistWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder)
        {
            bool isNew = lockedWorkOrder.IsNew;
            DemandAddOrModify(credentials, lockedWorkOrder);
            if (!isNew)
            {
                if (WorkOrderDAO.Instance().Find(session, lockedWorkOrder.Id) == null)
                {
                    return;
                }
                if (WorkOrderDAO.Instance().GetLockHolder(session, lockedWorkOrder.Id) == null)
                {
                    throw new WorkOrderException(HelpDeskErrorCode.PersistWorkOrder);
                }
                LockWorkOrderRow(session, lockedWorkOrder.Id);
            }
            PersistAddedOnTheFly(credentials, session, lockedWorkOrder);
            WorkOrderDAO.Instance().Persist(session, lockedWorkOrder);
            PersistNotes(session, lockedWorkOrder);
            AddAutoLogEntry(session, lockedWorkOrder.Id, string.Format(CultureInfo.InvariantCulture,
                "{0}: status {1}, assigned to {2}, {3} note(s).", isNew ? "Created" : "Saved",
                lockedWorkOrder.Status == null ? "none" : lockedWorkOrder.Status.LocalizedName,
                lockedWorkOrder.AssignedTechnician == null ? "nobody" : lockedWorkOrder.AssignedTechnician.Name,
                lockedWorkOrder.Notes.Count));
        }

        /// <summary>
        /// Locks the stored work order; false when it is not stored, LockWorkOrderError naming
        /// the holder when another user holds it.
        /// </summary>
        public bool LockWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockableObject)
        {
            if (lockableObject.IsNew || WorkOrderDAO.Instance().Find(session, lockableObject.Id) == null)
            {
                return false;
            }
            LockWorkOrderRow(session, lockableObject.Id);
            return true;
        }

        /// <summary>
        /// False when the work order is not saved yet, holds no lock or another user holds its lock.
        /// </summary>
        public bool UnlockWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockableObject)
        {
            return !lockableObject.IsNew && WorkOrderDAO.Instance().GetLockHolder(session, lockableObject.Id) != null
                && WorkOrderDAO.Instance().Unlock(session, lockableObject.Id);
        }

        /// <summary>
        /// Returns the ids not stored or locked by another user.
        /// </summary>
        public IdCollection BatchLockWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            return Collect<IdCollection, int>(ids.Where(id => WorkOrderDAO.Instance().Find(session, id) == null || !WorkOrderDAO.Instance().Lock(session, id)));
        }

        /// <summary>
        /// Returns the ids locked by another user.
        /// </summary>
        public IdCollection BatchUnlockWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            return Collect<IdCollection, int>(ids.Where(id => !WorkOrderDAO.Instance().Unlock(session, id)));
        }

        /// <summary>
        /// An IncidentInfo or AssignmentInfo as the work order is one.
        /// </summary>
        public WorkOrderInfo GetWorkOrderInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            int workOrderId = ToId(id);
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, workOrderId);
            return ToInfo(FindWorkOrder<WorkOrder>(session, workOrderId));
        }

        /// <summary>
        /// The infos of the ids that are stored.
        /// </summary>
        public WorkOrderInfoCollection GetWorkOrderInfos(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, string.Join(", ", ids));
            return Collect<WorkOrderInfoCollection, WorkOrderInfo>(ids.Select(id => WorkOrderDAO.Instance().Find(session, id)).Where(row => row != null).Select(ToInfo));
        }

        public WorkOrder Convert(SecurityCredentials credentials, DBSession session, WorkOrderInfo info)
        {
            return this.GetWorkOrder(credentials, session, info.Identifier.GetValueOrDefault());
        }

        public WorkOrderPermission GetWorkOrderPermission(SecurityCredentials credentials, DBSession session, object id)
        {
            return PermissionOf(credentials, session, FindWorkOrder<WorkOrder>(session, ToId(id)).Id);
        }

        /// <summary>
        /// The permissions of the ids that are stored.
        /// </summary>
        public WorkOrderPermissionCollection GetWorkOrderPermissions(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            return Collect<WorkOrderPermissionCollection, WorkOrderPermission>(ids.Where(id => WorkOrderDAO.Instance().Find(session, id) != null).Select(id => PermissionOf(credentials, session, id)));
        }

        public bool VerifyOpenWorkOrderAction(SecurityCredentials credentials, DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason)
        {
            failureReason = WorkOrderDAO.Instance().Find(dbSession, workOrderId) == null ? OpenWorkOrderFailureReason.NotFound
                : !IsGranted(credentials, HelpDeskSecurableOperations.ViewWorkOrder) ? OpenWorkOrderFailureReason.InsufficientRights
                : OpenWorkOrderFailureReason.None;
            return failureReason == OpenWorkOrderFailureReason.None;
        }

        /// <summary>
        /// A div with a heading (kind, id and summary), a table of the status, requestor, priority
        /// and technician, and the issue description notes; every value HTML-encoded.
        /// </summary>
        public string GetWorkOrderPreview(SecurityCredentials credentials, DBSession dbSession, int workOrderId)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, workOrderId);
            WorkOrder workOrder = FindWorkOrder<WorkOrder>(dbSession, workOrderId);
            ILocalizer localizer = Localization.GetDefaultLocalizer();
            StringBuilder html = new StringBuilder("<div class=\"workOrderPreview\">");
            html.AppendFormat("<h1>{0} {1}: {2}</h1><table>", WebUtility.HtmlEncode(localizer[workOrder is Assignment ? HelpDeskNotificationTemplateTokenMap.AssignmentMetadataId : HelpDeskNotificationTemplateTokenMap.WorkOrderMetadataId]), workOrderId, WebUtility.HtmlEncode(workOrder.Summary));
            AppendPreviewRow(html, localizer[HelpDeskConstants.StatusMetadataId], workOrder.Status == null ? null : workOrder.Status.LocalizedName);
            AppendPreviewRow(html, localizer[HelpDeskConstants.RequestorMetadataId], workOrder.Requestor == null ? null : workOrder.Requestor.Name);
            AppendPreviewRow(html, localizer[HelpDeskConstants.PriorityMetadataId], workOrder.Priority == null ? null : workOrder.Priority.Name);
            AppendPreviewRow(html, localizer[HelpDeskConstants.AssignedTechnicianMetadataId], workOrder.AssignedTechnician == null ? null : workOrder.AssignedTechnician.Name);
            html.Append("</table>");
            foreach (WorkOrderNote note in workOrder.IssueDescriptionNotes)
            {
                html.AppendFormat("<p class=\"description\">{0}</p>", WebUtility.HtmlEncode(note.Text));
            }
            return html.Append("</div>").ToString();
        }

        /// <summary>
        /// The incidents among the work orders and the parent incidents of the assignments among
        /// them, each once; ids not stored are left out.
        /// </summary>
        public IdCollection GetParentIncidents(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, string.Join(", ", workOrderIds));
            IdCollection incidentIds = new IdCollection();
            foreach (WorkOrder workOrder in workOrderIds.Select(id => WorkOrderDAO.Instance().Find(session, id)))
            {
                int incidentId = workOrder is Assignment ? ((Assignment)workOrder).ParentIncidentId : workOrder is Incident ? workOrder.Id : 0;
                if (incidentId > 0 && !incidentIds.Contains(incidentId))
                {
                    incidentIds.Add(incidentId);
                }
            }
            return incidentIds;
        }

        /// <summary>
        /// The number of work orders, every row of the task view.
        /// </summary>
        public int GetTaskBrowseViewCount(SecurityCredentials credentials, DBSession session)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, string.Empty);
            return WorkOrderDAO.Instance().FindAll(session).Count;
        }

        /// <summary>
        /// TaskBrowseView rows. A parameter is "Column=Value" (equal, ignoring case); an order is
        /// "Column" or "Column DESC"; columns are TaskBrowseView properties. Rows come by id unless
        /// ordered; pages count from 1, and a page size of 0 or less gives every row.
        /// </summary>
        public IList GetTaskBrowseViews(SecurityCredentials credentials, DBSession session, IList parameters, IList orders, int pageSize, int pageNum)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, string.Empty);
            IEnumerable<TaskBrowseView> views = WorkOrderDAO.Instance().FindAll(session).Select(row => new TaskBrowseView(row));
            foreach (string parameter in (parameters ?? new ArrayList()).Cast<string>())
            {
                string[] parts = parameter.Split(new[] { '=' }, 2);
                PropertyInfo column = TaskBrowseColumn(parts[0]);
                string value = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                views = views.Where(view => string.Equals(System.Convert.ToString(column.GetValue(view), CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase));
            }
            IOrderedEnumerable<TaskBrowseView> ordered = null;
            foreach (string order in (orders ?? new ArrayList()).Cast<string>())
            {
                string[] parts = order.Trim().Split(' ');
                PropertyInfo column = TaskBrowseColumn(parts[0]);
                bool descending = parts.Length > 1 && parts[parts.Length - 1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                Func<TaskBrowseView, object> key = view => column.GetValue(view);
                ordered = ordered == null
                    ? (descending ? views.OrderByDescending(key) : views.OrderBy(key))
                    : (descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key));
            }
            views = ordered ?? views;
            if (pageSize > 0)
            {
                views = views.Skip((Math.Max(pageNum, 1) - 1) * pageSize).Take(pageSize);
            }
            return views.ToList();
        }

        /// <summary>
        /// The inventory asset with the id, read live.
        /// </summary>
        public WorkOrderAssetInfo GetWorkOrderAssetInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            using (BrariVan.Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(credentials))
            {
                return new WorkOrderAssetInfo(inventory.GetAsset(session, id));
            }
        }

        #endregion Work orders

        #region Work order helpers

        private static WorkOrderInfo ToInfo(WorkOrder workOrder)
        {
            if (workOrder is Assignment)
            {
                return new AssignmentInfo((Assignment)workOrder);
            }
            return workOrder is Incident ? new IncidentInfo((Incident)workOrder) : new WorkOrderInfo(workOrder);
        }

        /// <summary>
        /// The caller's rights on the work order; modifying and deleting also need that no other
        /// user holds its lock.
        /// </summary>
        private static WorkOrderPermission PermissionOf(SecurityCredentials credentials, DBSession session, int workOrderId)
        {
            bool free = !IsLockedByOther(WorkOrderDAO.Instance(), session, workOrderId);
            WorkOrderPermission permission = new WorkOrderPermission();
            permission.WorkOrderId = workOrderId;
            permission.CanView = IsGranted(credentials, HelpDeskSecurableOperations.ViewWorkOrder);
            permission.CanModify = free && IsGranted(credentials, HelpDeskSecurableOperations.ModifyWorkOrder);
            permission.CanDelete = free && IsGranted(credentials, HelpDeskSecurableOperations.DeleteWorkOrder);
            return permission;
        }

        /// <summary>
        /// Saves the status, types and note categories of the work order that are not stored yet,
        /// after checking the AddOnTheFly operation of each (AddOnTheFlyPermissionError).
        /// </summary>
        private static void PersistAddedOnTheFly(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            List<KeyValuePair<SecurableOperation, Action>> added = new List<KeyValuePair<SecurableOperation, Action>>();
            WorkOrderStatus status = workOrder.Status;
            if (status != null && status.IsNew)
            {
                added.Add(new KeyValuePair<SecurableOperation, Action>(HelpDeskSecurableOperations.AddOnTheFlyWorkOrderStatus, () => WorkOrderStatusDAO.Instance().Persist(session, status)));
            }
            foreach (WorkOrderType type in new[] { workOrder.Type, workOrder.SubType, workOrder.Category }.Where(row => row != null && row.IsNew))
            {
                added.Add(new KeyValuePair<SecurableOperation, Action>(HelpDeskSecurableOperations.AddOnTheFlyWorkOrderType, () => WorkOrderTypeDAO.Instance().Persist(session, type)));
            }
            foreach (WorkOrderNoteCategory category in workOrder.Notes.Select(note => note.Category).Where(row => row != null && row.IsNew).Distinct())
            {
                SecurableOperation operation = category is IssueDescriptionWorkOrderNoteCategory ? HelpDeskSecurableOperations.AddOnTheFlyIssueDescriptionCategory
                    : category is ResolutionWorkOrderNoteCategory ? HelpDeskSecurableOperations.AddOnTheFlyResolutionNoteCategory
                    : HelpDeskSecurableOperations.AddOnTheFlyTechnicianNoteCategory;
                added.Add(new KeyValuePair<SecurableOperation, Action>(operation, () => WorkOrderNoteCategoryDAO.Instance().Persist(session, category)));
            }
            foreach (KeyValuePair<SecurableOperation, Action> item in added)
            {
                Demand(credentials, item.Key, HelpDeskErrorCode.AddOnTheFlyPermissionError, item.Key.DisplayName, workOrder.Id);
            }
            added.ForEach(item => item.Value());
        }

        private static void AppendPreviewRow(StringBuilder html, string label, string value)
        {
            html.AppendFormat("<tr><th>{0}</th><td>{1}</td></tr>", WebUtility.HtmlEncode(label), WebUtility.HtmlEncode(value ?? string.Empty));
        }

        private static PropertyInfo TaskBrowseColumn(string name)
        {
            PropertyInfo column = typeof(TaskBrowseView).GetProperty(name.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (column == null)
            {
                throw new ArgumentException("No task browse column " + name + ".");
            }
            return column;
        }

        #endregion Work order helpers
    }

    /// <summary>
    /// A row of the help desk browser's task view: a work order as the list shows it.
    /// </summary>
    public class TaskBrowseView
    {
        public TaskBrowseView(WorkOrder workOrder)
        {
            this.Id = workOrder.Id;
            this.ParentIncidentId = workOrder is Assignment ? ((Assignment)workOrder).ParentIncidentId : (int?)null;
            this.Summary = workOrder.Summary;
            this.Status = workOrder.Status == null ? null : workOrder.Status.LocalizedName;
            this.Priority = workOrder.Priority == null ? null : workOrder.Priority.Name;
            this.AssignedTechnician = workOrder.AssignedTechnician == null ? null : workOrder.AssignedTechnician.Name;
            this.CreatedDate = workOrder.CreatedDate;
        }

        public int Id { get; private set; }

        /// <summary>
        /// The incident of an assignment; null for an incident.
        /// </summary>
        public int? ParentIncidentId { get; private set; }

        public string Summary { get; private set; }

        public string Status { get; private set; }

        public string Priority { get; private set; }

        public string AssignedTechnician { get; private set; }

        public DateTime CreatedDate { get; private set; }
    }
}
