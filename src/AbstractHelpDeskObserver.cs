using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Security;
using BrariVan.Core.SystemHealth;
using BrariVan.Core.SystemLog;
using BrariVan.Core.Search;
using BrariVan.Utility.Threading;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Observer for the Help Desk Service that provides the ability to extend or add to 
    /// Help Desk Service functionality without having to modify the Help Desk Service itself.
    /// </summary>
    [DebuggerNonUserCode]
    public abstract class AbstractHelpDeskObserver
    {
        #region MODIFIED Incident Methods

        /// <summary>
        /// Called right before an operation to get a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="lockWorkOrder"></param>
        public abstract void PreGetWorkOrder(DBSession session, int workOrderId, bool lockWorkOrder);

        /// <summary>
        /// Called right after an operation to get a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="lockWorkOrder"></param>
        public abstract void PostGetWorkOrder(DBSession session, int workOrderId, bool lockWorkOrder);

        /// <summary>
        /// Called right before an operation to get a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        public abstract void PreGetWorkOrder(DBSession session, int workOrderId);

        /// <summary>
        /// Called right after an operation to get a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        public abstract void PostGetWorkOrder(DBSession session, int workOrderId);

        /// <summary>
        /// Called before building a Work Order as a new incident.
        /// </summary>
        /// <param name="workOrder"></param>
        /// <param name="technicianInfo"></param>
        public abstract void PreBuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo);

        /// <summary>
        /// Called after building a Work Order as a new incident.
        /// </summary>
        /// <param name="workOrder"></param>
        /// <param name="technicianInfo"></param>
        public abstract void PostBuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo);

        /// <summary>
        /// Called before building a Work Order as a new incident.
        /// </summary>
        /// <param name="workOrder"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="useMetadataDefaultValues"></param>
        public abstract void PreBuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo, bool useMetadataDefaultValues);

        /// <summary>
        /// Called after building a Work Order as a new incident.
        /// </summary>
        /// <param name="workOrder"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="useMetadataDefaultValues"></param>
        public abstract void PostBuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo, bool useMetadataDefaultValues);

        /// <summary>
        /// Called before setting a work order status by its localized name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="localizedStatusName"></param>
        public abstract void PreTrySetWorkOrderStatusByLocalizedName(DBSession session, WorkOrder workOrder, string localizedStatusName);

        /// <summary>
        /// Called after setting a work order status by its localized name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="localizedStatusName"></param>
        public abstract void PostTrySetWorkOrderStatusByLocalizedName(DBSession session, WorkOrder workOrder, string localizedStatusName);

        /// <summary>
        /// Called before persisting a WorkOrder.
        /// </summary>
        /// <param name="lockedWorkOrder"></param>
        public abstract void PrePersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder, ChangeManagementPolicy changeManagementPolicy);

        /// <summary>
        /// Called after persisting a WorkOrder.
        /// </summary>
        /// <param name="lockedWorkOrder"></param>
        public abstract void PostPersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder, ChangeManagementPolicy changeManagementPolicy);

        /// <summary>
        /// Called before persisting a WorkOrder.
        /// </summary>
        /// <param name="lockedWorkOrder"></param>
        public abstract void PrePersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder);

        /// <summary>
        /// Called after persisting a WorkOrder.
        /// </summary>
        /// <param name="lockedWorkOrder"></param>
        public abstract void PostPersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder);

        /// <summary>
        ///  Called before deleting a work order Type.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderType"></param>
        public abstract void PreDeleteWorkOrderType(DBSession dbSession, WorkOrderType workOrderType);

        /// <summary>
        /// Called after deleting a work order Type.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderType"></param>
        public abstract void PostDeleteWorkOrderType(DBSession dbSession, WorkOrderType workOrderType);

        /// <summary>
        /// Called before copying a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="sourceWorkOrder"></param>
        /// <param name="numberOfCopies"></param>
        /// <param name="copyAssignments"></param>
        /// <param name="copyAttachments"></param>
        /// <param name="newWorkOrderIds"></param>
        /// <param name="copyWorkOrderResult"></param>
        public abstract void PreTryCopyWorkOrder(DBSession session, WorkOrder sourceWorkOrder, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult);

        /// <summary>
        /// Called after copying a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="sourceWorkOrder"></param>
        /// <param name="numberOfCopies"></param>
        /// <param name="copyAssignments"></param>
        /// <param name="copyAttachments"></param>
        /// <param name="newWorkOrderIds"></param>
        /// <param name="copyWorkOrderResult"></param>
        public abstract void PostTryCopyWorkOrder(DBSession session, WorkOrder sourceWorkOrder, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult);

        /// <summary>
        /// Called before copying a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="numberOfCopies"></param>
        /// <param name="copyAssignments"></param>
        /// <param name="copyAttachments"></param>
        /// <param name="newWorkOrderIds"></param>
        /// <param name="copyWorkOrderResult"></param>
        public abstract void PreTryCopyWorkOrder(DBSession session, int workOrderId, int numberOfCopies, bool copyAssignments, bool copyAttachments, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult);

        /// <summary>
        /// Called after copying a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="numberOfCopies"></param>
        /// <param name="copyAssignments"></param>
        /// <param name="copyAttachments"></param>
        /// <param name="newWorkOrderIds"></param>
        /// <param name="copyWorkOrderResult"></param>
        public abstract void PostTryCopyWorkOrder(DBSession session, int workOrderId, int numberOfCopies, bool copyAssignments, bool copyAttachments, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult);

        /// <summary>
        /// Called before deleting work orders.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIds"></param>
        /// <param name="outcome"></param>
        public abstract void PreDeleteWorkOrders(DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome);

        /// <summary>
        /// Called after deleting work orders.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIds"></param>
        /// <param name="outcome"></param>
        public abstract void PostDeleteWorkOrders(DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome);

        /// <summary>
        /// Called before deleting multiple work orders in batch.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIdsToDelete"></param>
        /// <param name="acquireLockFirst"></param>
        /// <param name="failedToLockIds"></param>
        public abstract void PreDeleteWorkOrdersInBatch(DBSession session, IdCollection workOrderIdsToDelete, bool acquireLockFirst, out IdCollection failedToLockIds);

        /// <summary>
        /// Called after deleting multiple work orders in batch.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIdsToDelete"></param>
        /// <param name="acquireLockFirst"></param>
        /// <param name="failedToLockIds"></param>
        public abstract void PostDeleteWorkOrdersInBatch(DBSession session, IdCollection workOrderIdsToDelete, bool acquireLockFirst, out IdCollection failedToLockIds);

        /// <summary>
        /// Called before promoting an Assignment to an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        public abstract void PrePromoteAssignment(DBSession session, int assignmentId);

        /// <summary>
        /// Called after promoting an Assignment to an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        public abstract void PostPromoteAssignment(DBSession session, int assignmentId);

        /// <summary>
        /// Called before checking if an assignment is the last assignment that remains open.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignment"></param>
        public abstract void PreIsLastOpenAssignment(DBSession session, Assignment assignment);

        /// <summary>
        /// Called after checking if an assignment is the last assignment that remains open.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignment"></param>
        public abstract void PostIsLastOpenAssignment(DBSession session, Assignment assignment);

        /// <summary>
        /// Called before getting the list of open assignment ids on an incident. 
        /// </summary>
        /// <param name="parentIncidentId"></param>
        public abstract void PreGetAllOpenAssignmentIds(int parentIncidentId);

        /// <summary>
        /// Called after getting the list of open assignment ids on an incident. 
        /// </summary>
        /// <param name="parentIncidentId"></param>
        public abstract void PostGetAllOpenAssignmentIds(int parentIncidentId);

        /// <summary>
        /// Called before changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedWorkOrder"></param>
        /// <param name="technician"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PreChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder,
            Technician technician, WorkOrderStatus newStatus, WorkOrderNote note,
            Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called after changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedWorkOrder"></param>
        /// <param name="technician"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PostChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder,
            Technician technician, WorkOrderStatus newStatus, WorkOrderNote note,
            Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called before changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="technician"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PreChangeWorkOrderStatus(DBSession session, Int32 workOrderId,
          Technician technician, WorkOrderStatus newStatus, WorkOrderNote note,
          Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called after changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="technician"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PostChangeWorkOrderStatus(DBSession session, Int32 workOrderId,
          Technician technician, WorkOrderStatus newStatus, WorkOrderNote note,
          Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called before changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedWorkOrder"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PreChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder,
            TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note,
            Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called after changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedWorkOrder"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PostChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder,
            TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note,
            Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called before changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PreChangeWorkOrderStatus(DBSession session, Int32 workOrderId,
          TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note,
          Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called after changing the status on a work order.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="newStatus"></param>
        /// <param name="note"></param>
        /// <param name="enteredCompletionDate"></param>
        public abstract void PostChangeWorkOrderStatus(DBSession session, Int32 workOrderId,
          TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note,
          Nullable<DateTime> enteredCompletionDate);

        /// <summary>
        /// Called before closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        public abstract void PreCloseIncident(DBSession session, Incident lockedIncident, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, 
            WorkOrderNote note);

        /// <summary>
        /// Called after closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        public abstract void PostCloseIncident(DBSession session, Incident lockedIncident,
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, 
            WorkOrderNote note);

        /// <summary>
        /// Called before closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        public abstract void PreCloseIncident(DBSession session, Int32 incidentId, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, 
            WorkOrderNote note);

        /// <summary>
        /// Called after closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        public abstract void PostCloseIncident(DBSession session, Int32 incidentId, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, 
            WorkOrderNote note);

        /// <summary>
        /// Called before closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        public abstract void PreCloseIncident(DBSession session, Incident lockedIncident,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note);

        /// <summary>
        /// Called after closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        public abstract void PostCloseIncident(DBSession session, Incident lockedIncident,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note);

        /// <summary>
        /// Called before closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        public abstract void PreCloseIncident(DBSession session, Int32 incidentId,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note);

        /// <summary>
        /// Called after closing an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        public abstract void PostCloseIncident(DBSession session, Int32 incidentId,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note);

        /// <summary>
        /// Called before closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PreCloseAssignment(DBSession session, Assignment lockedAssignment, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, 
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called after closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PostCloseAssignment(DBSession session, Assignment lockedAssignment, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician,
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called before closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PreCloseAssignment(DBSession session, Int32 assignmentId, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, 
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called after closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technician"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PostCloseAssignment(DBSession session, Int32 assignmentId, 
            WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician,
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called before closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PreCloseAssignment(DBSession session, Assignment lockedAssignment,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called after closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PostCloseAssignment(DBSession session, Assignment lockedAssignment,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called before closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PreCloseAssignment(DBSession session, Int32 assignmentId,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called after closing an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        /// <param name="status"></param>
        /// <param name="enteredCompletionDate"></param>
        /// <param name="technicianInfo"></param>
        /// <param name="note"></param>
        /// <param name="closeParent"></param>
        public abstract void PostCloseAssignment(DBSession session, Int32 assignmentId,
            WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo,
            WorkOrderNote note, bool closeParent);

        /// <summary>
        /// Called before reopening an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        /// <param name="reopenAssignments"></param>
        public abstract void PreReopenIncident(DBSession session, Incident lockedIncident, 
            WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments);

        /// <summary>
        /// Called after reopening an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        /// <param name="reopenAssignments"></param>
        public abstract void PostReopenIncident(DBSession session, Incident lockedIncident, 
            WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments);

        /// <summary>
        /// Called before reopening an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        /// <param name="reopenAssignments"></param>
        public abstract void PreReopenIncident(DBSession session, Int32 incidentId, 
            WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments);

        /// <summary>
        /// Called after reopening an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        /// <param name="reopenAssignments"></param>
        public abstract void PostReopenIncident(DBSession session, Int32 incidentId, 
            WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments);

        /// <summary>
        /// Called before reopening an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        public abstract void PreReopenAssignment(DBSession session, Assignment lockedAssignment, 
            WorkOrderStatus status, WorkOrderNote note);

        /// <summary>
        /// Called after reopening an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        public abstract void PostReopenAssignment(DBSession session, Assignment lockedAssignment, 
            WorkOrderStatus status, WorkOrderNote note);

        /// <summary>
        /// Called before reopening an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        public abstract void PreReopenAssignment(DBSession session, Int32 assignmentId, 
            WorkOrderStatus status, WorkOrderNote note);

        /// <summary>
        /// Called after reopening an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="assignmentId"></param>
        /// <param name="status"></param>
        /// <param name="note"></param>
        public abstract void PostReopenAssignment(DBSession session, Int32 assignmentId, 
            WorkOrderStatus status, WorkOrderNote note);

        /// <summary>
        /// Called before getting assignment info summaries relating to an incident
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PreGetAssignToIncidentSummary(DBSession session, Int32 incidentId);

        /// <summary>
        /// Called after getting assignment info summaries relating to an incident
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PostGetAssignToIncidentSummary(DBSession session, Int32 incidentId);

        /// <summary>
        /// Called before assigning a collection of work order ids to an existing incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIds"></param>
        /// <param name="parentIncidentId"></param>
        /// <param name="technicianInfo"></param>
        public abstract void PreAssignToIncident(DBSession session, IdCollection workOrderIds,
            Int32 parentIncidentId, TechnicianInfo technicianInfo);

        /// <summary>
        /// Called after assigning a collection of work order ids to an existing incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIds"></param>
        /// <param name="parentIncidentId"></param>
        /// <param name="technicianInfo"></param>
        public abstract void PostAssignToIncident(DBSession session, IdCollection workOrderIds,
            Int32 parentIncidentId, TechnicianInfo technicianInfo);

        /// <summary>
        /// Called before converting an incident to an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="parentIncident"></param>
        public abstract void PreConvertIncidentToAssignment(DBSession session, Incident lockedIncident, Incident parentIncident);
        
        /// <summary>
        /// Called after converting an incident to an assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="parentIncident"></param>
        public abstract void PostConvertIncidentToAssignment(DBSession session, Incident lockedIncident, Incident parentIncident);

        /// <summary>
        /// Called before converting an assignment to an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        public abstract void PreCreateIncidentFromAssignment(DBSession session, Assignment lockedAssignment);

        /// <summary>
        /// Called after converting an assignment to an incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedAssignment"></param>
        public abstract void PostCreateIncidentFromAssignment(DBSession session, Assignment lockedAssignment);

        /// <summary>
        /// Called before building an assignment.
        /// </summary>
        /// <param name="parentIncident"></param>
        public abstract void PreBuildAssignment(Incident parentIncident);
        
        /// <summary>
        /// Called after building an assignment.
        /// </summary>
        /// <param name="parentIncident"></param>
        public abstract void PostBuildAssignment(Incident parentIncident);

        /// <summary>
        /// Called before applying an incident template.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="incidentTemplate"></param>
        /// <param name="loggedInTechnician"></param>
        /// <param name="applyAllTemplateFields"></param>
        public abstract void PreApplyIncidentTemplate(DBSession session, 
            Incident lockedIncident, IncidentTemplate incidentTemplate, 
            TechnicianInfo loggedInTechnician, bool applyAllTemplateFields);

        /// <summary>
        /// Called after applying an incident template.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        /// <param name="incidentTemplate"></param>
        /// <param name="loggedInTechnician"></param>
        /// <param name="applyAllTemplateFields"></param>
        public abstract void PostApplyIncidentTemplate(DBSession session,
            Incident lockedIncident, IncidentTemplate incidentTemplate,
            TechnicianInfo loggedInTechnician, bool applyAllTemplateFields);

        /// <summary>
        /// Called before persisting pending assignments.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        public abstract void PrePersistPendingAssignments(DBSession session, Incident lockedIncident);

        /// <summary>
        /// Called after persisting pending assignments.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedIncident"></param>
        public abstract void PostPersistPendingAssignments(DBSession session,Incident lockedIncident);

        #endregion

        #region MODIFIED WorkOrder Methods

        /// <summary>
        /// Called before calculating a work order billing amount.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreCalculateBilling(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after calculating a work order billing amount.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostCalculateBilling(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before calculating a work order billing amount.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedWorkOrder"></param>
        public abstract void PreCalculateBilling(DBSession session, WorkOrder lockedWorkOrder);

        /// <summary>
        /// Called after calculating a work order billing amount.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedWorkOrder"></param>
        public abstract void PostCalculateBilling(DBSession session, WorkOrder lockedWorkOrder);

        #endregion

        #region MODIFIED Solution Methods
        /// <summary>
        /// Called before deleting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="solutionId"></param>
        public abstract void PreDeleteSolution(DBSession session, int solutionId);

        /// <summary>
        /// Called after deleting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="solutionId"></param>
        public abstract void PostDeleteSolution(DBSession session, int solutionId);

        /// <summary>
        /// Called before deleting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedSolution"></param>
        public abstract void PreDeleteSolution(DBSession session, Solution lockedSolution);

        /// <summary>
        /// Called after deleting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockedSolution"></param>
        public abstract void PostDeleteSolution(DBSession session, Solution lockedSolution);

        #endregion

        #region MODIFIED Work Order Policy Fields methods

        /// <summary>
        /// Called before handling the Requestor Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleWorkOrderRequestorChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Requestor Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleWorkOrderRequestorChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Requestor Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleWorkOrderRequestorChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Requestor Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleWorkOrderRequestorChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Assigned Technician Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleAssignedTechnicianChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Assigned Technician Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleAssignedTechnicianChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Hours Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleHoursChange(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Hours Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleHoursChange(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Assignment Billing Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleAssignmentBillingChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Assignment Billing Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleAssignmentBillingChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Asset Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleWorkOrderAssetChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Asset Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleWorkOrderAssetChanged(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Asset Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleWorkOrderAssetChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Asset Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleWorkOrderAssetChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Department Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="department"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PreHandleWorkOrderDepartmentChanged(DBSession session,
            WorkOrder workOrder, DepartmentInfo department, DepartmentInfoCollection departmentInfos,
            DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called after handling the Department Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="department"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PostHandleWorkOrderDepartmentChanged(DBSession session,
            WorkOrder workOrder, DepartmentInfo department, DepartmentInfoCollection departmentInfos,
            DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called before handling the Department Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        /// <param name="department"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PreHandleWorkOrderDepartmentChanged(DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields, DepartmentInfo department,
            DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called after handling the Department Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        /// <param name="department"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PostHandleWorkOrderDepartmentChanged(DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields, DepartmentInfo department,
            DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called before handling the Department Number Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="departmentNumberInfo"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PreHandleWorkOrderDepartmentNumberChanged(DBSession session,
            WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo,
            DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called after handling the Department Number Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="departmentNumberInfo"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PostHandleWorkOrderDepartmentNumberChanged(DBSession session,
            WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo,
            DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called before handling the Department Number Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        /// <param name="departmentNumberInfo"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PreHandleWorkOrderDepartmentNumberChanged(DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields, DepartmentNumberInfo departmentNumberInfo,
            DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called after handling the Department Number Changed event.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderPolicyFields"></param>
        /// <param name="departmentNumberInfo"></param>
        /// <param name="departmentInfos"></param>
        /// <param name="departmentNumberInfos"></param>
        public abstract void PostHandleWorkOrderDepartmentNumberChanged(DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields, DepartmentNumberInfo departmentNumberInfo,
            DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos);

        /// <summary>
        /// Called before handling the Priority Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandlePriorityChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Priority Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandlePriorityChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Priority Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandlePriorityChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Priority Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandlePriorityChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Location Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleLocationChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Location Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleLocationChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Location Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleLocationChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Location Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleLocationChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Type Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleTypeChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Type Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleTypeChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Type Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
         /// Called after handling the Type Changed event.
         /// </summary>
         /// <param name="dbSession"></param>
         /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the SubType Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleSubTypeChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the SubType Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleSubTypeChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the SubType Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleSubTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
         /// Called after handling the SubType Changed event.
         /// </summary>
         /// <param name="dbSession"></param>
         /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleSubTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Category Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleCategoryChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Category Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleCategoryChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Category Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleCategoryChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Category Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleCategoryChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Completion Date Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandleExpectedCompletionDateChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Completion Date Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandleExpectedCompletionDateChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Completion Date Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandleExpectedCompletionDateChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Completion Date Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandleExpectedCompletionDateChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before handling the Policy Matching Criteria Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreHandlePolicyMatchingCriteriaChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after handling the Policy Matching Criteria Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostHandlePolicyMatchingCriteriaChanged(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before handling the Policy Matching Criteria Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PreHandlePolicyMatchingCriteriaChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called after handling the Policy Matching Criteria Changed event.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderPolicyFields"></param>
        public abstract void PostHandlePolicyMatchingCriteriaChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields);

        /// <summary>
        /// Called before executing the WorkOrderLifecyclePolicy
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreExecuteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after executing the WorkOrderLifecyclePolicy
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostExecuteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before executing the SkillRoutingPolicy
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreExecuteSkillRoutingPolicy(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after executing the SkillRoutingPolicy
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostExecuteSkillRoutingPolicy(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before refreshing any note fields
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreRefreshWorkOrderNotes(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after refreshing any note fields
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostRefreshWorkOrderNotes(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called before checking for a valid type combination
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PreIsValidTypeCombination(DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Called after checking for a valid type combination
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        public abstract void PostIsValidTypeCombination(DBSession dbSession, WorkOrder workOrder);
        
        #endregion

        #region Notification Service calls
        /// <summary>
        /// Called right before an operation to build a manual notification message from a template
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="note"></param>
        public abstract void PreBuildManualNotificationMessageFromTemplate(DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note);

        /// <summary>
        /// Called right after an operation to build a manual notification message from a template
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        /// <param name="note"></param>
        public abstract void PostBuildManualNotificationMessageFromTemplate(DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note);

        /// <summary>
        /// Called right before an operation to get the notification subject/body template
        /// to use for the specified recipient type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="recipientType"></param>
        public abstract void PreGetManualNotificationTemplate(DBSession session, RecipientType recipientType);

        /// <summary>
        /// Called right after an operation to get the notification subject/body template
        /// to use for the specified recipient type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="recipientType"></param>
        public abstract void PostGetManualNotificationTemplate(DBSession session, RecipientType recipientType);

        /// <summary>
        /// Called right before an operation to send a work order message note notification;
        /// both SendRequestorWorkOrderMessageNoteNotification and SendTechnicianWorkOrderMessageNoteNotification
        /// end up calling this method.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="note"></param>
        public abstract void PreSendWorkOrderMessageNoteNotification(DBSession session, EmailMessageWorkOrderNote note);

        /// <summary>
        /// Called right after an operation to send a work order message note notification;
        /// both SendRequestorWorkOrderMessageNoteNotification and SendTechnicianWorkOrderMessageNoteNotification
        /// end up calling this method.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="note"></param>
        public abstract void PostSendWorkOrderMessageNoteNotification(DBSession session, EmailMessageWorkOrderNote note);

        #endregion

        #region Search Service calls
        /// <summary>
        /// Called right before an operation to search the Help Desk.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PreSearchHelpDesk(DBSession session, string searchTerms);

        /// <summary>
        /// Called right after an operation to search the Help Desk.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PostSearchHelpDesk(DBSession session, string searchTerms);

        /// <summary>
        /// Called right before an operation to get the Help Desk search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PreGetHelpDeskSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Called right after an operation to get the Help Desk search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PostGetHelpDeskSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Called right before an operation to search incidents.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PreSearchIncidents(DBSession session, string searchTerms);

        /// <summary>
        /// Called right after an operation to search incidents.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PostSearchIncidents(DBSession session, string searchTerms);

        /// <summary>
        /// Called right before an operation to get the incident search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PreGetIncidentSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Called right after an operation to get the incident search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PostGetIncidentSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Called right before an operation to search solutions.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PreSearchSolutions(DBSession session, string searchTerms);

        /// <summary>
        /// Called right after an operation to search solutions.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PostSearchSolutions(DBSession session, string searchTerms);

        /// <summary>
        /// Called right before an operation to get the solution search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PreGetSolutionSearchResults(DBSession session, SearchHandler searchHandler);


        /// <summary>
        /// Called right after an operation to get the solution search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PostGetSolutionSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Called right before an operation to get the end-user solution search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PreGetEndUserSolutionSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Called right after an operation to get the end-user solution search results.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PostGetEndUserSolutionSearchResults(DBSession session, SearchHandler searchHandler);
        #endregion

        #region Knowledge Base Service calls

        /// <summary>
        /// Called before deleting a topic.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="topic"></param>
        public abstract void PreDeleteTopicsInBatch(DBSession dbSession, KnowledgeBaseType topic);

        /// <summary>
        /// Called after deleting a topic.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="topic"></param>
        public abstract void PostDeleteTopicsInBatch(DBSession dbSession, KnowledgeBaseType topic);

        /// <summary>
        /// Called before enumerating a topic's children.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="topic"></param>
        /// <param name="topics"></param>
        /// <param name="solutions"></param>
        public abstract void PreEnumerateTopicsChildren(DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions);

        /// <summary>
        /// Called after enumerating a topic's children.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="topic"></param>
        /// <param name="topics"></param>
        /// <param name="solutions"></param>
        public abstract void PostEnumerateTopicsChildren(DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions);

        /// <summary>
        /// Called before setting the solution state for all solutions within a given topic.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="topicId"></param>
        /// <param name="solutionStateType"></param>
        public abstract void PreSetSolutionStateForTopic(DBSession dbSession, int topicId, SolutionStateType solutionStateType);

        /// <summary>
        /// Called after setting the solution state for all solutions within a given topic.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="topicId"></param>
        /// <param name="solutionStateType"></param>
        public abstract void PostSetSolutionStateForTopic(DBSession dbSession, int topicId, SolutionStateType solutionStateType);

        /// <summary>
        /// Called before setting the solution state for a single solution.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="solutionId"></param>
        /// <param name="solutionStateType"></param>
        public abstract void PreSetSolutionState(DBSession dbSession, int solutionId, SolutionStateType solutionStateType);

        /// <summary>
        /// Called after setting the solution state for a single solution.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="solutionId"></param>
        /// <param name="solutionStateType"></param>
        public abstract void PostSetSolutionState(DBSession dbSession, int solutionId, SolutionStateType solutionStateType);
        #endregion       

        #region Mail Manager Service calls

        /// <summary>
        /// Called before sending email from the Town Crier Client when the requestor's
        /// email address is chosen in the Message dialog.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        /// <param name="requestForChange"></param>
        public abstract void PreSendRequestorManualEmail(DBSession dbSession,
            WorkOrder workOrder, RequestForChange requestForChange);

        /// <summary>
        ///  Called after sending email from the Town Crier Client when the requestor's
        /// email address is chosen in the Message dialog.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        /// <param name="requestForChange"></param>
        public abstract void PostSendRequestorManualEmail(DBSession dbSession,
            WorkOrder workOrder, RequestForChange requestForChange);

        /// <summary>
        /// Called before sending email from the Town Crier Client when the assigned technician's
        /// email address is chosen in the Message dialog.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        /// <param name="requestForChange"></param>
        public abstract void PreSendTechnicianManualEmail(DBSession dbSession,
            WorkOrder workOrder, RequestForChange requestForChange);

        /// <summary>
        ///  Called after sending email from the Town Crier Client when the assigned technician's
        /// email address is chosen in the Message dialog.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        /// <param name="requestForChange"></param>
        public abstract void PostSendTechnicianManualEmail(DBSession dbSession,
            WorkOrder workOrder, RequestForChange requestForChange);

        /// <summary>
        /// Called before sending text message from the Town Crier Client when the assigned technician's
        /// text message address is chosen in the Message dialog.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        /// <param name="requestForChange"></param>
        public abstract void PreSendTechnicianManualTextMessage(DBSession dbSession,
            WorkOrder workOrder, RequestForChange requestForChange);

        /// <summary>
        ///  Called after sending text message from the Town Crier Client when the assigned technician's
        /// text message address is chosen in the Message dialog.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrder"></param>
        /// <param name="requestForChange"></param>
        public abstract void PostSendTechnicianManualTextMessage(DBSession dbSession,
            WorkOrder workOrder, RequestForChange requestForChange);        
        #endregion

        #region WorkOrder Attachment Service calls
        /// <summary>
        /// Called right before an operation to add a work order attachment.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        /// <param name="attachmentName"></param>
        /// <param name="fileContent"></param>
        public abstract void PreAddWorkOrderAttachment(DBSession dbSession, int workOrderId,
            string attachmentName, FileContent fileContent);

        /// <summary>
        /// Called right after an operation to add a work order attachment.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        /// <param name="attachmentName"></param>
        /// <param name="fileContent"></param>
        public abstract void PostAddWorkOrderAttachment(DBSession dbSession, int workOrderId,
            string attachmentName, FileContent fileContent);

        /// <summary>
        /// Called right before an operation to get a work order attachment.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        /// <param name="attachmentName"></param>
        public abstract void PreGetWorkOrderAttachment(DBSession dbSession, int workOrderId,
            string attachmentName);

        /// <summary>
        /// Called right after an operation to get a work order attachment.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        /// <param name="attachmentName"></param>
        public abstract void PostGetWorkOrderAttachment(DBSession dbSession, int workOrderId,
            string attachmentName);
        #endregion

        #region Solution Attachment Service calls
        /// <summary>
        /// Called right before an operation to get a solution attachment.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="solutionId"></param>
        /// <param name="attachmentName"></param>
        public abstract void PreGetSolutionAttachment(DBSession dbSession, int solutionId,
            string attachmentName);

        /// <summary>
        /// Called right after an operation to get a solution attachment.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="solutionId"></param>
        /// <param name="attachmentName"></param>
        public abstract void PostGetSolutionAttachment(DBSession dbSession, int solutionId,
            string attachmentName);
        #endregion

        #region Template Service calls
        /// <summary>
        /// Called right before an operation to store attachments associated with an incident template.
        /// </summary>
        /// <param name="incident"></param>
        /// <param name="assignments"></param>
        public abstract void PreStoreAttachmentsFromTemplate(Incident incident, AssignmentCollection assignments);

        /// <summary>
        /// Called right after an operation to store attachments associated with an incident template.
        /// </summary>
        /// <param name="incident"></param>
        /// <param name="assignments"></param>
        public abstract void PostStoreAttachmentsFromTemplate(Incident incident, AssignmentCollection assignments);
        #endregion

        #region Policy Service calls
        /// <summary>
        /// Called before into the 'PersistWorkorderLifecyclePolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderLifecyclePolicy"></param>
        public abstract void PrePersistWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy);

        /// <summary>
        /// Called after into the 'PersistWorkorderLifecyclePolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderLifecyclePolicy"></param>
        public abstract void PostPersistWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy);

        /// <summary>
        /// Called before into the 'DeleteWorkOrderLifecyclePolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderLifecyclePolicy"></param>
        public abstract void PreDeleteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy);

        /// <summary>
        /// Called after into the 'DeleteWorkOrderLifecyclePolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderLifecyclePolicy"></param>
        public abstract void PostDeleteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy);

        /// <summary>
        /// Called before into the 'PersistSkillRoutingPolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="skillRoutingPolicy"></param>
        public abstract void PrePersistSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy);

        /// <summary>
        /// Called after into the 'PersistSkillRoutingPolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="skillRoutingPolicy"></param>
        public abstract void PostPersistSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy);

        /// <summary>
        /// Called before into the 'DeleteSkillRoutingPolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="skillRoutingPolicy"></param>
        public abstract void PreDeleteSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy);

        /// <summary>
        /// Called after into the 'DeleteSkillRoutingPolicy' method on the related service object.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="skillRoutingPolicy"></param>
        public abstract void PostDeleteSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy);

        /// <summary>
        /// Called before into the 'TryGetSkillRoutingTechnician' method
        /// This method will attempt to find a matching skill routing policy for the given values and return it's technician.
        /// </summary>
        /// <param name="requestor"></param>
        /// <param name="department"></param>
        /// <param name="location"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <param name="category"></param>
        /// <param name="priority"></param>
        public abstract void PreTryGetSkillRoutingTechnician(DBSession dbSession, string requestor, 
            string department, string location, string type, string subType, string category, 
            string priority, out string skillRoutingTechnician);

        /// <summary>
        /// Called after into the 'TryGetSkillRoutingTechnician' method
        /// This method will attempt to find a matching skill routing policy for the given values and return it's technician.
        /// </summary>
        /// <param name="requestor"></param>
        /// <param name="department"></param>
        /// <param name="location"></param>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        /// <param name="category"></param>
        /// <param name="priority"></param>
        public abstract void PostTryGetSkillRoutingTechnician(DBSession dbSession, string requestor, 
            string department, string location, string type, string subType, string category, 
            string priority, out string skillRoutingTechnician);

        /// <summary>
        /// Called before into the 'ShouldApplySkillRoutingPolicy' method
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="requestor"></param>
        /// <param name="department"></param>
        /// <param name="location"></param>
        /// <param name="type"></param>
        /// <param name="priority"></param>
        /// <param name="assignedTechnician"></param>
        /// <param name="isWorkOrderNewAndUnsaved"></param>
        /// <param name="hasSkillRoutingExecuted"></param>
        public abstract void PreShouldApplySkillRoutingPolicy(DBSession dbSession, string requestor, 
            string department, string location, string type, string subType, string category, string priority, 
            bool isWorkOrderNewAndUnsaved, bool hasSkillRoutingExecuted, string lastSkillRoutingTechnician, 
            string assignedTechnician, out string newSkillRoutingTechnician);

        /// <summary>
        /// Called after into the 'ShouldApplySkillRoutingPolicy' method
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="requestor"></param>
        /// <param name="department"></param>
        /// <param name="location"></param>
        /// <param name="type"></param>
        /// <param name="priority"></param>
        /// <param name="assignedTechnician"></param>
        /// <param name="isWorkOrderNewAndUnsaved"></param>
        /// <param name="hasSkillRoutingExecuted"></param>
        public abstract void PostShouldApplySkillRoutingPolicy(DBSession dbSession, string requestor, 
            string department, string location, string type, string subType, string category, string priority,
            bool isWorkOrderNewAndUnsaved, bool hasSkillRoutingExecuted, string lastSkillRoutingTechnician, 
            string assignedTechnician, out string newSkillRoutingTechnician);
        #endregion

        #region Rates Service calls
        /// <summary>
        /// Called right before an operation to get a technician rate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="technicianInfo"></param>
        public abstract void PreGetTechnicianRate(DBSession session, TechnicianInfo technicianInfo);

        /// <summary>
        /// Called right after an operation to get a technician rate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="technicianInfo"></param>
        public abstract void PostGetTechnicianRate(DBSession session, TechnicianInfo technicianInfo);
        #endregion
        #region Rules Engine Service calls
        /// <summary>
        /// Called right before an operation to check whether a rules policy
        /// contains criteria that represents a duplicate of any other existing rules policy criteria.
        /// </summary>
        /// <param name="policy"></param>
        public abstract void PreIsDuplicatePolicyCriteria(DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy);

        /// <summary>
        /// Called right after an operation to check whether a rules policy
        /// contains criteria that represents a duplicate of any other existing rules policy criteria.
        /// </summary>
        /// <param name="policy"></param>
        public abstract void PostIsDuplicatePolicyCriteria(DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy);

        /// <summary>
        /// Called right before an operation to check whether a rules policy
        /// contains name value that represents a duplicate of any other existing rules policy name.
        /// </summary>
        /// <param name="policy"></param>
        public abstract void PreIsDuplicatePolicyName(DBSession dbSession, RulesPolicy policy);

        /// <summary>
        /// Called right after an operation to check whether a rules policy
        /// contains name value that represents a duplicate of any other existing rules policy name.
        /// </summary>
        /// <param name="policy"></param>
        public abstract void PostIsDuplicatePolicyName(DBSession dbSession, RulesPolicy policy);
        #endregion

        #region Remote Web Service calls

        /// <summary>
        /// Called right before an operation to search the knowledge base for solutions matching the given search terms.  
        /// </summary>
        /// <param name="searchTerms"></param>
        /// <param name="isTechnician"></param>
        public abstract void PreSearchKnowledgeBase(string searchTerms, bool isTechnician);

        /// <summary>
        /// Called right after an operation to search the knowledge base for solutions matching the given search terms.
        /// </summary>
        /// <param name="searchTerms"></param>
        /// <param name="isTechnician"></param>
        public abstract void PostSearchKnowledgeBase(string searchTerms, bool isTechnician);

        /// <summary>
        /// Called right before an operation to get the results from a search of the knowledge base.
        /// </summary>
        /// <param name="searchHandler"></param>
        public abstract void PreGetKnowledgeBaseSearchResults(KnowledgeBaseSearchHandler searchHandler);

        /// <summary>
        /// Called right after an operation to get the results from a search of the knowledge base.
        /// </summary>
        /// <param name="searchHandler"></param>
        public abstract void PostGetKnowledgeBaseSearchResults(KnowledgeBaseSearchHandler searchHandler);

        #endregion

        #region Remote Email Request Policy Web Service calls
        /// <summary>
        /// Called right before an operation to check if there is a matching email request policy for the given message.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="message"></param>
        /// <param name="matchingEmailRequestPolicy"></param>
        public abstract void PreTryGetPolicy(DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy);

        /// <summary>
        /// Called after an operation to check if there is a matching email request policy for the given message.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="message"></param>
        /// <param name="matchingEmailRequestPolicy"></param>
        public abstract void PostTryGetPolicy(DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy);

        /// <summary>
        /// Called right before an operation to execute an email request policy using the given message.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="message"></param>
        public abstract void PreExecuteEmailRequestPolicy(DBSession session, Message message);

        /// <summary>
        /// Called right after an operation to execute an email request policy using the given message.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="message"></param>
        public abstract void PostExecuteEmailRequestPolicy(DBSession session, Message message);

        /// <summary>
        /// Called right before a method call to build the localized email summary to be appended to emails that will be sent to the requestor.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="message"></param>
        public abstract void PreBuildLocalizedEmailSummary(DBSession session, Message message);

        /// <summary>
        /// Called right after a method call to build the localized email summary to be appended to emails that will be sent to the requestor.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="message"></param>
        public abstract void PostBuildLocalizedEmailSummary(DBSession session, Message message);

        /// <summary>
        /// Called right before a method call to check for email request messages.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreCheckEmailRequestMessages(DBSession session);

        /// <summary>
        /// Called right after a method call to check for email request messages.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostCheckEmailRequestMessages(DBSession session);
        #endregion

        #region Email Request Policy Service calls
        /// <summary>
        /// Called before into the 'PersistEmailRequestPolicy' method on the related service object.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="emailRequestPolicy"></param>
        public abstract void PrePersistEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy);

        /// <summary>
        /// Called after into the 'PersistEmailRequestPolicy' method on the related service object.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="emailRequestPolicy"></param>
        public abstract void PostPersistEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy);

        /// <summary>
        /// Called before into the 'DeleteEmailRequestPolicy' method on the related service object.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="emailRequestPolicy"></param>
        public abstract void PreDeleteEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy);

        /// <summary>
        /// Called after into the 'DeleteEmailRequestPolicy' method on the related service object.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="emailRequestPolicy"></param>
        public abstract void PostDeleteEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy);
        #endregion

        #region Schedule Mailbox Service calls
        /// <summary>
        /// Called before stopping the mail monitor and waiting for any active thread to complete first.
        /// </summary>
        public abstract void PreStopAndWaitForMailMonitorToCompleteIfRunning();

        /// <summary>
        /// Called after stopping the mail monitor and waiting for any active thread to complete first.
        /// </summary>
        public abstract void PostStopAndWaitForMailMonitorToCompleteIfRunning();
        #endregion

        #region SqlFunctions Service calls
        /// <summary>
        /// Called right before an operation to add time to a DateTime.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="dateTime"></param>
        /// <param name="days"></param>
        /// <param name="hours"></param>
        /// <param name="minutes"></param>
        /// <param name="shouldObeyOperatingSchedule"></param>
        public abstract void PreAddTimeToDateTime(DBSession dbSession, DateTime dateTime,
            int days, int hours, int minutes, bool shouldObeyOperatingSchedule);

        /// <summary>
        /// Called right after an operation to add time to a DateTime.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="dateTime"></param>
        /// <param name="days"></param>
        /// <param name="hours"></param>
        /// <param name="minutes"></param>
        /// <param name="shouldObeyOperatingSchedule"></param>
        public abstract void PostAddTimeToDateTime(DBSession dbSession, DateTime dateTime,
            int days, int hours, int minutes, bool shouldObeyOperatingSchedule);
        
        #endregion

        #region ParentWorkOrderTypeInfo methods

        /// <summary>
        /// Called right before an operation to get all parent work order type infos.
        /// </summary>
        /// <param name="dbSession"></param>
        public abstract void PreGetAllParentWorkOrderTypeInfos(DBSession dbSession);

        /// <summary>
        /// Called right after an operation to get all parent work order type infos.
        /// </summary>
        /// <param name="dbSession"></param>
        public abstract void PostGetAllParentWorkOrderTypeInfos(DBSession dbSession);

        #endregion

        #region WorkOrderSubTypeInfo methods

        /// <summary>
        /// Called right before an operation to get all work order sub type infos.
        /// </summary>
        /// <param name="dbSession"></param>
        public abstract void PreGetAllWorkOrderSubTypeInfos(DBSession dbSession);

        /// <summary>
        /// Called right after an operation to get all work order sub type infos.
        /// </summary>
        /// <param name="dbSession"></param>
        public abstract void PostGetAllWorkOrderSubTypeInfos(DBSession dbSession);

        #endregion

        #region WorkOrderCategoryInfo methods

        /// <summary>
        /// Called right before an operation to get all work order category infos.
        /// </summary>
        /// <param name="dbSession"></param>
        public abstract void PreGetAllWorkOrderCategoryInfos(DBSession dbSession);

        /// <summary>
        /// Called right after an operation to get all work order category infos.
        /// </summary>
        /// <param name="dbSession"></param>
        public abstract void PostGetAllWorkOrderCategoryInfos(DBSession dbSession);

        #endregion

        #region IdCollection methods

        /// <summary>
        /// Called right before an operation to get parent incidents.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIds"></param>
        public abstract void PreGetParentIncidents(DBSession session, IdCollection workOrderIds);

        /// <summary>
        /// Called right after an operation to get parent incidents.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderIds"></param>
        public abstract void PostGetParentIncidents(DBSession session, IdCollection workOrderIds);

        #endregion

        #region ServiceLevelAgreement methods

        /// <summary>
        /// Called before deleting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="serviceLevelAgreement"></param>
        public abstract void PreDeleteServiceLevelAgreement(DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement);

        /// <summary>
        /// Called after deleting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="serviceLevelAgreement"></param>
        public abstract void PostDeleteServiceLevelAgreement(DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement);

        #endregion

        #region SystemHealth Service calls

        /// <summary>
        /// Called before sending an email and/or a pager message indicating a change in health item status.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="healthItem"></param>
        /// <param name="oldStatusType"></param>
        public abstract void PreHandleHealthItemStatusChanged(DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType);

        /// <summary>
        /// Called after sending an email and/or a pager message indicating a change in health item status.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="healthItem"></param>
        /// <param name="oldStatusType"></param>
        public abstract void PostHandleHealthItemStatusChanged(DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType);

        #endregion

        #region WorkOrder methods

        /// <summary>
        /// Called right before an operation to find the work order description.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        public abstract void PreFindWorkOrderDescription(DBSession dbSession, int workOrderId);

        /// <summary>
        /// Called right after an operation to find the work order description.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        public abstract void PostFindWorkOrderDescription(DBSession dbSession, int workOrderId);

        /// <summary>
        /// Called right before an operation to find the last work order note.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        public abstract void PreFindLastWorkOrderNote(DBSession dbSession, int workOrderId);

        /// <summary>
        /// Called right after an operation to find the last work order note.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        public abstract void PostFindLastWorkOrderNote(DBSession dbSession, int workOrderId);

        /// <summary>
        /// Called before verifying that a work order can be opened.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        /// <param name="failureReason"></param>
        public abstract void PreVerifyOpenWorkOrderAction(DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason);

        /// <summary>
        /// Called after verifying that a work order can be opened.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        /// <param name="failureReason"></param>
        public abstract void PostVerifyOpenWorkOrderAction(DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason);

        #endregion

        #region Preview window methods
        /// <summary>
        /// Called before getting a work order preview string.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        public abstract void PreGetWorkOrderPreview(DBSession dbSession, int workOrderId);

        /// <summary>
        /// Called after getting a work order preview string.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="workOrderId"></param>
        public abstract void PostGetWorkOrderPreview(DBSession dbSession, int workOrderId);

        /// <summary>
        /// Called before getting a solution preview string.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="solutionId"></param>
        public abstract void PreGetSolutionPreview(DBSession dbSession, int solutionId);

        /// <summary>
        /// Called after getting a solution preview string.
        /// </summary>
        /// <param name="dbSession"></param>
        /// <param name="solutionId"></param>
        public abstract void PostGetSolutionPreview(DBSession dbSession, int solutionId);
        #endregion

        #region KnowledgeBase methods

        /// <summary>
        /// Called right before an operation to search the knowledge base for solutions matching the given search terms.  
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PreSearchKnowledgeBase2(DBSession session, string searchTerms);

        /// <summary>
        /// Called right after an operation to search the knowledge base for solutions matching the given search terms.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchTerms"></param>
        public abstract void PostSearchKnowledgeBase2(DBSession session, string searchTerms);

        /// <summary>
        /// Called right before an operation to get the results from a search of the knowledge base.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PreGetKnowledgeBaseSearchResults2(DBSession session, KnowledgeBaseSearchHandler searchHandler);

        /// <summary>
        /// Called right after an operation to get the results from a search of the knowledge base.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="searchHandler"></param>
        public abstract void PostGetKnowledgeBaseSearchResults2(DBSession session, KnowledgeBaseSearchHandler searchHandler);

        #endregion

        #region Work Order methods

        /// <summary>
        /// Called before getting a work order's event policy and SLA names.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PreGetEventPolicyAndSlaName(DBSession session, WorkOrder workOrder);

        /// <summary>
        /// Called after getting a work order's event policy and SLA names.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrder"></param>
        public abstract void PostGetEventPolicyAndSlaName(DBSession session, WorkOrder workOrder);
        #endregion

        #region Incident methods

        /// <summary>
        /// Called before deleting an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteIncident(DBSession session, Incident o);

        /// <summary>
        /// Called after deleting an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteIncident(DBSession session, Incident o);

        /// <summary>
        /// Called before getting an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetIncident(DBSession session, object id);

        /// <summary>
        /// Called after getting an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetIncident(DBSession session, object id);

        /// <summary>
        /// Called before getting an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PreGetIncident(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called after getting an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PostGetIncident(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called before locking an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockIncident(DBSession session, Incident lockableObject);

        /// <summary>
        /// Called after locking an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockIncident(DBSession session, Incident lockableObject);

        /// <summary>
        /// Called before unlocking an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockIncident(DBSession session, Incident lockableObject);

        /// <summary>
        /// Called after unlocking an Incident.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockIncident(DBSession session, Incident lockableObject);

        /// <summary>
        /// Called before converting an incident info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, IncidentInfo info);

        /// <summary>
        /// Called after converting an incident info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, IncidentInfo info);

        /// <summary>
        /// Called before getting the assignments count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PreGetAssignmentsCount(DBSession session, int incidentId);

        /// <summary>
        /// Called after getting the assignments count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PostGetAssignmentsCount(DBSession session, int incidentId);

        /// <summary>
        /// Called before getting the open assignments count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PreGetOpenAssignmentsCount(DBSession session, int incidentId);

        /// <summary>
        /// Called after getting the open assignments count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PostGetOpenAssignmentsCount(DBSession session, int incidentId);

        /// <summary>
        /// Called before finding open assignments.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PreFindOpenAssignments(DBSession session, int incidentId);

        /// <summary>
        /// Called after finding open assignments.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PostFindOpenAssignments(DBSession session, int incidentId);

        /// <summary>
        /// Called before finding assignments as assignment summaries.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parentId"></param>
        public abstract void PreFindAssignmentSummaries(DBSession session, int parentId);

        /// <summary>
        /// Called after finding assignments as assignment summaries.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parentId"></param>
        public abstract void PostFindAssignmentSummaries(DBSession session, int parentId);

        #endregion

        #region Assignment methods

        /// <summary>
        /// Called before deleting an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteAssignment(DBSession session, Assignment o);

        /// <summary>
        /// Called after deleting an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteAssignment(DBSession session, Assignment o);

        /// <summary>
        /// Called before getting an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetAssignment(DBSession session, object id);

        /// <summary>
        /// Called after getting an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetAssignment(DBSession session, object id);

        /// <summary>
        /// Called before getting an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PreGetAssignment(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called after getting an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PostGetAssignment(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called before locking an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockAssignment(DBSession session, Assignment lockableObject);

        /// <summary>
        /// Called after locking an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockAssignment(DBSession session, Assignment lockableObject);

        /// <summary>
        /// Called before getting an AssignmentInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetAssignmentInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting an AssignmentInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetAssignmentInfo(DBSession session, object id);

        /// <summary>
        /// Called before unlocking an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockAssignment(DBSession session, Assignment lockableObject);

        /// <summary>
        /// Called after unlocking an Assignment.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockAssignment(DBSession session, Assignment lockableObject);

        /// <summary>
        /// Called before converting an assignment info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, AssignmentInfo info);

        /// <summary>
        /// Called after converting an assignment info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, AssignmentInfo info);

        /// <summary>
        /// Called before finding all Assignments.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PreFindAllAssignments(DBSession session, int incidentId);

        /// <summary>
        /// Called after finding all Assignments.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PostFindAllAssignments(DBSession session, int incidentId);

        /// <summary>
        /// Called before finding AssignmentInfos.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PreFindAllAssignmentInfos(DBSession session, int incidentId);

        /// <summary>
        /// Called after finding AssignmentInfos.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentId"></param>
        public abstract void PostFindAllAssignmentInfos(DBSession session, int incidentId);

        #endregion

        #region Incident Template methods

        /// <summary>
        /// Called before creating an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateIncidentTemplate(DBSession session, IncidentTemplate o);

        /// <summary>
        /// Called after creating an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateIncidentTemplate(DBSession session, IncidentTemplate o);

        /// <summary>
        /// Called before persisting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistIncidentTemplate(DBSession session, IncidentTemplate o);

        /// <summary>
        /// Called after persisting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistIncidentTemplate(DBSession session, IncidentTemplate o);

        /// <summary>
        /// Called before deleting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteIncidentTemplate(DBSession session, IncidentTemplate o);

        /// <summary>
        /// Called after deleting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteIncidentTemplate(DBSession session, IncidentTemplate o);

        /// <summary>
        /// Called before getting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetIncidentTemplate(DBSession session, object id);

        /// <summary>
        /// Called after getting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetIncidentTemplate(DBSession session, object id);

        /// <summary>
        /// Called before getting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PreGetIncidentTemplate(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called after getting an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PostGetIncidentTemplate(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called before getting an IncidentTemplateInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetIncidentTemplateInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting an IncidentTemplateInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetIncidentTemplateInfo(DBSession session, object id);

        /// <summary>
        /// Called before locking an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockIncidentTemplate(DBSession session, IncidentTemplate lockableObject);

        /// <summary>
        /// Called after locking an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockIncidentTemplate(DBSession session, IncidentTemplate lockableObject);

        /// <summary>
        /// Called before unlocking an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockIncidentTemplate(DBSession session, IncidentTemplate lockableObject);

        /// <summary>
        /// Called after unlocking an IncidentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockIncidentTemplate(DBSession session, IncidentTemplate lockableObject);

        /// <summary>
        /// Called before converting an IncidentTemplate to an IncidentTemplateInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvertTemplate(DBSession session, IncidentTemplateInfo info);

        /// <summary>
        /// Called after converting an IncidentTemplate to an IncidentTemplateInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvertTemplate(DBSession session, IncidentTemplateInfo info);

        /// <summary>
        /// Called before getting all IncidentTemplates.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllIncidentTemplates(DBSession session);

        /// <summary>
        /// Called after getting all IncidentTemplates.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllIncidentTemplates(DBSession session);

         /// <summary>
        /// Called before getting all IncidentTemplateInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllIncidentTemplateInfos(DBSession session);

        /// <summary>
        /// Called after getting all IncidentTemplateInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllIncidentTemplateInfos(DBSession session);

        #endregion

        #region Assignment Template methods

        /// <summary>
        /// Called before creating an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateAssignmentTemplate(DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Called after creating an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateAssignmentTemplate(DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Called before persisting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistAssignmentTemplate(DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Called after persisting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistAssignmentTemplate(DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Called before deleting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteAssignmentTemplate(DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Called after deleting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteAssignmentTemplate(DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Called before getting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetAssignmentTemplate(DBSession session, object id);

        /// <summary>
        /// Called after getting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetAssignmentTemplate(DBSession session, object id);

        /// <summary>
        /// Called before getting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PreGetAssignmentTemplate(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called after getting an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PostGetAssignmentTemplate(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called before locking an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject);

        /// <summary>
        /// Called after locking an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject);

        /// <summary>
        /// Called before unlocking an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject);

        /// <summary>
        /// Called after unlocking an AssignmentTemplate.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject);

        /// <summary>
        /// Called before converting an AssignmentTemplate to an AssignmentTemplateInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvertTemplate(DBSession session, AssignmentTemplateInfo info);

        /// <summary>
        /// Called after converting an AssignmentTemplate to an AssignmentTemplateInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvertTemplate(DBSession session, AssignmentTemplateInfo info);

        /// <summary>
        /// Called before getting all AssignmentTemplates.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllAssignmentTemplates(DBSession session);

        /// <summary>
        /// Called after getting all AssignmentTemplates.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllAssignmentTemplates(DBSession session);

        /// <summary>
        /// Called before getting all AssignmentTemplateInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllAssignmentTemplateInfos(DBSession session);

        /// <summary>
        /// Called after getting all AssignmentTemplateInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllAssignmentTemplateInfos(DBSession session);

        /// <summary>
        /// Called before finding AssignmentTemplates.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentTemplateId"></param>
        public abstract void PreFindAllAssignmentTemplates(DBSession session, int incidentTemplateId);

        /// <summary>
        /// Called after finding AssignmentTemplates.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentTemplateId"></param>
        public abstract void PostFindAllAssignmentTemplates(DBSession session, int incidentTemplateId);

        /// <summary>
        /// Called before getting the assignment template count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentTemplateId"></param>
        public abstract void PreGetAssignmentTemplateCount(DBSession session, int incidentTemplateId);

        /// <summary>
        /// Called after getting the assignment template count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentTemplateId"></param>
        public abstract void PostGetAssignmentTemplateCount(DBSession session, int incidentTemplateId);

        /// <summary>
        /// Called before getting the open assignment template count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentTemplateId"></param>
        public abstract void PreGetOpenAssignmentTemplateCount(DBSession session, int incidentTemplateId);

        /// <summary>
        /// Called after getting the open assignment template count.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="incidentTemplateId"></param>
        public abstract void PostGetOpenAssignmentTemplateCount(DBSession session, int incidentTemplateId);

        #endregion

        #region WorkOrder methods

        /// <summary>
        /// Called before getting a WorkOrderInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderInfo(DBSession session, object id);

        /// <summary>
        /// Called before getting WorkOrderInfos.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreGetWorkOrderInfos(DBSession session, IdCollection ids);

        /// <summary>
        /// Called after getting WorkOrderInfos.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostGetWorkOrderInfos(DBSession session, IdCollection ids);

        /// <summary>
        /// Called before converting a work order info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, WorkOrderInfo info);

        /// <summary>
        /// Called after converting a work order info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, WorkOrderInfo info);

        /// <summary>
        /// Called before locking a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockWorkOrder(DBSession session, WorkOrder lockableObject);

        /// <summary>
        /// Called after locking a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockWorkOrder(DBSession session, WorkOrder lockableObject);

        /// <summary>
        /// Called before unlocking a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockWorkOrder(DBSession session, WorkOrder lockableObject);

        /// <summary>
        /// Called after unlocking a WorkOrder.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockWorkOrder(DBSession session, WorkOrder lockableObject);
        #endregion

        #region AssignmentCollection methods

        /// <summary>
        /// Called before getting assignments for a list of incidents.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreGetAssignmentsForIncidentList(DBSession session, IdCollection ids);

        /// <summary>
        /// Called after getting assignments for a list of incidents.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostGetAssignmentsForIncidentList(DBSession session, IdCollection ids);

        /// <summary>
        /// Called before getting assignments for a list of incident templates.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreGetAssignmentsForTemplateList(DBSession session, IdCollection ids);

        /// <summary>
        /// Called after getting assignments for a list of incident templates.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostGetAssignmentsForTemplateList(DBSession session, IdCollection ids);

        #endregion

        #region WorkOrderCollection methods

        /// <summary>
        /// Called before unlocking an IdCollection of work order ids.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreBatchUnlockWorkOrders(DBSession session, IdCollection ids);

        /// <summary>
        /// Called after unlocking an IdCollection of work order ids.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostBatchUnlockWorkOrders(DBSession session, IdCollection ids);

        /// <summary>
        /// Called before locking an IdCollection of work order ids.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreBatchLockWorkOrders(DBSession session, IdCollection ids);

        /// <summary>
        /// Called after locking an IdCollection of work order ids.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostBatchLockWorkOrders(DBSession session, IdCollection ids);

        #endregion

        #region WorkOrderPermission methods

        /// <summary>
        /// Called before getting a WorkOrderPermission.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderPermission(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderPermission.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderPermission(DBSession session, object id);

        /// <summary>
        /// Called before getting WorkOrderPermissions.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreGetWorkOrderPermissions(DBSession session, IdCollection ids);
        
        /// <summary>
        /// Called after getting WorkOrderPermissions.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostGetWorkOrderPermissions(DBSession session, IdCollection ids);

        #endregion

        #region WorkOrderStatus methods

        /// <summary>
        /// Called before getting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderStatus(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderStatus(DBSession session, object id);

        /// <summary>
        /// Called before getting the closed work order status.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetClosedWorkOrderStatus(DBSession session);

        /// <summary>
        /// Called after getting the closed work order status.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetClosedWorkOrderStatus(DBSession session);

        /// <summary>
        /// Called before getting the open work order status.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetOpenWorkOrderStatus(DBSession session);

        /// <summary>
        /// Called after getting the open work order status.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetOpenWorkOrderStatus(DBSession session);

        #endregion

        #region WorkOrderType methods

        /// <summary>
        /// Called before creating a work order Type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateWorkOrderType(DBSession session, WorkOrderType o);

        /// <summary>
        /// Called after creating a work order Type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateWorkOrderType(DBSession session, WorkOrderType o);

        /// <summary>
        /// Called before getting all work order Types.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderTypes(DBSession session);

        /// <summary>
        /// Called after getting all work order Types.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderTypes(DBSession session);

        /// <summary>
        ///  Called before getting all work order type infos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderTypeInfos(DBSession session);

        /// <summary>
        ///  Called after getting all work order type infos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderTypeInfos(DBSession session);

        /// <summary>
        /// Called before persisting a work order type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistWorkOrderType(DBSession session, WorkOrderType o);

        /// <summary>
        /// Called after persisting a work order type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistWorkOrderType(DBSession session, WorkOrderType o);

        /// <summary>
        /// Called before converting a work order type info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, WorkOrderTypeInfo info);

        /// <summary>
        /// Called after converting a work order type info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, WorkOrderTypeInfo info);

        /// <summary>
        /// Called before getting a WorkOrderTypeInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderTypeInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderTypeInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderTypeInfo(DBSession session, object id);

        /// <summary>
        /// Called before getting all WorkOrderTypes.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllTypes(DBSession session);

        /// <summary>
        /// Called after getting all WorkOrderTypes.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllTypes(DBSession session);

        /// <summary>
        /// Called before finding WorkOrderTypes.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        public abstract void PreFindWorkOrderTypesByNameAndParent(DBSession session, string name, object parent);

        /// <summary>
        /// Called after finding WorkOrderTypes.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        public abstract void PostFindWorkOrderTypesByNameAndParent(DBSession session, string name, object parent);

        /// <summary>
        /// Called before finding WorkOrderTypes.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PreFindWorkOrderTypesByNameAndNullParent(DBSession session, string name);

        /// <summary>
        /// Called after finding WorkOrderTypes.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PostFindWorkOrderTypesByNameAndNullParent(DBSession session, string name);

        /// <summary>
        /// Called before getting a work order type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PreGetWorkOrderType(DBSession session, string name);

        /// <summary>
        /// Called after getting a work order type.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PostGetWorkOrderType(DBSession session, string name);

        #endregion

        #region Solution methods

        /// <summary>
        /// Called before creating a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateSolution(DBSession session, Solution o);

        /// <summary>
        /// Called after creating a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateSolution(DBSession session, Solution o);

        /// <summary>
        /// Called before persisting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistSolution(DBSession session, Solution o);

        /// <summary>
        /// Called after persisting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistSolution(DBSession session, Solution o);

        /// <summary>
        /// Called before getting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetSolution(DBSession session, object id);

        /// <summary>
        /// Called after getting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetSolution(DBSession session, object id);

        /// <summary>
        /// Called before getting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PreGetSolution(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called after getting a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PostGetSolution(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called before getting a SolutionInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetSolutionInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a SolutionInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetSolutionInfo(DBSession session, object id);
        /// <summary>
        /// Called before converting a solution info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, SolutionInfo info);

        /// <summary>
        /// Called after converting a solution info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, SolutionInfo info);

        /// <summary>
        /// Called before getting all solution infos.
        /// </summary>
        /// <param name="session"></param>
       public abstract void PreGetAllSolutionInfos(DBSession session);
        /// <summary>
        /// Called after getting all solution infos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllSolutionInfos(DBSession session);

        /// <summary>
        /// Called before getting all solutions.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllSolutions(DBSession session);

        /// <summary>
        /// Called after getting all solutions.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllSolutions(DBSession session);

        /// <summary>
        /// Called before locking a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockSolution(DBSession session, Solution lockableObject);

        /// <summary>
        /// Called after locking a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockSolution(DBSession session, Solution lockableObject);

        /// <summary>
        /// Called before unlocking a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockSolution(DBSession session, Solution lockableObject);

        /// <summary>
        /// Called after unlocking a solution.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockSolution(DBSession session, Solution lockableObject);

        #endregion

        #region ServiceLevelAgreement methods

        /// <summary>
        /// Called before creating a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateServiceLevelAgreement(DBSession session, ServiceLevelAgreement o);

        /// <summary>
        /// Called after creating a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateServiceLevelAgreement(DBSession session, ServiceLevelAgreement o);

        /// <summary>
        /// Called before persisting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistServiceLevelAgreement(DBSession session, ServiceLevelAgreement o);

        /// <summary>
        /// Called after persisting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistServiceLevelAgreement(DBSession session, ServiceLevelAgreement o);

        /// <summary>
        /// Called before getting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetServiceLevelAgreement(DBSession session, object id);

        /// <summary>
        /// Called after getting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetServiceLevelAgreement(DBSession session, object id);

        /// <summary>
        /// Called before converting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, ServiceLevelAgreementInfo info);

        /// <summary>
        /// Called after converting a ServiceLevelAgreement.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, ServiceLevelAgreementInfo info);

        /// <summary>
        /// Called before getting all ServiceLevelAgreements.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllServiceLevelAgreements(DBSession session);

        /// <summary>
        /// Called after getting all ServiceLevelAgreements.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllServiceLevelAgreements(DBSession session);

        /// <summary>
        /// Called before getting all ServiceLevelAgreementInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllServiceLevelAgreementInfos(DBSession session);

        /// <summary>
        /// Called after getting all ServiceLevelAgreementInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllServiceLevelAgreementInfos(DBSession session);

        /// <summary>
        /// Called before getting a ServiceLevelAgreementInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetServiceLevelAgreementInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a ServiceLevelAgreementInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetServiceLevelAgreementInfo(DBSession session, object id);

        /// <summary>
        /// Called before finding a SLA by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="slaName"></param>
        public abstract void PreFindSlaByName(DBSession session, string slaName);

        /// <summary>
        /// Called after finding a SLA by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="slaName"></param>
        public abstract void PostFindSlaByName(DBSession session, string slaName);

        #endregion

        #region KnowledgeBaseType methods

        /// <summary>
        /// Called before creating a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateKnowledgeBaseType(DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Called after creating a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateKnowledgeBaseType(DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Called before persisting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistKnowledgeBaseType(DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Called after persisting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistKnowledgeBaseType(DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Called before deleting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteKnowledgeBaseType(DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Called after deleting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteKnowledgeBaseType(DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Called before getting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetKnowledgeBaseType(DBSession session, object id);

        /// <summary>
        /// Called after getting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetKnowledgeBaseType(DBSession session, object id);

        /// <summary>
        /// Called before getting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PreGetKnowledgeBaseType(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called after getting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        /// <param name="obtainLock"></param>
        public abstract void PostGetKnowledgeBaseType(DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Called before converting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, KnowledgeBaseTypeInfo info);

        /// <summary>
        /// Called after converting a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, KnowledgeBaseTypeInfo info);

        /// <summary>
        /// Called before getting all KnowledgeBaseTypes.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllKnowledgeBaseTypes(DBSession session);

        /// <summary>
        /// Called after getting all KnowledgeBaseTypes.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllKnowledgeBaseTypes(DBSession session);

        /// <summary>
        /// Called before locking a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreLockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject);

        /// <summary>
        /// Called after locking a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostLockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject);

        /// <summary>
        /// Called before unlocking a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PreUnlockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject);

        /// <summary>
        /// Called after unlocking a KnowledgeBaseType.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="lockableObject"></param>
        public abstract void PostUnlockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject);

        #endregion
                
        #region WorkOrderStatus methods

        /// <summary>
        /// Called before creating a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateWorkOrderStatus(DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Called after creating a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateWorkOrderStatus(DBSession session, WorkOrderStatus o);
        
        /// <summary>
        /// Called before getting all WorkOrderStatuses.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderStatuses(DBSession session);

        /// <summary>
        /// Called after getting all WorkOrderStatuses.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderStatuses(DBSession session);

        /// <summary>
        /// Called before getting all WorkOrderStatusInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderStatusInfos(DBSession session);

        /// <summary>
        /// Called after getting all WorkOrderStatusInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderStatusInfos(DBSession session);

        /// <summary>
        /// Called before getting all WorkOrderStatusParents.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderStatusParents(DBSession session);

        /// <summary>
        /// Called after getting all WorkOrderStatusParents.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderStatusParents(DBSession session);

        /// <summary>
        /// Called before persisting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistWorkOrderStatus(DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Called after persisting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistWorkOrderStatus(DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Called before deleting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteWorkOrderStatus(DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Called after deleting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteWorkOrderStatus(DBSession session, WorkOrderStatus o);
        /// <summary>
        /// Called before converting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, WorkOrderStatusInfo info);

        /// <summary>
        /// Called after converting a WorkOrderStatus.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, WorkOrderStatusInfo info);

        /// <summary>
        /// Called before getting a WorkOrderStatusInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderStatusInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderStatusInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderStatusInfo(DBSession session, object id);

        /// <summary>
        /// Called before finding a WorkOrderStatus by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PreFindWorkOrderStatusByName(DBSession session, string name);

        /// <summary>
        /// Called after finding a WorkOrderStatus by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PostFindWorkOrderStatusByName(DBSession session, string name);
        #endregion   
     
        #region WorkOrderLifecycleState methods

        /// <summary>
        /// Called before creating/updating a WorkOrderLifecycleState.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistWorkOrderLifecycleState(DBSession session, WorkOrderLifecycleState o);

        /// <summary>
        /// Called after creating/updating a WorkOrderLifecycleState.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistWorkOrderLifecycleState(DBSession session, WorkOrderLifecycleState o);

        /// <summary>
        /// Called before getting a WorkOrderLifecycleState.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderLifecycleState(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderLifecycleState.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderLifecycleState(DBSession session, object id);

        #endregion WorkOrderLifecycleState methods

        #region WorkOrderLifecyclePolicy methods

        /// <summary>
        /// Called before getting a WorkOrderLifecyclePolicy.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderLifecyclePolicy(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderLifecyclePolicy.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderLifecyclePolicy(DBSession session, object id);

        /// <summary>
        /// Called before getting all WorkOrderLifecyclePolicies.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderLifecyclePolicies(DBSession session);

        /// <summary>
        /// Called after getting all WorkOrderLifecyclePolicies.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderLifecyclePolicies(DBSession session);

        #endregion

        #region SkillRoutingPolicy methods

        /// <summary>
        /// Called before getting a SkillRoutingPolicy.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetSkillRoutingPolicy(DBSession session, object id);

        /// <summary>
        /// Called after getting a SkillRoutingPolicy.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetSkillRoutingPolicy(DBSession session, object id);

        #endregion

        #region WorkOrderAutoLogEntry methods

        /// <summary>
        /// Called before getting all WorkOrderAutoLogEntries.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllAutoLogEntries(DBSession session);

        /// <summary>
        /// Called after getting all WorkOrderAutoLogEntries.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllAutoLogEntries(DBSession session);

        /// <summary>
        /// Called before getting all WorkOrderAutoLogEntries from a specified WorkOrderId.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        public abstract void PreGetAllWorkOrderAutoLogEntries(DBSession session, int workOrderId);
        
        /// <summary>
        /// Called after getting all WorkOrderAutoLogEntries from a specified WorkOrderId.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="workOrderId"></param>
        public abstract void PostGetAllWorkOrderAutoLogEntries(DBSession session, int workOrderId);

        #endregion

        #region   WorkOrderNote methods

        /// <summary>
        /// Called before getting a WorkOrderNote.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderNote(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderNote.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderNote(DBSession session, object id);

        /// <summary>
        /// Called before getting an IdCollection of WorkOrderNotes.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PreGetWorkOrderNotes(DBSession session, IdCollection ids);

        /// <summary>
        /// Called after getting an IdCollection of WorkOrderNotes.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="ids"></param>
        public abstract void PostGetWorkOrderNotes(DBSession session, IdCollection ids);

        /// <summary>
        /// Called before getting all queued WorkOrderMessageNotes.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetQueuedMessageNotes(DBSession session);
        
        /// <summary>
        /// Called after getting all queued WorkOrderMessageNotes.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetQueuedMessageNotes(DBSession session);
        #endregion

        #region WorkOrderNoteCategory methods
        /// <summary>
        /// Called before creating a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreCreateWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o);

        /// <summary>
        /// Called after creating a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostCreateWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o);

        /// <summary>
        /// Called before persisting a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o);

        /// <summary>
        /// Called after persisting a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o);

        /// <summary>
        /// Called before getting all work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllWorkOrderNoteCategories(DBSession session);

        /// <summary>
        /// Called after getting all work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllWorkOrderNoteCategories(DBSession session);

        /// <summary>
        ///  Called before getting a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderNoteCategory(DBSession session, object id);

        /// <summary>
        ///  Called after getting a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderNoteCategory(DBSession session, object id);

        /// <summary>
        ///  Called before converting a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, WorkOrderNoteCategoryInfo info);

        /// <summary>
        ///  Called after converting a work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, WorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called before finding work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PreFindWorkOrderNoteCategoriesByName(DBSession session, string desc);

        /// <summary>
        /// Called after finding work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PostFindWorkOrderNoteCategoriesByName(DBSession session, string desc);

        /// <summary>
        /// Called before getting work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderNoteCategoryInfo(DBSession session, object id);
        #endregion

        #region IssueDescriptionWorkOrderNoteCategory methods

        /// <summary>
        /// Called before getting all issue description work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetIssueDescriptionNoteCategories(DBSession session);

        /// <summary>
        /// Called after getting all issue description work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetIssueDescriptionNoteCategories(DBSession session);

        /// <summary>
        /// Called before converting an issue description work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called after converting an issue description work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called before getting an issue description work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetIssueDescriptionNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting an issue description work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetIssueDescriptionNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called before getting an issue description work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetIssueDescriptionNoteCategory(DBSession session, object id);

        /// <summary>
        /// Called after getting an issue description work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetIssueDescriptionNoteCategory(DBSession session, object id);
        
        /// <summary>
        ///  Called before finding issue description work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PreFindIssueDescriptionWorkOrderNoteCategoriesByName(DBSession session, string desc);

        /// <summary>
        /// Called after finding issue description work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PostFindIssueDescriptionWorkOrderNoteCategoriesByName(DBSession session, string desc);

        /// <summary>
        /// Called before deleting an issue work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteIssueDescriptionWorkOrderNoteCategory(DBSession session, IssueDescriptionWorkOrderNoteCategory o);

        /// <summary>
        /// Called after deleting an issue work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteIssueDescriptionWorkOrderNoteCategory(DBSession session, IssueDescriptionWorkOrderNoteCategory o);
        #endregion

        #region TechnicianWorkOrderNoteCategory methods
        /// <summary>
        /// Called before getting all technician work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetTechnicianNoteCategories(DBSession session);

        /// <summary>
        /// Called after getting all technician work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetTechnicianNoteCategories(DBSession session);

        /// <summary>
        /// Called before converting an technician work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, TechnicianWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called after converting an technician work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, TechnicianWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called before getting an technician work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetTechnicianNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting an technician work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetTechnicianNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called before getting an technician work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetTechnicianNoteCategory(DBSession session, object id);

        /// <summary>
        /// Called after getting an technician work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetTechnicianNoteCategory(DBSession session, object id);

        /// <summary>
        ///  Called before finding technician work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PreFindTechnicianWorkOrderNoteCategoriesByName(DBSession session, string desc);

        /// <summary>
        /// Called after finding technician work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PostFindTechnicianWorkOrderNoteCategoriesByName(DBSession session, string desc);	
        
        /// <summary>
        /// Called before deleting a technician work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteTechnicianWorkOrderNoteCategory(DBSession session, TechnicianWorkOrderNoteCategory o);

        /// <summary>
        /// Called after deleting a technician work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteTechnicianWorkOrderNoteCategory(DBSession session, TechnicianWorkOrderNoteCategory o);

        #endregion

        #region ResolutionWorkOrderNoteCategory methods
	    /// <summary>
        /// Called before getting all resolution work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetResolutionNoteCategories(DBSession session);

        /// <summary>
        /// Called after getting all resolution work order note categories.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetResolutionNoteCategories(DBSession session);

        /// <summary>
        /// Called before converting an resolution work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, ResolutionWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called after converting an resolution work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, ResolutionWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Called before getting an resolution work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetResolutionNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting an resolution work order note category info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetResolutionNoteCategoryInfo(DBSession session, object id);

        /// <summary>
        /// Called before getting an resolution work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetResolutionNoteCategory(DBSession session, object id);

        /// <summary>
        /// Called after getting an resolution work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetResolutionNoteCategory(DBSession session, object id);

        /// <summary>
        ///  Called before finding resolution work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PreFindResolutionWorkOrderNoteCategoriesByName(DBSession session, string desc);

        /// <summary>
        /// Called after finding resolution work order note categories by name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="desc"></param>
        public abstract void PostFindResolutionWorkOrderNoteCategoriesByName(DBSession session, string desc);	
        
        /// <summary>
        /// Called before deleting a resolution work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteResolutionWorkOrderNoteCategory(DBSession session, ResolutionWorkOrderNoteCategory o);

        /// <summary>
        /// Called after deleting a resolution work order note category.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteResolutionWorkOrderNoteCategory(DBSession session, ResolutionWorkOrderNoteCategory o);

        #endregion

        #region WorkOrderAsset methods

        /// <summary>
        /// Called before getting a WorkOrderAssetInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderAssetInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderAssetInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderAssetInfo(DBSession session, object id);

        #endregion

        #region EmailMonitorAddress methods

        /// <summary>
        /// Called before getting a EmailMonitorAddress.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetEmailMonitorAddress(DBSession session, object id);

        /// <summary>
        /// Called after getting a EmailMonitorAddress.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetEmailMonitorAddress(DBSession session, object id);

        /// <summary>
        /// Called before getting a EmailMonitorAddressInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetEmailMonitorAddressInfo(DBSession session, object id);

        /// <summary>
        /// Called after getting a EmailMonitorAddressInfo.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetEmailMonitorAddressInfo(DBSession session, object id);

        /// <summary>
        /// Called before converting an email monitor address info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PreConvert(DBSession session, EmailMonitorAddressInfo info);

        /// <summary>
        /// Called after converting an email monitor address info.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="info"></param>
        public abstract void PostConvert(DBSession session, EmailMonitorAddressInfo info);

        /// <summary>
        /// Called before persisting an EmailMonitorAddress.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistEmailMonitorAddress(DBSession session, EmailMonitorAddress o);

        /// <summary>
        /// Called after persisting an EmailMonitorAddress.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistEmailMonitorAddress(DBSession session, EmailMonitorAddress o);

        /// <summary>
        /// Called before deleting an EmailMonitorAddress.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteEmailMonitorAddress(DBSession session, EmailMonitorAddress o);

        /// <summary>
        /// Called after deleting an EmailMonitorAddress.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteEmailMonitorAddress(DBSession session, EmailMonitorAddress o);

        /// <summary>
        /// Called before getting all EmailMonitorAddresses.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllEmailMonitorAddresses(DBSession session);

        /// <summary>
        /// Called after getting all EmailMonitorAddresses.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllEmailMonitorAddresses(DBSession session);

        /// <summary>
        /// Called before getting all EmailMonitorAddressInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllEmailMonitorAddressInfos(DBSession session);

        /// <summary>
        /// Called after getting all EmailMonitorAddressInfos.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllEmailMonitorAddressInfos(DBSession session);

        /// <summary>
        /// Called before finding EmailMonitorAddresses by email address.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="emailAddress"></param>
        public abstract void PreFindEmailMonitorAddressesByEmailAddress(DBSession session, string emailAddress);

        /// <summary>
        /// Called after finding EmailMonitorAddresses by email address.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="emailAddress"></param>
        public abstract void PostFindEmailMonitorAddressesByEmailAddress(DBSession session, string emailAddress);

        /// <summary>
        /// Called before finding EmailMonitorAddresses by display name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PreFindEmailMonitorAddressesByDisplayName(DBSession session, string name);

        /// <summary>
        /// Called after finding EmailMonitorAddresses by display name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        public abstract void PostFindEmailMonitorAddressesByDisplayName(DBSession session, string name);

        #endregion

        #region EmailRequestPolicy methods

        /// <summary>
        /// Called before getting an EmailRequestPolicy.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetEmailRequestPolicy(DBSession session, object id);

        /// <summary>
        /// Called after getting an EmailRequestPolicy.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetEmailRequestPolicy(DBSession session, object id);

        /// <summary>
        /// Called before finding EmailRequestPolicies by policy name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="policyName"></param>
        public abstract void PreFindEmailRequestPoliciesByName(DBSession session, string policyName);

        /// <summary>
        /// Called after finding EmailRequestPolicies by policy name.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="policyName"></param>
        public abstract void PostFindEmailRequestPoliciesByName(DBSession session, string policyName);

        /// <summary>
        /// Called before finding all enabled EmailRequestPolicies.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreFindAllEnabledEmailRequestPolicies(DBSession session);

        /// <summary>
        /// Called after finding all enabled EmailRequestPolicies.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostFindAllEnabledEmailRequestPolicies(DBSession session);

        #endregion

        #region Other methods

        /// <summary>
        /// Called before getting the master schedule to use for WorkOrderSchedules.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetMasterSchedule(DBSession session);

        /// <summary>
        /// Called after getting the master schedule to use for WorkOrderSchedules.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetMasterSchedule(DBSession session);

        /// <summary>
        /// Called before getting an email template.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="templateName"></param>
        /// <param name="recipientType"></param>
        public abstract void PreGetTemplate(DBSession session, string templateName, int recipientType);

        /// <summary>
        /// Called after getting an email template.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="templateName"></param>
        /// <param name="recipientType"></param>
        public abstract void PostGetTemplate(DBSession session, string templateName, int recipientType);

        /// <summary>
        /// Called before finding rules policies.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="context"></param>
        /// <param name="name"></param>
        public abstract void PreFindRulesPolicies(DBSession session, string context, string name);

        /// <summary>
        /// Called after finding rules policies.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="context"></param>
        /// <param name="name"></param>
        public abstract void PostFindRulesPolicies(DBSession session, string context, string name);

        /// <summary>
        /// Called before getting a task view count.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetTaskBrowseViewCount(DBSession session);

        /// <summary>
        /// Called after getting a task view count.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetTaskBrowseViewCount(DBSession session);

        /// <summary>
        /// Called before getting task views.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parameters"></param>
        /// <param name="orders"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNum"></param>
        public abstract void PreGetTaskBrowseViews(DBSession session, IList parameters, IList orders, int pageSize, int pageNum);

        /// <summary>
        /// Called after getting task views.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parameters"></param>
        /// <param name="orders"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNum"></param>
        public abstract void PostGetTaskBrowseViews(DBSession session, IList parameters, IList orders, int pageSize, int pageNum);

        #endregion

        #region WorkOrderSchedule methods

        /// <summary>
        /// Called before getting a WorkOrderSchedule.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PreGetWorkOrderSchedule(DBSession session, object id);

        /// <summary>
        /// Called after getting a WorkOrderSchedule.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="id"></param>
        public abstract void PostGetWorkOrderSchedule(DBSession session, object id);

        /// <summary>
        /// Called before deleting a WorkOrderSchedule.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PreDeleteWorkOrderSchedule(DBSession session, WorkOrderSchedule o);

        /// <summary>
        /// Called after deleting a WorkOrderSchedule.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostDeleteWorkOrderSchedule(DBSession session, WorkOrderSchedule o);

        /// <summary>
        /// Called before persisting a WorkOrderSchedule.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PrePersistWorkOrderSchedule(DBSession session, WorkOrderSchedule o);

        /// <summary>
        /// Called after persisting a WorkOrderSchedule.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="o"></param>
        public abstract void PostPersistWorkOrderSchedule(DBSession session, WorkOrderSchedule o);

        /// <summary>
        /// Called before getting all enabled WorkOrderSchedules.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PreGetAllEnabledWorkOrderSchedules(DBSession session);

        /// <summary>
        /// Called after getting all enabled WorkOrderSchedules.
        /// </summary>
        /// <param name="session"></param>
        public abstract void PostGetAllEnabledWorkOrderSchedules(DBSession session);

        #endregion
    }
}
