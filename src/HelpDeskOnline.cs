/*
 * Adds optional before-and-after notification to each overridable help desk operation without
 * letting the observer take part in the work. The constructor installs a new HelpDeskDelegator as
 * the secure delegator, so that type's static constructor has already configured the mail folders,
 * the attachment store and the knowledge base search before any member here can run. Each call
 * runs the Pre hook, then the base implementation, then the Post hook. Nothing is caught: an
 * exception from the Pre hook stops the call before the base runs, and one from the base skips the
 * Post hook. Observer is read once for each hook, and no hook is given the returned value or the
 * caller's out values.
 */
using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.FileStorage;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The in-process help desk that HelpDeskFactory loads: an interceptor over the business logic
    /// of HelpDeskDelegator. Each member that has a Pre/Post pair on AbstractHelpDeskObserver calls
    /// the Observer's Pre hook with the caller's arguments, then the interceptor, then the Post hook,
    /// and returns what the interceptor returned. A hook's out parameters are its own, so a hook
    /// cannot replace a result. With no Observer set, only the interceptor is called.
    /// </summary>
    public class HelpDeskOnline : HelpDeskInterceptor
    {
        /// <summary>
        /// Each instance gets its own HelpDeskDelegator. The delegator's static constructor runs
        /// once, before the first one is built, so an exception while it applies the settings shows
        /// up here as a TypeInitializationException and fails again for every later instance.
        /// </summary>
        public HelpDeskOnline()
        {
            // SecureDelegator is set in the constructor, before any member of this instance can be
            // called.
            this.SecureDelegator = new HelpDeskDelegator();
        }

        #region Observed Members

        /// <summary>
        /// Both hooks get the same three arguments as the base call, lockWorkOrder included, so an
        /// observer can tell a locking read from a plain one. The fetched work order stays in
        /// result and is never handed to PostGetWorkOrder.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder GetWorkOrder(DBSession session, int workOrderId, bool lockWorkOrder)
        {
            Observer?.PreGetWorkOrder(session, workOrderId, lockWorkOrder);
            BrariVan.Core.BOM.HelpDesk.WorkOrder result = base.GetWorkOrder(session, workOrderId, lockWorkOrder);
            Observer?.PostGetWorkOrder(session, workOrderId, lockWorkOrder);
            return result;
        }

        /// <summary>
        /// This overload calls the hooks that take only session and id, so an observer has to
        /// handle both GetWorkOrder hook overloads to see every read.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder GetWorkOrder(DBSession session, int workOrderId)
        {
            Observer?.PreGetWorkOrder(session, workOrderId);
            BrariVan.Core.BOM.HelpDesk.WorkOrder result = base.GetWorkOrder(session, workOrderId);
            Observer?.PostGetWorkOrder(session, workOrderId);
            return result;
        }

        /// <summary>
        /// There is no session here, so the hooks receive only the work order and the technician
        /// info. PostBuildWorkOrder sees the input work order, not the built one held in result.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder BuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo)
        {
            Observer?.PreBuildWorkOrder(workOrder, technicianInfo);
            BrariVan.Core.BOM.HelpDesk.WorkOrder result = base.BuildWorkOrder(workOrder, technicianInfo);
            Observer?.PostBuildWorkOrder(workOrder, technicianInfo);
            return result;
        }

        /// <summary>
        /// useMetadataDefaultValues goes unchanged to both hooks and the base. Because the hooks
        /// are chosen by argument list, these calls reach only the three-argument hooks.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder BuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo, bool useMetadataDefaultValues)
        {
            Observer?.PreBuildWorkOrder(workOrder, technicianInfo, useMetadataDefaultValues);
            BrariVan.Core.BOM.HelpDesk.WorkOrder result = base.BuildWorkOrder(workOrder, technicianInfo, useMetadataDefaultValues);
            Observer?.PostBuildWorkOrder(workOrder, technicianInfo, useMetadataDefaultValues);
            return result;
        }

        /// <summary>
        /// A false result is returned as it stands. PostTrySetWorkOrderStatusByLocalizedName gets
        /// only the localized name that was tried and never learns whether it matched.
        /// </summary>
        public override bool TrySetWorkOrderStatusByLocalizedName(DBSession session, WorkOrder workOrder, string localizedStatusName)
        {
            Observer?.PreTrySetWorkOrderStatusByLocalizedName(session, workOrder, localizedStatusName);
            bool result = base.TrySetWorkOrderStatusByLocalizedName(session, workOrder, localizedStatusName);
            Observer?.PostTrySetWorkOrderStatusByLocalizedName(session, workOrder, localizedStatusName);
            return result;
        }

        /// <summary>
        /// If the base save throws, the Pre hook has run but PostPersistWorkOrder does not. An
        /// observer that pairs the two must allow for a Pre call with no matching Post.
        /// </summary>
        public override void PersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder, ChangeManagementPolicy changeManagementPolicy)
        {
            // changeManagementPolicy is passed on as given, null included. The wrapper does not
            // check it.
            Observer?.PrePersistWorkOrder(session, lockedWorkOrder, changeManagementPolicy);
            base.PersistWorkOrder(session, lockedWorkOrder, changeManagementPolicy);
            Observer?.PostPersistWorkOrder(session, lockedWorkOrder, changeManagementPolicy);
        }

        /// <summary>
        /// The overload without a policy reaches the two-argument hooks. A Pre hook that throws
        /// stops the save before the base call starts.
        /// </summary>
        public override void PersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder)
        {
            Observer?.PrePersistWorkOrder(session, lockedWorkOrder);
            base.PersistWorkOrder(session, lockedWorkOrder);
            Observer?.PostPersistWorkOrder(session, lockedWorkOrder);
        }

        /// <summary>
        /// The session is named dbSession here but is handed on the same way: to the Pre hook, the
        /// base call and the Post hook, in that order.
        /// </summary>
        public override void DeleteWorkOrderType(DBSession dbSession, WorkOrderType workOrderType)
        {
            Observer?.PreDeleteWorkOrderType(dbSession, workOrderType);
            base.DeleteWorkOrderType(dbSession, workOrderType);
            Observer?.PostDeleteWorkOrderType(dbSession, workOrderType);
        }

        /// <summary>
        /// newWorkOrderIds and copyWorkOrderResult come only from the base call. The Post hook's
        /// out parameters are outputs, so it cannot read the new ids through them.
        /// </summary>
        public override bool TryCopyWorkOrder(DBSession session, WorkOrder sourceWorkOrder, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            // The discards are allowed because the language makes each hook assign its own out
            // parameters before it returns. Those values are then dropped.
            Observer?.PreTryCopyWorkOrder(session, sourceWorkOrder, numberOfCopies, copyAssignments, copyAttachments, changeManagementPoliciesByWorkOrder, out _, out _);
            bool result = base.TryCopyWorkOrder(session, sourceWorkOrder, numberOfCopies, copyAssignments, copyAttachments, changeManagementPoliciesByWorkOrder, out newWorkOrderIds, out copyWorkOrderResult);
            Observer?.PostTryCopyWorkOrder(session, sourceWorkOrder, numberOfCopies, copyAssignments, copyAttachments, changeManagementPoliciesByWorkOrder, out _, out _);
            return result;
        }

        /// <summary>
        /// This overload names the source by id rather than as a loaded work order. numberOfCopies,
        /// copyAssignments and copyAttachments reach the hooks exactly as the caller sent them,
        /// zero or negative counts included.
        /// </summary>
        public override bool TryCopyWorkOrder(DBSession session, int workOrderId, int numberOfCopies, bool copyAssignments, bool copyAttachments, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            Observer?.PreTryCopyWorkOrder(session, workOrderId, numberOfCopies, copyAssignments, copyAttachments, out _, out _);
            bool result = base.TryCopyWorkOrder(session, workOrderId, numberOfCopies, copyAssignments, copyAttachments, out newWorkOrderIds, out copyWorkOrderResult);
            Observer?.PostTryCopyWorkOrder(session, workOrderId, numberOfCopies, copyAssignments, copyAttachments, out _, out _);
            return result;
        }

        /// <summary>
        /// outcome is set only by the base call. If the base throws, the caller gets an exception
        /// and no outcome, and PostDeleteWorkOrders is skipped.
        /// </summary>
        public override void DeleteWorkOrders(DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome)
        {
            Observer?.PreDeleteWorkOrders(session, workOrderIds, out _);
            base.DeleteWorkOrders(session, workOrderIds, out outcome);
            Observer?.PostDeleteWorkOrders(session, workOrderIds, out _);
        }

        /// <summary>
        /// acquireLockFirst and the id list are shown to both hooks. The ids that failed to lock
        /// reach only the caller, through failedToLockIds from the base call.
        /// </summary>
        public override void DeleteWorkOrdersInBatch(DBSession session, IdCollection workOrderIdsToDelete, bool acquireLockFirst, out IdCollection failedToLockIds)
        {
            Observer?.PreDeleteWorkOrdersInBatch(session, workOrderIdsToDelete, acquireLockFirst, out _);
            base.DeleteWorkOrdersInBatch(session, workOrderIdsToDelete, acquireLockFirst, out failedToLockIds);
            Observer?.PostDeleteWorkOrdersInBatch(session, workOrderIdsToDelete, acquireLockFirst, out _);
        }

        /// <summary>
        /// The incident the base returns is kept in result. PostPromoteAssignment has only the
        /// assignment id to go on.
        /// </summary>
        public override Incident PromoteAssignment(DBSession session, int assignmentId)
        {
            Observer?.PrePromoteAssignment(session, assignmentId);
            Incident result = base.PromoteAssignment(session, assignmentId);
            Observer?.PostPromoteAssignment(session, assignmentId);
            return result;
        }

        /// <summary>
        /// The answer is computed only by the base call. The hooks receive the assignment, not
        /// whether it was the last open one.
        /// </summary>
        public override bool IsLastOpenAssignment(DBSession session, Assignment assignment)
        {
            Observer?.PreIsLastOpenAssignment(session, assignment);
            bool result = base.IsLastOpenAssignment(session, assignment);
            Observer?.PostIsLastOpenAssignment(session, assignment);
            return result;
        }

        /// <summary>
        /// No session is taken, so the hooks and the base call work from the parent incident id
        /// alone.
        /// </summary>
        public override IdCollection GetAllOpenAssignmentIds(int parentIncidentId)
        {
            Observer?.PreGetAllOpenAssignmentIds(parentIncidentId);
            IdCollection result = base.GetAllOpenAssignmentIds(parentIncidentId);
            Observer?.PostGetAllOpenAssignmentIds(parentIncidentId);
            return result;
        }

        /// <summary>
        /// The ChangeWorkOrderStatus overloads differ in whether the work order arrives loaded or
        /// by id, and whether the technician is a Technician or a TechnicianInfo. Each overload
        /// forwards to the hook overload with the same parameter types.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder, Technician technician, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            // enteredCompletionDate may be null. No default is filled in here, so the hooks and
            // the base see exactly what the caller gave.
            Observer?.PreChangeWorkOrderStatus(session, lockedWorkOrder, technician, newStatus, note, enteredCompletionDate);
            base.ChangeWorkOrderStatus(session, lockedWorkOrder, technician, newStatus, note, enteredCompletionDate);
            Observer?.PostChangeWorkOrderStatus(session, lockedWorkOrder, technician, newStatus, note, enteredCompletionDate);
        }

        /// <summary>
        /// The by-id form passes workOrderId to the hooks, so an observer of this overload gets no
        /// loaded work order from the wrapper.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, int workOrderId, Technician technician, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            Observer?.PreChangeWorkOrderStatus(session, workOrderId, technician, newStatus, note, enteredCompletionDate);
            base.ChangeWorkOrderStatus(session, workOrderId, technician, newStatus, note, enteredCompletionDate);
            Observer?.PostChangeWorkOrderStatus(session, workOrderId, technician, newStatus, note, enteredCompletionDate);
        }

        /// <summary>
        /// A throwing PreChangeWorkOrderStatus means neither the base status change nor the Post
        /// hook happens.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder, TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            Observer?.PreChangeWorkOrderStatus(session, lockedWorkOrder, technicianInfo, newStatus, note, enteredCompletionDate);
            base.ChangeWorkOrderStatus(session, lockedWorkOrder, technicianInfo, newStatus, note, enteredCompletionDate);
            Observer?.PostChangeWorkOrderStatus(session, lockedWorkOrder, technicianInfo, newStatus, note, enteredCompletionDate);
        }

        /// <summary>
        /// newStatus and note reach the hooks as the same objects the base call receives. The
        /// wrapper makes no copies.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, int workOrderId, TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            Observer?.PreChangeWorkOrderStatus(session, workOrderId, technicianInfo, newStatus, note, enteredCompletionDate);
            base.ChangeWorkOrderStatus(session, workOrderId, technicianInfo, newStatus, note, enteredCompletionDate);
            Observer?.PostChangeWorkOrderStatus(session, workOrderId, technicianInfo, newStatus, note, enteredCompletionDate);
        }

        /// <summary>
        /// Closing an incident runs the same Pre, base, Post sequence as its sibling overloads. The
        /// status, date, technician and note arrive at each step unchanged.
        /// </summary>
        public override void CloseIncident(DBSession session, Incident lockedIncident, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            Observer?.PreCloseIncident(session, lockedIncident, status, enteredCompletionDate, technician, note);
            base.CloseIncident(session, lockedIncident, status, enteredCompletionDate, technician, note);
            Observer?.PostCloseIncident(session, lockedIncident, status, enteredCompletionDate, technician, note);
        }

        /// <summary>
        /// The incident is named by id only. The Post hook runs only when the base close returns
        /// without throwing.
        /// </summary>
        public override void CloseIncident(DBSession session, int incidentId, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            Observer?.PreCloseIncident(session, incidentId, status, enteredCompletionDate, technician, note);
            base.CloseIncident(session, incidentId, status, enteredCompletionDate, technician, note);
            Observer?.PostCloseIncident(session, incidentId, status, enteredCompletionDate, technician, note);
        }

        /// <summary>
        /// technicianInfo is a typed parameter, so even a null value resolves to the TechnicianInfo
        /// hook overloads rather than the Technician ones.
        /// </summary>
        public override void CloseIncident(DBSession session, Incident lockedIncident, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            Observer?.PreCloseIncident(session, lockedIncident, status, enteredCompletionDate, technicianInfo, note);
            base.CloseIncident(session, lockedIncident, status, enteredCompletionDate, technicianInfo, note);
            Observer?.PostCloseIncident(session, lockedIncident, status, enteredCompletionDate, technicianInfo, note);
        }

        /// <summary>
        /// This is the by-id, TechnicianInfo combination of CloseIncident, forwarded in the same
        /// order as the other three.
        /// </summary>
        public override void CloseIncident(DBSession session, int incidentId, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            Observer?.PreCloseIncident(session, incidentId, status, enteredCompletionDate, technicianInfo, note);
            base.CloseIncident(session, incidentId, status, enteredCompletionDate, technicianInfo, note);
            Observer?.PostCloseIncident(session, incidentId, status, enteredCompletionDate, technicianInfo, note);
        }

        /// <summary>
        /// closeParent is also passed to the hooks, so an observer can see whether the caller asked
        /// for the parent to close too. What the base does with it is decided by the base.
        /// </summary>
        public override void CloseAssignment(DBSession session, Assignment lockedAssignment, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note, bool closeParent)
        {
            Observer?.PreCloseAssignment(session, lockedAssignment, status, enteredCompletionDate, technician, note, closeParent);
            base.CloseAssignment(session, lockedAssignment, status, enteredCompletionDate, technician, note, closeParent);
            Observer?.PostCloseAssignment(session, lockedAssignment, status, enteredCompletionDate, technician, note, closeParent);
        }

        /// <summary>
        /// The hooks see only the assignment id. If the Pre hook throws, the base close never
        /// starts.
        /// </summary>
        public override void CloseAssignment(DBSession session, int assignmentId, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note, bool closeParent)
        {
            Observer?.PreCloseAssignment(session, assignmentId, status, enteredCompletionDate, technician, note, closeParent);
            base.CloseAssignment(session, assignmentId, status, enteredCompletionDate, technician, note, closeParent);
            Observer?.PostCloseAssignment(session, assignmentId, status, enteredCompletionDate, technician, note, closeParent);
        }

        /// <summary>
        /// This is the TechnicianInfo overload for a loaded assignment. A null technicianInfo still
        /// selects the TechnicianInfo hooks, by static type.
        /// </summary>
        public override void CloseAssignment(DBSession session, Assignment lockedAssignment, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note, bool closeParent)
        {
            Observer?.PreCloseAssignment(session, lockedAssignment, status, enteredCompletionDate, technicianInfo, note, closeParent);
            base.CloseAssignment(session, lockedAssignment, status, enteredCompletionDate, technicianInfo, note, closeParent);
            Observer?.PostCloseAssignment(session, lockedAssignment, status, enteredCompletionDate, technicianInfo, note, closeParent);
        }

        /// <summary>
        /// In the id-based TechnicianInfo overload, closeParent and the nullable completion date
        /// pass through unchanged.
        /// </summary>
        public override void CloseAssignment(DBSession session, int assignmentId, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note, bool closeParent)
        {
            Observer?.PreCloseAssignment(session, assignmentId, status, enteredCompletionDate, technicianInfo, note, closeParent);
            base.CloseAssignment(session, assignmentId, status, enteredCompletionDate, technicianInfo, note, closeParent);
            Observer?.PostCloseAssignment(session, assignmentId, status, enteredCompletionDate, technicianInfo, note, closeParent);
        }

        /// <summary>
        /// reopenAssignments is shown to both hooks alongside the status and note. No argument here
        /// is ref, so a hook cannot change what the base call receives.
        /// </summary>
        public override void ReopenIncident(DBSession session, Incident lockedIncident, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            Observer?.PreReopenIncident(session, lockedIncident, status, note, reopenAssignments);
            base.ReopenIncident(session, lockedIncident, status, note, reopenAssignments);
            Observer?.PostReopenIncident(session, lockedIncident, status, note, reopenAssignments);
        }

        /// <summary>
        /// The incident is reopened by id. The Pre hook cannot swap the id or the status before the
        /// base call runs.
        /// </summary>
        public override void ReopenIncident(DBSession session, int incidentId, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            Observer?.PreReopenIncident(session, incidentId, status, note, reopenAssignments);
            base.ReopenIncident(session, incidentId, status, note, reopenAssignments);
            Observer?.PostReopenIncident(session, incidentId, status, note, reopenAssignments);
        }

        /// <summary>
        /// The assignment reopen has no flag for children. The hooks receive the session, the
        /// assignment, the status and the note.
        /// </summary>
        public override void ReopenAssignment(DBSession session, Assignment lockedAssignment, WorkOrderStatus status, WorkOrderNote note)
        {
            Observer?.PreReopenAssignment(session, lockedAssignment, status, note);
            base.ReopenAssignment(session, lockedAssignment, status, note);
            Observer?.PostReopenAssignment(session, lockedAssignment, status, note);
        }

        /// <summary>
        /// The id-based reopen forwards the same status and note objects to all three calls.
        /// </summary>
        public override void ReopenAssignment(DBSession session, int assignmentId, WorkOrderStatus status, WorkOrderNote note)
        {
            Observer?.PreReopenAssignment(session, assignmentId, status, note);
            base.ReopenAssignment(session, assignmentId, status, note);
            Observer?.PostReopenAssignment(session, assignmentId, status, note);
        }

        /// <summary>
        /// Only the base call builds the summary text. PostGetAssignToIncidentSummary receives the
        /// incident id, not the text.
        /// </summary>
        public override string GetAssignToIncidentSummary(DBSession session,int incidentId)
        {
            Observer?.PreGetAssignToIncidentSummary(session, incidentId);
            string result = base.GetAssignToIncidentSummary(session, incidentId);
            Observer?.PostGetAssignToIncidentSummary(session, incidentId);
            return result;
        }

        /// <summary>
        /// The AssignToIncidentResult is returned untouched. The hooks see only the inputs: the id
        /// list, the parent incident id and the technician info.
        /// </summary>
        public override AssignToIncidentResult AssignToIncident(DBSession session, IdCollection workOrderIds, int parentIncidentId, TechnicianInfo technicianInfo)
        {
            Observer?.PreAssignToIncident(session, workOrderIds, parentIncidentId, technicianInfo);
            AssignToIncidentResult result = base.AssignToIncident(session, workOrderIds, parentIncidentId, technicianInfo);
            Observer?.PostAssignToIncident(session, workOrderIds, parentIncidentId, technicianInfo);
            return result;
        }

        /// <summary>
        /// The hooks get both the incident being converted and the intended parent. The resulting
        /// Assignment is held only for the return.
        /// </summary>
        public override Assignment ConvertIncidentToAssignment(DBSession session, Incident lockedIncident, Incident parentIncident)
        {
            Observer?.PreConvertIncidentToAssignment(session, lockedIncident, parentIncident);
            Assignment result = base.ConvertIncidentToAssignment(session, lockedIncident, parentIncident);
            Observer?.PostConvertIncidentToAssignment(session, lockedIncident, parentIncident);
            return result;
        }

        /// <summary>
        /// The new incident stays in result. A Post hook that throws means the caller never
        /// receives it, even though the base call has already returned.
        /// </summary>
        public override Incident CreateIncidentFromAssignment(DBSession session, Assignment lockedAssignment)
        {
            Observer?.PreCreateIncidentFromAssignment(session, lockedAssignment);
            Incident result = base.CreateIncidentFromAssignment(session, lockedAssignment);
            Observer?.PostCreateIncidentFromAssignment(session, lockedAssignment);
            return result;
        }

        /// <summary>
        /// No session is involved. The hooks and the base work only with the parent incident, null
        /// included if the caller passes null.
        /// </summary>
        public override Assignment BuildAssignment(Incident parentIncident)
        {
            Observer?.PreBuildAssignment(parentIncident);
            Assignment result = base.BuildAssignment(parentIncident);
            Observer?.PostBuildAssignment(parentIncident);
            return result;
        }

        /// <summary>
        /// The template, the logged-in technician and applyAllTemplateFields are all forwarded.
        /// PostApplyIncidentTemplate runs only after the base has applied the template without an
        /// exception.
        /// </summary>
        public override void ApplyIncidentTemplate(DBSession session, Incident lockedIncident, IncidentTemplate incidentTemplate, TechnicianInfo loggedInTechnician, bool applyAllTemplateFields)
        {
            Observer?.PreApplyIncidentTemplate(session, lockedIncident, incidentTemplate, loggedInTechnician, applyAllTemplateFields);
            base.ApplyIncidentTemplate(session, lockedIncident, incidentTemplate, loggedInTechnician, applyAllTemplateFields);
            Observer?.PostApplyIncidentTemplate(session, lockedIncident, incidentTemplate, loggedInTechnician, applyAllTemplateFields);
        }

        /// <summary>
        /// The Pre hook runs before the base persists anything. Nothing here undoes the base's work
        /// if the Post hook then throws.
        /// </summary>
        public override void PersistPendingAssignments(DBSession session, Incident lockedIncident)
        {
            Observer?.PrePersistPendingAssignments(session, lockedIncident);
            base.PersistPendingAssignments(session, lockedIncident);
            Observer?.PostPersistPendingAssignments(session, lockedIncident);
        }

        /// <summary>
        /// The parameter is typed as the IWorkOrderPolicyFields interface, and overload resolution
        /// is static, so the interface hooks are chosen even when the object at run time is also a
        /// WorkOrder.
        /// </summary>
        public override void CalculateBilling(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreCalculateBilling(session, workOrderPolicyFields);
            base.CalculateBilling(session, workOrderPolicyFields);
            Observer?.PostCalculateBilling(session, workOrderPolicyFields);
        }

        /// <summary>
        /// The WorkOrder-typed overload reaches the WorkOrder billing hooks.
        /// </summary>
        public override void CalculateBilling(DBSession session, WorkOrder lockedWorkOrder)
        {
            Observer?.PreCalculateBilling(session, lockedWorkOrder);
            base.CalculateBilling(session, lockedWorkOrder);
            Observer?.PostCalculateBilling(session, lockedWorkOrder);
        }

        /// <summary>
        /// The solution is deleted by id. The hooks receive only the id, and the Post hook runs
        /// only after the base delete returns normally.
        /// </summary>
        public override void DeleteSolution(DBSession session, int solutionId)
        {
            Observer?.PreDeleteSolution(session, solutionId);
            base.DeleteSolution(session, solutionId);
            Observer?.PostDeleteSolution(session, solutionId);
        }

        /// <summary>
        /// The loaded solution goes to both hooks. The Post hook gets it after the base call, in
        /// whatever state the base left it.
        /// </summary>
        public override void DeleteSolution(DBSession session, Solution lockedSolution)
        {
            Observer?.PreDeleteSolution(session, lockedSolution);
            base.DeleteSolution(session, lockedSolution);
            Observer?.PostDeleteSolution(session, lockedSolution);
        }

        /// <summary>
        /// The change handlers come in WorkOrder and IWorkOrderPolicyFields pairs. This one reports
        /// a requestor change on a work order to the matching hooks before and after the base
        /// handles it.
        /// </summary>
        public override void HandleWorkOrderRequestorChanged(DBSession session, WorkOrder workOrder)
        {
            Observer?.PreHandleWorkOrderRequestorChanged(session, workOrder);
            base.HandleWorkOrderRequestorChanged(session, workOrder);
            Observer?.PostHandleWorkOrderRequestorChanged(session, workOrder);
        }

        /// <summary>
        /// Interface form of the requestor change: the parameter's static type selects the
        /// interface hooks.
        /// </summary>
        public override void HandleWorkOrderRequestorChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleWorkOrderRequestorChanged(session, workOrderPolicyFields);
            base.HandleWorkOrderRequestorChanged(session, workOrderPolicyFields);
            Observer?.PostHandleWorkOrderRequestorChanged(session, workOrderPolicyFields);
        }

        /// <summary>
        /// Technician changes have only a WorkOrder overload here. It is forwarded in the same Pre,
        /// base, Post order.
        /// </summary>
        public override void HandleAssignedTechnicianChanged(DBSession session, WorkOrder workOrder)
        {
            Observer?.PreHandleAssignedTechnicianChanged(session, workOrder);
            base.HandleAssignedTechnicianChanged(session, workOrder);
            Observer?.PostHandleAssignedTechnicianChanged(session, workOrder);
        }

        /// <summary>
        /// Hours changes reach the hooks with just the session and the work order. No old value is
        /// passed.
        /// </summary>
        public override void HandleHoursChange(DBSession session, WorkOrder workOrder)
        {
            Observer?.PreHandleHoursChange(session, workOrder);
            base.HandleHoursChange(session, workOrder);
            Observer?.PostHandleHoursChange(session, workOrder);
        }

        /// <summary>
        /// If the base handler throws, the Pre call is the only notice the observer gets of this
        /// billing change.
        /// </summary>
        public override void HandleAssignmentBillingChanged(DBSession session, WorkOrder workOrder)
        {
            Observer?.PreHandleAssignmentBillingChanged(session, workOrder);
            base.HandleAssignmentBillingChanged(session, workOrder);
            Observer?.PostHandleAssignmentBillingChanged(session, workOrder);
        }

        /// <summary>
        /// Asset change on a WorkOrder. The hooks bracket the base handler and see the same work
        /// order object.
        /// </summary>
        public override void HandleWorkOrderAssetChanged(DBSession session, WorkOrder workOrder)
        {
            Observer?.PreHandleWorkOrderAssetChanged(session, workOrder);
            base.HandleWorkOrderAssetChanged(session, workOrder);
            Observer?.PostHandleWorkOrderAssetChanged(session, workOrder);
        }

        /// <summary>
        /// Asset change through the policy-fields interface, which selects the interface hook
        /// overloads.
        /// </summary>
        public override void HandleWorkOrderAssetChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleWorkOrderAssetChanged(session, workOrderPolicyFields);
            base.HandleWorkOrderAssetChanged(session, workOrderPolicyFields);
            Observer?.PostHandleWorkOrderAssetChanged(session, workOrderPolicyFields);
        }

        /// <summary>
        /// department and both lookup collections go to the hooks as given, so an observer sees the
        /// same lists the base handler receives.
        /// </summary>
        public override void HandleWorkOrderDepartmentChanged(DBSession session, WorkOrder workOrder, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            Observer?.PreHandleWorkOrderDepartmentChanged(session, workOrder, department, departmentInfos, departmentNumberInfos);
            base.HandleWorkOrderDepartmentChanged(session, workOrder, department, departmentInfos, departmentNumberInfos);
            Observer?.PostHandleWorkOrderDepartmentChanged(session, workOrder, department, departmentInfos, departmentNumberInfos);
        }

        /// <summary>
        /// Policy-fields variant of the department change. The extra collections are forwarded in
        /// the same positions.
        /// </summary>
        public override void HandleWorkOrderDepartmentChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            Observer?.PreHandleWorkOrderDepartmentChanged(session, workOrderPolicyFields, department, departmentInfos, departmentNumberInfos);
            base.HandleWorkOrderDepartmentChanged(session, workOrderPolicyFields, department, departmentInfos, departmentNumberInfos);
            Observer?.PostHandleWorkOrderDepartmentChanged(session, workOrderPolicyFields, department, departmentInfos, departmentNumberInfos);
        }

        /// <summary>
        /// The chosen DepartmentNumberInfo and both lookup collections go to all three calls.
        /// </summary>
        public override void HandleWorkOrderDepartmentNumberChanged(DBSession session, WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            Observer?.PreHandleWorkOrderDepartmentNumberChanged(session, workOrder, departmentNumberInfo, departmentInfos, departmentNumberInfos);
            base.HandleWorkOrderDepartmentNumberChanged(session, workOrder, departmentNumberInfo, departmentInfos, departmentNumberInfos);
            Observer?.PostHandleWorkOrderDepartmentNumberChanged(session, workOrder, departmentNumberInfo, departmentInfos, departmentNumberInfos);
        }

        /// <summary>
        /// Interface variant of the department number change. The argument order matches the
        /// WorkOrder overload.
        /// </summary>
        public override void HandleWorkOrderDepartmentNumberChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            Observer?.PreHandleWorkOrderDepartmentNumberChanged(session, workOrderPolicyFields, departmentNumberInfo, departmentInfos, departmentNumberInfos);
            base.HandleWorkOrderDepartmentNumberChanged(session, workOrderPolicyFields, departmentNumberInfo, departmentInfos, departmentNumberInfos);
            Observer?.PostHandleWorkOrderDepartmentNumberChanged(session, workOrderPolicyFields, departmentNumberInfo, departmentInfos, departmentNumberInfos);
        }

        /// <summary>
        /// Priority change on a work order. The same dbSession object reaches the hooks and the
        /// base.
        /// </summary>
        public override void HandlePriorityChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandlePriorityChanged(dbSession, workOrder);
            base.HandlePriorityChanged(dbSession, workOrder);
            Observer?.PostHandlePriorityChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Priority change through the interface. An exception from PrePriorityChanged stops the
        /// base handler.
        /// </summary>
        public override void HandlePriorityChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandlePriorityChanged(dbSession, workOrderPolicyFields);
            base.HandlePriorityChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandlePriorityChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Location change on a WorkOrder, bracketed by the WorkOrder-typed hooks.
        /// </summary>
        public override void HandleLocationChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandleLocationChanged(dbSession, workOrder);
            base.HandleLocationChanged(dbSession, workOrder);
            Observer?.PostHandleLocationChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Location change through IWorkOrderPolicyFields. The Post hook runs only after the base
        /// handler returns.
        /// </summary>
        public override void HandleLocationChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleLocationChanged(dbSession, workOrderPolicyFields);
            base.HandleLocationChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandleLocationChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Type change on a work order. The Observer property is read once before the base call and
        /// again after it.
        /// </summary>
        public override void HandleTypeChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandleTypeChanged(dbSession, workOrder);
            base.HandleTypeChanged(dbSession, workOrder);
            Observer?.PostHandleTypeChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Interface form of the type change. It is forwarded unchanged.
        /// </summary>
        public override void HandleTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleTypeChanged(dbSession, workOrderPolicyFields);
            base.HandleTypeChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandleTypeChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Sub-type change on a WorkOrder. No previous value is passed to the hooks.
        /// </summary>
        public override void HandleSubTypeChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandleSubTypeChanged(dbSession, workOrder);
            base.HandleSubTypeChanged(dbSession, workOrder);
            Observer?.PostHandleSubTypeChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Sub-type change through the policy-fields interface. Static typing picks the interface
        /// hooks.
        /// </summary>
        public override void HandleSubTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleSubTypeChanged(dbSession, workOrderPolicyFields);
            base.HandleSubTypeChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandleSubTypeChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Category change on a WorkOrder. If Observer is null, only the base handler runs.
        /// </summary>
        public override void HandleCategoryChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandleCategoryChanged(dbSession, workOrder);
            base.HandleCategoryChanged(dbSession, workOrder);
            Observer?.PostHandleCategoryChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Interface form of the category change, in the same Pre, base, Post order.
        /// </summary>
        public override void HandleCategoryChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleCategoryChanged(dbSession, workOrderPolicyFields);
            base.HandleCategoryChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandleCategoryChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Expected completion date change on a work order. The hooks get the work order, not the
        /// date value.
        /// </summary>
        public override void HandleExpectedCompletionDateChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandleExpectedCompletionDateChanged(dbSession, workOrder);
            base.HandleExpectedCompletionDateChanged(dbSession, workOrder);
            Observer?.PostHandleExpectedCompletionDateChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Interface variant of the expected completion date change.
        /// </summary>
        public override void HandleExpectedCompletionDateChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandleExpectedCompletionDateChanged(dbSession, workOrderPolicyFields);
            base.HandleExpectedCompletionDateChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandleExpectedCompletionDateChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Policy-matching criteria change on a WorkOrder. The Post hook sees the work order after
        /// the base handler has run.
        /// </summary>
        public override void HandlePolicyMatchingCriteriaChanged(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreHandlePolicyMatchingCriteriaChanged(dbSession, workOrder);
            base.HandlePolicyMatchingCriteriaChanged(dbSession, workOrder);
            Observer?.PostHandlePolicyMatchingCriteriaChanged(dbSession, workOrder);
        }

        /// <summary>
        /// Interface form of the policy-matching criteria change. A base exception skips the Post
        /// hook.
        /// </summary>
        public override void HandlePolicyMatchingCriteriaChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Observer?.PreHandlePolicyMatchingCriteriaChanged(dbSession, workOrderPolicyFields);
            base.HandlePolicyMatchingCriteriaChanged(dbSession, workOrderPolicyFields);
            Observer?.PostHandlePolicyMatchingCriteriaChanged(dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// Running the lifecycle policy is bracketed by the hooks. Whatever the base does to the
        /// work order is visible to the Post hook, which receives the same object.
        /// </summary>
        public override void ExecuteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreExecuteWorkOrderLifecyclePolicy(dbSession, workOrder);
            base.ExecuteWorkOrderLifecyclePolicy(dbSession, workOrder);
            Observer?.PostExecuteWorkOrderLifecyclePolicy(dbSession, workOrder);
        }

        /// <summary>
        /// Skill routing is run by the base between the hooks. The assignment it chooses, if any,
        /// is not handed to the hooks separately.
        /// </summary>
        public override void ExecuteSkillRoutingPolicy(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreExecuteSkillRoutingPolicy(dbSession, workOrder);
            base.ExecuteSkillRoutingPolicy(dbSession, workOrder);
            Observer?.PostExecuteSkillRoutingPolicy(dbSession, workOrder);
        }

        /// <summary>
        /// The notes are refreshed by the base call. PostRefreshWorkOrderNotes receives the work
        /// order after that refresh.
        /// </summary>
        public override void RefreshWorkOrderNotes(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreRefreshWorkOrderNotes(dbSession, workOrder);
            base.RefreshWorkOrderNotes(dbSession, workOrder);
            Observer?.PostRefreshWorkOrderNotes(dbSession, workOrder);
        }

        /// <summary>
        /// The validity answer goes only to the caller. Neither hook learns whether the type
        /// combination passed.
        /// </summary>
        public override bool IsValidTypeCombination(DBSession dbSession, WorkOrder workOrder)
        {
            Observer?.PreIsValidTypeCombination(dbSession, workOrder);
            bool result = base.IsValidTypeCombination(dbSession, workOrder);
            Observer?.PostIsValidTypeCombination(dbSession, workOrder);
            return result;
        }

        /// <summary>
        /// The built Message is kept in result. The hooks see only the work order and the note it
        /// was built from.
        /// </summary>
        public override Message BuildManualNotificationMessageFromTemplate(DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note)
        {
            Observer?.PreBuildManualNotificationMessageFromTemplate(session, workOrder, note);
            Message result = base.BuildManualNotificationMessageFromTemplate(session, workOrder, note);
            Observer?.PostBuildManualNotificationMessageFromTemplate(session, workOrder, note);
            return result;
        }

        /// <summary>
        /// recipientType here is the RecipientType type, unlike GetTemplate further down, which
        /// takes an int. The matching template goes only to the caller.
        /// </summary>
        public override Template GetManualNotificationTemplate(DBSession session, RecipientType recipientType)
        {
            Observer?.PreGetManualNotificationTemplate(session, recipientType);
            Template result = base.GetManualNotificationTemplate(session, recipientType);
            Observer?.PostGetManualNotificationTemplate(session, recipientType);
            return result;
        }

        /// <summary>
        /// If sending throws, PostSendWorkOrderMessageNoteNotification is not called. A Post call
        /// only means that the base call returned.
        /// </summary>
        public override void SendWorkOrderMessageNoteNotification(DBSession session, EmailMessageWorkOrderNote note)
        {
            Observer?.PreSendWorkOrderMessageNoteNotification(session, note);
            base.SendWorkOrderMessageNoteNotification(session, note);
            Observer?.PostSendWorkOrderMessageNoteNotification(session, note);
        }

        /// <summary>
        /// The search terms reach the hooks as passed, null or empty included, with no trimming
        /// here. The SearchHandler produced is kept in result.
        /// </summary>
        public override SearchHandler SearchHelpDesk(DBSession session, String searchTerms)
        {
            Observer?.PreSearchHelpDesk(session, searchTerms);
            SearchHandler result = base.SearchHelpDesk(session, searchTerms);
            Observer?.PostSearchHelpDesk(session, searchTerms);
            return result;
        }

        /// <summary>
        /// The handler the caller got from SearchHelpDesk is passed on. The DataSet returned is not
        /// shown to the Post hook.
        /// </summary>
        public override DataSet GetHelpDeskSearchResults(DBSession session, SearchHandler searchHandler)
        {
            Observer?.PreGetHelpDeskSearchResults(session, searchHandler);
            DataSet result = base.GetHelpDeskSearchResults(session, searchHandler);
            Observer?.PostGetHelpDeskSearchResults(session, searchHandler);
            return result;
        }

        /// <summary>
        /// Incident search. The hooks see the terms, and the handler goes only to the caller.
        /// </summary>
        public override SearchHandler SearchIncidents(DBSession session, String searchTerms)
        {
            Observer?.PreSearchIncidents(session, searchTerms);
            SearchHandler result = base.SearchIncidents(session, searchTerms);
            Observer?.PostSearchIncidents(session, searchTerms);
            return result;
        }

        /// <summary>
        /// Result fetch for an incident search handler. The DataSet stays with the caller.
        /// </summary>
        public override DataSet GetIncidentSearchResults(DBSession session, SearchHandler searchHandler)
        {
            Observer?.PreGetIncidentSearchResults(session, searchHandler);
            DataSet result = base.GetIncidentSearchResults(session, searchHandler);
            Observer?.PostGetIncidentSearchResults(session, searchHandler);
            return result;
        }

        /// <summary>
        /// Solution search over the given terms, bracketed by the matching hooks.
        /// </summary>
        public override SearchHandler SearchSolutions(DBSession session, String searchTerms)
        {
            Observer?.PreSearchSolutions(session, searchTerms);
            SearchHandler result = base.SearchSolutions(session, searchTerms);
            Observer?.PostSearchSolutions(session, searchTerms);
            return result;
        }

        /// <summary>
        /// Solution results for a handler. The Post hook receives the handler, not the rows.
        /// </summary>
        public override DataSet GetSolutionSearchResults(DBSession session, SearchHandler searchHandler)
        {
            Observer?.PreGetSolutionSearchResults(session, searchHandler);
            DataSet result = base.GetSolutionSearchResults(session, searchHandler);
            Observer?.PostGetSolutionSearchResults(session, searchHandler);
            return result;
        }

        /// <summary>
        /// End-user solution results. The same handler is passed through, and the DataSet is
        /// returned untouched.
        /// </summary>
        public override DataSet GetEndUserSolutionSearchResults(DBSession session, SearchHandler searchHandler)
        {
            Observer?.PreGetEndUserSolutionSearchResults(session, searchHandler);
            DataSet result = base.GetEndUserSolutionSearchResults(session, searchHandler);
            Observer?.PostGetEndUserSolutionSearchResults(session, searchHandler);
            return result;
        }

        /// <summary>
        /// The batch-delete outcome is returned only to the caller. The hooks see the topic, and
        /// the Post hook runs after the base returns.
        /// </summary>
        public override bool DeleteTopicsInBatch(DBSession dbSession, KnowledgeBaseType topic)
        {
            Observer?.PreDeleteTopicsInBatch(dbSession, topic);
            bool result = base.DeleteTopicsInBatch(dbSession, topic);
            Observer?.PostDeleteTopicsInBatch(dbSession, topic);
            return result;
        }

        /// <summary>
        /// topics and solutions are filled only by the base call. The hooks' own out collections
        /// are discarded, so the caller never sees them.
        /// </summary>
        public override bool EnumerateTopicsChildren(DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions)
        {
            Observer?.PreEnumerateTopicsChildren(dbSession, topic, out _, out _);
            bool result = base.EnumerateTopicsChildren(dbSession, topic, out topics, out solutions);
            Observer?.PostEnumerateTopicsChildren(dbSession, topic, out _, out _);
            return result;
        }

        /// <summary>
        /// topicId and solutionStateType go to the hooks as the caller sent them. The bool result
        /// is not reported to the observer.
        /// </summary>
        public override bool SetSolutionStateForTopic(DBSession dbSession, int topicId, SolutionStateType solutionStateType)
        {
            Observer?.PreSetSolutionStateForTopic(dbSession, topicId, solutionStateType);
            bool result = base.SetSolutionStateForTopic(dbSession, topicId, solutionStateType);
            Observer?.PostSetSolutionStateForTopic(dbSession, topicId, solutionStateType);
            return result;
        }

        /// <summary>
        /// Sets one solution's state. A Pre hook exception leaves the state unchanged because the
        /// base is never reached.
        /// </summary>
        public override void SetSolutionState(DBSession dbSession, int solutionId, SolutionStateType solutionStateType)
        {
            Observer?.PreSetSolutionState(dbSession, solutionId, solutionStateType);
            base.SetSolutionState(dbSession, solutionId, solutionStateType);
            Observer?.PostSetSolutionState(dbSession, solutionId, solutionStateType);
        }

        /// <summary>
        /// Manual email to the requestor. requestForChange is forwarded as given, null included.
        /// </summary>
        public override void SendRequestorManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            Observer?.PreSendRequestorManualEmail(dbSession, workOrder, requestForChange);
            base.SendRequestorManualEmail(dbSession, workOrder, requestForChange);
            Observer?.PostSendRequestorManualEmail(dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// Manual email to the technician, in the same Pre, base, Post order as the requestor form.
        /// </summary>
        public override void SendTechnicianManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            Observer?.PreSendTechnicianManualEmail(dbSession, workOrder, requestForChange);
            base.SendTechnicianManualEmail(dbSession, workOrder, requestForChange);
            Observer?.PostSendTechnicianManualEmail(dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// Manual text message to the technician. The Post hook runs only after the base send
        /// returns normally.
        /// </summary>
        public override void SendTechnicianManualTextMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            Observer?.PreSendTechnicianManualTextMessage(dbSession, workOrder, requestForChange);
            base.SendTechnicianManualTextMessage(dbSession, workOrder, requestForChange);
            Observer?.PostSendTechnicianManualTextMessage(dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// attachmentName and fileContent go unchanged to the hooks and the base. Nothing here
        /// checks the name or the content.
        /// </summary>
        public override void AddWorkOrderAttachment(DBSession dbSession, int workOrderId, string attachmentName, FileContent fileContent)
        {
            Observer?.PreAddWorkOrderAttachment(dbSession, workOrderId, attachmentName, fileContent);
            base.AddWorkOrderAttachment(dbSession, workOrderId, attachmentName, fileContent);
            Observer?.PostAddWorkOrderAttachment(dbSession, workOrderId, attachmentName, fileContent);
        }

        /// <summary>
        /// The attachment content is kept in result and never handed to PostGetWorkOrderAttachment.
        /// </summary>
        public override FileContent GetWorkOrderAttachment(DBSession dbSession, int workOrderId, string attachmentName)
        {
            Observer?.PreGetWorkOrderAttachment(dbSession, workOrderId, attachmentName);
            FileContent result = base.GetWorkOrderAttachment(dbSession, workOrderId, attachmentName);
            Observer?.PostGetWorkOrderAttachment(dbSession, workOrderId, attachmentName);
            return result;
        }

        /// <summary>
        /// Solution attachment read. The hooks see the solution id and the name, and the content
        /// goes only to the caller.
        /// </summary>
        public override FileContent GetSolutionAttachment(DBSession dbSession, int solutionId, string attachmentName)
        {
            Observer?.PreGetSolutionAttachment(dbSession, solutionId, attachmentName);
            FileContent result = base.GetSolutionAttachment(dbSession, solutionId, attachmentName);
            Observer?.PostGetSolutionAttachment(dbSession, solutionId, attachmentName);
            return result;
        }

        /// <summary>
        /// No session is taken. The incident and its assignment collection reach the hooks as
        /// passed.
        /// </summary>
        public override void StoreAttachmentsFromTemplate(Incident incident, AssignmentCollection assignments)
        {
            Observer?.PreStoreAttachmentsFromTemplate(incident, assignments);
            base.StoreAttachmentsFromTemplate(incident, assignments);
            Observer?.PostStoreAttachmentsFromTemplate(incident, assignments);
        }

        /// <summary>
        /// Persisting a lifecycle policy is bracketed by the hooks. The policy object is the same
        /// in all three calls.
        /// </summary>
        public override void PersistWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            Observer?.PrePersistWorkOrderLifecyclePolicy(dbSession, workOrderLifecyclePolicy);
            base.PersistWorkOrderLifecyclePolicy(dbSession, workOrderLifecyclePolicy);
            Observer?.PostPersistWorkOrderLifecyclePolicy(dbSession, workOrderLifecyclePolicy);
        }

        /// <summary>
        /// Lifecycle policy delete. A base exception leaves the observer with only the Pre call.
        /// </summary>
        public override void DeleteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            Observer?.PreDeleteWorkOrderLifecyclePolicy(dbSession, workOrderLifecyclePolicy);
            base.DeleteWorkOrderLifecyclePolicy(dbSession, workOrderLifecyclePolicy);
            Observer?.PostDeleteWorkOrderLifecyclePolicy(dbSession, workOrderLifecyclePolicy);
        }

        /// <summary>
        /// Skill routing policy save, forwarded unchanged.
        /// </summary>
        public override void PersistSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            Observer?.PrePersistSkillRoutingPolicy(dbSession, skillRoutingPolicy);
            base.PersistSkillRoutingPolicy(dbSession, skillRoutingPolicy);
            Observer?.PostPersistSkillRoutingPolicy(dbSession, skillRoutingPolicy);
        }

        /// <summary>
        /// Skill routing policy delete. The Post hook gets the policy object after the base has
        /// returned.
        /// </summary>
        public override void DeleteSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            Observer?.PreDeleteSkillRoutingPolicy(dbSession, skillRoutingPolicy);
            base.DeleteSkillRoutingPolicy(dbSession, skillRoutingPolicy);
            Observer?.PostDeleteSkillRoutingPolicy(dbSession, skillRoutingPolicy);
        }

        /// <summary>
        /// skillRoutingTechnician is set only by the base call. The hooks' out strings are
        /// discarded, so the caller's value cannot come from them.
        /// </summary>
        public override bool TryGetSkillRoutingTechnician(DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, out string skillRoutingTechnician)
        {
            Observer?.PreTryGetSkillRoutingTechnician(dbSession, requestor, department, location, type, subType, category, priority, out _);
            bool result = base.TryGetSkillRoutingTechnician(dbSession, requestor, department, location, type, subType, category, priority, out skillRoutingTechnician);
            Observer?.PostTryGetSkillRoutingTechnician(dbSession, requestor, department, location, type, subType, category, priority, out _);
            return result;
        }

        /// <summary>
        /// newSkillRoutingTechnician comes only from the base call. The hooks get the routing
        /// inputs, including whether the work order is new and unsaved and the last and assigned
        /// technicians.
        /// </summary>
        public override bool ShouldApplySkillRoutingPolicy(DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, bool isWorkOrderNewAndUnsaved, bool hasSkillRoutingExecuted, string lastSkillRoutingTechnician, string assignedTechnician, out string newSkillRoutingTechnician)
        {
            Observer?.PreShouldApplySkillRoutingPolicy(dbSession, requestor, department, location, type, subType, category, priority, isWorkOrderNewAndUnsaved, hasSkillRoutingExecuted, lastSkillRoutingTechnician, assignedTechnician, out _);
            bool result = base.ShouldApplySkillRoutingPolicy(dbSession, requestor, department, location, type, subType, category, priority, isWorkOrderNewAndUnsaved, hasSkillRoutingExecuted, lastSkillRoutingTechnician, assignedTechnician, out newSkillRoutingTechnician);
            Observer?.PostShouldApplySkillRoutingPolicy(dbSession, requestor, department, location, type, subType, category, priority, isWorkOrderNewAndUnsaved, hasSkillRoutingExecuted, lastSkillRoutingTechnician, assignedTechnician, out _);
            return result;
        }

        /// <summary>
        /// A null rate from the base is returned as null. The wrapper puts no value in its place.
        /// </summary>
        public override double? GetTechnicianRate(DBSession session, TechnicianInfo technicianInfo)
        {
            Observer?.PreGetTechnicianRate(session, technicianInfo);
            double? result = base.GetTechnicianRate(session, technicianInfo);
            Observer?.PostGetTechnicianRate(session, technicianInfo);
            return result;
        }

        /// <summary>
        /// duplicatePolicy is set by the base call alone. The hooks' out policies are discarded.
        /// </summary>
        public override bool IsDuplicatePolicyCriteria(DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy)
        {
            Observer?.PreIsDuplicatePolicyCriteria(dbSession, policy, out _);
            bool result = base.IsDuplicatePolicyCriteria(dbSession, policy, out duplicatePolicy);
            Observer?.PostIsDuplicatePolicyCriteria(dbSession, policy, out _);
            return result;
        }

        /// <summary>
        /// The duplicate-name answer goes only to the caller. The hooks see the policy that was
        /// checked.
        /// </summary>
        public override bool IsDuplicatePolicyName(DBSession dbSession, RulesPolicy policy)
        {
            Observer?.PreIsDuplicatePolicyName(dbSession, policy);
            bool result = base.IsDuplicatePolicyName(dbSession, policy);
            Observer?.PostIsDuplicatePolicyName(dbSession, policy);
            return result;
        }

        /// <summary>
        /// By the time this runs, the knowledge base client has been set up by HelpDeskDelegator's
        /// static constructor, because constructing this class built a HelpDeskDelegator.
        /// isTechnician is passed to the hooks as given.
        /// </summary>
        public override KnowledgeBaseSearchHandler SearchKnowledgeBase(string searchTerms, bool isTechnician)
        {
            Observer?.PreSearchKnowledgeBase(searchTerms, isTechnician);
            KnowledgeBaseSearchHandler result = base.SearchKnowledgeBase(searchTerms, isTechnician);
            Observer?.PostSearchKnowledgeBase(searchTerms, isTechnician);
            return result;
        }

        /// <summary>
        /// The results come back typed as object and are returned without a cast. The Post hook
        /// sees only the handler.
        /// </summary>
        public override object GetKnowledgeBaseSearchResults(KnowledgeBaseSearchHandler searchHandler)
        {
            Observer?.PreGetKnowledgeBaseSearchResults(searchHandler);
            object result = base.GetKnowledgeBaseSearchResults(searchHandler);
            Observer?.PostGetKnowledgeBaseSearchResults(searchHandler);
            return result;
        }

        /// <summary>
        /// matchingEmailRequestPolicy comes only from the base call. The hooks' out values are
        /// discarded.
        /// </summary>
        public override bool TryGetPolicy(DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy)
        {
            Observer?.PreTryGetPolicy(session, message, out _);
            bool result = base.TryGetPolicy(session, message, out matchingEmailRequestPolicy);
            Observer?.PostTryGetPolicy(session, message, out _);
            return result;
        }

        /// <summary>
        /// Runs the email request policy for one message between the hooks. The same message object
        /// is given to each.
        /// </summary>
        public override void ExecuteEmailRequestPolicy(DBSession session, Message message)
        {
            Observer?.PreExecuteEmailRequestPolicy(session, message);
            base.ExecuteEmailRequestPolicy(session, message);
            Observer?.PostExecuteEmailRequestPolicy(session, message);
        }

        /// <summary>
        /// The localized summary string stays with the caller. The Post hook sees the message it
        /// was built from.
        /// </summary>
        public override string BuildLocalizedEmailSummary(DBSession session, Message message)
        {
            Observer?.PreBuildLocalizedEmailSummary(session, message);
            string result = base.BuildLocalizedEmailSummary(session, message);
            Observer?.PostBuildLocalizedEmailSummary(session, message);
            return result;
        }

        /// <summary>
        /// The mail folders that HelpDeskDelegator's static constructor configured are already set
        /// when this runs. The hooks receive only the session.
        /// </summary>
        public override void CheckEmailRequestMessages(DBSession session)
        {
            Observer?.PreCheckEmailRequestMessages(session);
            base.CheckEmailRequestMessages(session);
            Observer?.PostCheckEmailRequestMessages(session);
        }

        /// <summary>
        /// Email request policy save, bracketed by the hooks.
        /// </summary>
        public override void PersistEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            Observer?.PrePersistEmailRequestPolicy(session, emailRequestPolicy);
            base.PersistEmailRequestPolicy(session, emailRequestPolicy);
            Observer?.PostPersistEmailRequestPolicy(session, emailRequestPolicy);
        }

        /// <summary>
        /// Email request policy delete. If the Pre hook throws, nothing is deleted.
        /// </summary>
        public override void DeleteEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            Observer?.PreDeleteEmailRequestPolicy(session, emailRequestPolicy);
            base.DeleteEmailRequestPolicy(session, emailRequestPolicy);
            Observer?.PostDeleteEmailRequestPolicy(session, emailRequestPolicy);
        }

        /// <summary>
        /// This parameterless override is separate from the one-argument stop that
        /// HelpDeskDelegator.OnDispose calls on the delegator itself. That call does not pass
        /// through here, so observers are not told of it.
        /// </summary>
        public override void StopAndWaitForMailMonitorToCompleteIfRunning()
        {
            Observer?.PreStopAndWaitForMailMonitorToCompleteIfRunning();
            base.StopAndWaitForMailMonitorToCompleteIfRunning();
            Observer?.PostStopAndWaitForMailMonitorToCompleteIfRunning();
        }

        /// <summary>
        /// days, hours and minutes reach the hooks and the base unchanged, zero or negative values
        /// included. The computed date goes only to the caller.
        /// </summary>
        public override DateTime AddTimeToDateTime(DBSession dbSession, DateTime dateTime, int days, int hours, int minutes, bool shouldObeyOperatingSchedule)
        {
            Observer?.PreAddTimeToDateTime(dbSession, dateTime, days, hours, minutes, shouldObeyOperatingSchedule);
            DateTime result = base.AddTimeToDateTime(dbSession, dateTime, days, hours, minutes, shouldObeyOperatingSchedule);
            Observer?.PostAddTimeToDateTime(dbSession, dateTime, days, hours, minutes, shouldObeyOperatingSchedule);
            return result;
        }

        /// <summary>
        /// Parent type infos are returned untouched. The hooks receive only the session.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllParentWorkOrderTypeInfos(DBSession dbSession)
        {
            Observer?.PreGetAllParentWorkOrderTypeInfos(dbSession);
            WorkOrderTypeInfoCollection result = base.GetAllParentWorkOrderTypeInfos(dbSession);
            Observer?.PostGetAllParentWorkOrderTypeInfos(dbSession);
            return result;
        }

        /// <summary>
        /// Sub-type infos, forwarded in the same order.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllWorkOrderSubTypeInfos(DBSession dbSession)
        {
            Observer?.PreGetAllWorkOrderSubTypeInfos(dbSession);
            WorkOrderTypeInfoCollection result = base.GetAllWorkOrderSubTypeInfos(dbSession);
            Observer?.PostGetAllWorkOrderSubTypeInfos(dbSession);
            return result;
        }

        /// <summary>
        /// Category infos. The Post hook runs after the base returns.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllWorkOrderCategoryInfos(DBSession dbSession)
        {
            Observer?.PreGetAllWorkOrderCategoryInfos(dbSession);
            WorkOrderTypeInfoCollection result = base.GetAllWorkOrderCategoryInfos(dbSession);
            Observer?.PostGetAllWorkOrderCategoryInfos(dbSession);
            return result;
        }

        /// <summary>
        /// The same workOrderIds collection goes to all three calls. The parent ids the base finds
        /// go only to the caller.
        /// </summary>
        public override IdCollection GetParentIncidents(DBSession session, IdCollection workOrderIds)
        {
            Observer?.PreGetParentIncidents(session, workOrderIds);
            IdCollection result = base.GetParentIncidents(session, workOrderIds);
            Observer?.PostGetParentIncidents(session, workOrderIds);
            return result;
        }

        /// <summary>
        /// SLA delete. The Post hook gets the agreement object after the base call.
        /// </summary>
        public override void DeleteServiceLevelAgreement(DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement)
        {
            Observer?.PreDeleteServiceLevelAgreement(dbSession, serviceLevelAgreement);
            base.DeleteServiceLevelAgreement(dbSession, serviceLevelAgreement);
            Observer?.PostDeleteServiceLevelAgreement(dbSession, serviceLevelAgreement);
        }

        /// <summary>
        /// oldStatusType is passed alongside the health item, so the hooks see both the item and
        /// the status it had before.
        /// </summary>
        public override void HandleHealthItemStatusChanged(DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType)
        {
            Observer?.PreHandleHealthItemStatusChanged(dbSession, healthItem, oldStatusType);
            base.HandleHealthItemStatusChanged(dbSession, healthItem, oldStatusType);
            Observer?.PostHandleHealthItemStatusChanged(dbSession, healthItem, oldStatusType);
        }

        /// <summary>
        /// The description info stays in result. The hooks see the work order id.
        /// </summary>
        public override WorkOrderNoteInfo FindWorkOrderDescription(DBSession dbSession, int workOrderId)
        {
            Observer?.PreFindWorkOrderDescription(dbSession, workOrderId);
            WorkOrderNoteInfo result = base.FindWorkOrderDescription(dbSession, workOrderId);
            Observer?.PostFindWorkOrderDescription(dbSession, workOrderId);
            return result;
        }

        /// <summary>
        /// The last note is returned only to the caller. The hooks get the session and the id.
        /// </summary>
        public override WorkOrderNoteInfo FindLastWorkOrderNote(DBSession dbSession, int workOrderId)
        {
            Observer?.PreFindLastWorkOrderNote(dbSession, workOrderId);
            WorkOrderNoteInfo result = base.FindLastWorkOrderNote(dbSession, workOrderId);
            Observer?.PostFindLastWorkOrderNote(dbSession, workOrderId);
            return result;
        }

        /// <summary>
        /// failureReason is set only by the base call. The hooks' out reasons are discarded.
        /// </summary>
        public override bool VerifyOpenWorkOrderAction(DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason)
        {
            Observer?.PreVerifyOpenWorkOrderAction(dbSession, workOrderId, out _);
            bool result = base.VerifyOpenWorkOrderAction(dbSession, workOrderId, out failureReason);
            Observer?.PostVerifyOpenWorkOrderAction(dbSession, workOrderId, out _);
            return result;
        }

        /// <summary>
        /// The preview text goes to the caller, not to the Post hook.
        /// </summary>
        public override string GetWorkOrderPreview(DBSession dbSession, int workOrderId)
        {
            Observer?.PreGetWorkOrderPreview(dbSession, workOrderId);
            string result = base.GetWorkOrderPreview(dbSession, workOrderId);
            Observer?.PostGetWorkOrderPreview(dbSession, workOrderId);
            return result;
        }

        /// <summary>
        /// Solution preview. A throwing Post hook means the caller gets no preview.
        /// </summary>
        public override string GetSolutionPreview(DBSession dbSession, int solutionId)
        {
            Observer?.PreGetSolutionPreview(dbSession, solutionId);
            string result = base.GetSolutionPreview(dbSession, solutionId);
            Observer?.PostGetSolutionPreview(dbSession, solutionId);
            return result;
        }

        /// <summary>
        /// This knowledge base search takes a session, unlike SearchKnowledgeBase, so it reaches
        /// the hooks with the session and the terms.
        /// </summary>
        public override KnowledgeBaseSearchHandler SearchKnowledgeBase2(DBSession session, string searchTerms)
        {
            Observer?.PreSearchKnowledgeBase2(session, searchTerms);
            KnowledgeBaseSearchHandler result = base.SearchKnowledgeBase2(session, searchTerms);
            Observer?.PostSearchKnowledgeBase2(session, searchTerms);
            return result;
        }

        /// <summary>
        /// Results for a second-form handler. The DataSet stays with the caller.
        /// </summary>
        public override DataSet GetKnowledgeBaseSearchResults2(DBSession session, KnowledgeBaseSearchHandler searchHandler)
        {
            Observer?.PreGetKnowledgeBaseSearchResults2(session, searchHandler);
            DataSet result = base.GetKnowledgeBaseSearchResults2(session, searchHandler);
            Observer?.PostGetKnowledgeBaseSearchResults2(session, searchHandler);
            return result;
        }

        /// <summary>
        /// The combined name string goes only to the caller.
        /// </summary>
        public override string GetEventPolicyAndSlaName(DBSession session, WorkOrder workOrder)
        {
            Observer?.PreGetEventPolicyAndSlaName(session, workOrder);
            string result = base.GetEventPolicyAndSlaName(session, workOrder);
            Observer?.PostGetEventPolicyAndSlaName(session, workOrder);
            return result;
        }

        /// <summary>
        /// The incident passed as o goes unchanged to both hooks and the base delete.
        /// </summary>
        public override void DeleteIncident(DBSession session, Incident o)
        {
            Observer?.PreDeleteIncident(session, o);
            base.DeleteIncident(session, o);
            Observer?.PostDeleteIncident(session, o);
        }

        /// <summary>
        /// id is typed object, so an int argument is boxed once and that same object goes to both
        /// hooks and the base.
        /// </summary>
        public override Incident GetIncident(DBSession session, object id)
        {
            Observer?.PreGetIncident(session, id);
            Incident result = base.GetIncident(session, id);
            Observer?.PostGetIncident(session, id);
            return result;
        }

        /// <summary>
        /// obtainLock reaches the hooks too, so a locking fetch can be told apart from a plain one.
        /// </summary>
        public override Incident GetIncident(DBSession session, object id, bool obtainLock)
        {
            Observer?.PreGetIncident(session, id, obtainLock);
            Incident result = base.GetIncident(session, id, obtainLock);
            Observer?.PostGetIncident(session, id, obtainLock);
            return result;
        }

        /// <summary>
        /// The lock outcome is returned only to the caller. The hooks see the incident, not whether
        /// the lock was taken.
        /// </summary>
        public override bool LockIncident(DBSession session, Incident lockableObject)
        {
            Observer?.PreLockIncident(session, lockableObject);
            bool result = base.LockIncident(session, lockableObject);
            Observer?.PostLockIncident(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Unlock outcome. PostUnlockIncident runs only if the base unlock did not throw.
        /// </summary>
        public override bool UnlockIncident(DBSession session, Incident lockableObject)
        {
            Observer?.PreUnlockIncident(session, lockableObject);
            bool result = base.UnlockIncident(session, lockableObject);
            Observer?.PostUnlockIncident(session, lockableObject);
            return result;
        }

        /// <summary>
        /// The Convert overloads differ only by info type, so PreConvert and PostConvert here
        /// resolve to the IncidentInfo overloads.
        /// </summary>
        public override Incident Convert(DBSession session, IncidentInfo info)
        {
            Observer?.PreConvert(session, info);
            Incident result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// The count goes only to the caller. The hooks receive the incident id.
        /// </summary>
        public override int GetAssignmentsCount(DBSession session, int incidentId)
        {
            Observer?.PreGetAssignmentsCount(session, incidentId);
            int result = base.GetAssignmentsCount(session, incidentId);
            Observer?.PostGetAssignmentsCount(session, incidentId);
            return result;
        }

        /// <summary>
        /// Open assignment count, forwarded the same way.
        /// </summary>
        public override int GetOpenAssignmentsCount(DBSession session, int incidentId)
        {
            Observer?.PreGetOpenAssignmentsCount(session, incidentId);
            int result = base.GetOpenAssignmentsCount(session, incidentId);
            Observer?.PostGetOpenAssignmentsCount(session, incidentId);
            return result;
        }

        /// <summary>
        /// The open assignments found stay in result. The hooks see the incident id.
        /// </summary>
        public override AssignmentCollection FindOpenAssignments(DBSession session, int incidentId)
        {
            Observer?.PreFindOpenAssignments(session, incidentId);
            AssignmentCollection result = base.FindOpenAssignments(session, incidentId);
            Observer?.PostFindOpenAssignments(session, incidentId);
            return result;
        }

        /// <summary>
        /// The summaries come back as a non-generic IList and are returned as they are.
        /// </summary>
        public override IList FindAssignmentSummaries(DBSession session, int parentId)
        {
            Observer?.PreFindAssignmentSummaries(session, parentId);
            IList result = base.FindAssignmentSummaries(session, parentId);
            Observer?.PostFindAssignmentSummaries(session, parentId);
            return result;
        }

        /// <summary>
        /// The assignment passed as o goes to the hooks and the base delete unchanged.
        /// </summary>
        public override void DeleteAssignment(DBSession session, Assignment o)
        {
            Observer?.PreDeleteAssignment(session, o);
            base.DeleteAssignment(session, o);
            Observer?.PostDeleteAssignment(session, o);
        }

        /// <summary>
        /// The id object is shared by the hooks and the base. The fetched assignment goes only to
        /// the caller.
        /// </summary>
        public override Assignment GetAssignment(DBSession session, object id)
        {
            Observer?.PreGetAssignment(session, id);
            Assignment result = base.GetAssignment(session, id);
            Observer?.PostGetAssignment(session, id);
            return result;
        }

        /// <summary>
        /// Locking variant of GetAssignment. obtainLock is visible to both hooks.
        /// </summary>
        public override Assignment GetAssignment(DBSession session, object id, bool obtainLock)
        {
            Observer?.PreGetAssignment(session, id, obtainLock);
            Assignment result = base.GetAssignment(session, id, obtainLock);
            Observer?.PostGetAssignment(session, id, obtainLock);
            return result;
        }

        /// <summary>
        /// The lock outcome for the assignment is not shown to the observer.
        /// </summary>
        public override bool LockAssignment(DBSession session, Assignment lockableObject)
        {
            Observer?.PreLockAssignment(session, lockableObject);
            bool result = base.LockAssignment(session, lockableObject);
            Observer?.PostLockAssignment(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Assignment info read by id. The info stays in result.
        /// </summary>
        public override AssignmentInfo GetAssignmentInfo(DBSession session, object id)
        {
            Observer?.PreGetAssignmentInfo(session, id);
            AssignmentInfo result = base.GetAssignmentInfo(session, id);
            Observer?.PostGetAssignmentInfo(session, id);
            return result;
        }

        /// <summary>
        /// Assignment unlock. A Pre hook exception leaves the lock as it was because the base never
        /// runs.
        /// </summary>
        public override bool UnlockAssignment(DBSession session, Assignment lockableObject)
        {
            Observer?.PreUnlockAssignment(session, lockableObject);
            bool result = base.UnlockAssignment(session, lockableObject);
            Observer?.PostUnlockAssignment(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Resolves to the AssignmentInfo overloads of the Convert hooks, by the type of info.
        /// </summary>
        public override Assignment Convert(DBSession session, AssignmentInfo info)
        {
            Observer?.PreConvert(session, info);
            Assignment result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// All assignments of an incident. The collection goes only to the caller.
        /// </summary>
        public override AssignmentCollection FindAllAssignments(DBSession session, int incidentId)
        {
            Observer?.PreFindAllAssignments(session, incidentId);
            AssignmentCollection result = base.FindAllAssignments(session, incidentId);
            Observer?.PostFindAllAssignments(session, incidentId);
            return result;
        }

        /// <summary>
        /// Info form of the same lookup, forwarded unchanged.
        /// </summary>
        public override AssignmentInfoCollection FindAllAssignmentInfos(DBSession session, int incidentId)
        {
            Observer?.PreFindAllAssignmentInfos(session, incidentId);
            AssignmentInfoCollection result = base.FindAllAssignmentInfos(session, incidentId);
            Observer?.PostFindAllAssignmentInfos(session, incidentId);
            return result;
        }

        /// <summary>
        /// The created template is returned from the base call. PostCreateIncidentTemplate sees the
        /// argument passed as o.
        /// </summary>
        public override IncidentTemplate CreateIncidentTemplate(DBSession session, IncidentTemplate o)
        {
            Observer?.PreCreateIncidentTemplate(session, o);
            IncidentTemplate result = base.CreateIncidentTemplate(session, o);
            Observer?.PostCreateIncidentTemplate(session, o);
            return result;
        }

        /// <summary>
        /// Incident template save, bracketed by the hooks.
        /// </summary>
        public override void PersistIncidentTemplate(DBSession session, IncidentTemplate o)
        {
            Observer?.PrePersistIncidentTemplate(session, o);
            base.PersistIncidentTemplate(session, o);
            Observer?.PostPersistIncidentTemplate(session, o);
        }

        /// <summary>
        /// Incident template delete. A base exception skips the Post hook.
        /// </summary>
        public override void DeleteIncidentTemplate(DBSession session, IncidentTemplate o)
        {
            Observer?.PreDeleteIncidentTemplate(session, o);
            base.DeleteIncidentTemplate(session, o);
            Observer?.PostDeleteIncidentTemplate(session, o);
        }

        /// <summary>
        /// Template read by id. The hooks get the id object.
        /// </summary>
        public override IncidentTemplate GetIncidentTemplate(DBSession session, object id)
        {
            Observer?.PreGetIncidentTemplate(session, id);
            IncidentTemplate result = base.GetIncidentTemplate(session, id);
            Observer?.PostGetIncidentTemplate(session, id);
            return result;
        }

        /// <summary>
        /// Locking template read. obtainLock goes to both hooks.
        /// </summary>
        public override IncidentTemplate GetIncidentTemplate(DBSession session, object id, bool obtainLock)
        {
            Observer?.PreGetIncidentTemplate(session, id, obtainLock);
            IncidentTemplate result = base.GetIncidentTemplate(session, id, obtainLock);
            Observer?.PostGetIncidentTemplate(session, id, obtainLock);
            return result;
        }

        /// <summary>
        /// The template info stays with the caller.
        /// </summary>
        public override IncidentTemplateInfo GetIncidentTemplateInfo(DBSession session, object id)
        {
            Observer?.PreGetIncidentTemplateInfo(session, id);
            IncidentTemplateInfo result = base.GetIncidentTemplateInfo(session, id);
            Observer?.PostGetIncidentTemplateInfo(session, id);
            return result;
        }

        /// <summary>
        /// Template lock. The bool outcome is not reported to the observer.
        /// </summary>
        public override bool LockIncidentTemplate(DBSession session, IncidentTemplate lockableObject)
        {
            Observer?.PreLockIncidentTemplate(session, lockableObject);
            bool result = base.LockIncidentTemplate(session, lockableObject);
            Observer?.PostLockIncidentTemplate(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Template unlock, forwarded in the same order.
        /// </summary>
        public override bool UnlockIncidentTemplate(DBSession session, IncidentTemplate lockableObject)
        {
            Observer?.PreUnlockIncidentTemplate(session, lockableObject);
            bool result = base.UnlockIncidentTemplate(session, lockableObject);
            Observer?.PostUnlockIncidentTemplate(session, lockableObject);
            return result;
        }

        /// <summary>
        /// ConvertTemplate hooks resolve to the IncidentTemplateInfo overload, by the static type
        /// of info.
        /// </summary>
        public override IncidentTemplate ConvertTemplate(DBSession session, IncidentTemplateInfo info)
        {
            Observer?.PreConvertTemplate(session, info);
            IncidentTemplate result = base.ConvertTemplate(session, info);
            Observer?.PostConvertTemplate(session, info);
            return result;
        }

        /// <summary>
        /// All incident templates. The collection is returned untouched.
        /// </summary>
        public override IncidentTemplateCollection GetAllIncidentTemplates(DBSession session)
        {
            Observer?.PreGetAllIncidentTemplates(session);
            IncidentTemplateCollection result = base.GetAllIncidentTemplates(session);
            Observer?.PostGetAllIncidentTemplates(session);
            return result;
        }

        /// <summary>
        /// All incident template infos. The hooks receive only the session.
        /// </summary>
        public override IncidentTemplateInfoCollection GetAllIncidentTemplateInfos(DBSession session)
        {
            Observer?.PreGetAllIncidentTemplateInfos(session);
            IncidentTemplateInfoCollection result = base.GetAllIncidentTemplateInfos(session);
            Observer?.PostGetAllIncidentTemplateInfos(session);
            return result;
        }

        /// <summary>
        /// The created assignment template is returned from the base. The hooks see the argument
        /// passed as o.
        /// </summary>
        public override AssignmentTemplate CreateAssignmentTemplate(DBSession session, AssignmentTemplate o)
        {
            Observer?.PreCreateAssignmentTemplate(session, o);
            AssignmentTemplate result = base.CreateAssignmentTemplate(session, o);
            Observer?.PostCreateAssignmentTemplate(session, o);
            return result;
        }

        /// <summary>
        /// Assignment template save.
        /// </summary>
        public override void PersistAssignmentTemplate(DBSession session, AssignmentTemplate o)
        {
            Observer?.PrePersistAssignmentTemplate(session, o);
            base.PersistAssignmentTemplate(session, o);
            Observer?.PostPersistAssignmentTemplate(session, o);
        }

        /// <summary>
        /// Assignment template delete. The Post hook runs only after the base returns.
        /// </summary>
        public override void DeleteAssignmentTemplate(DBSession session, AssignmentTemplate o)
        {
            Observer?.PreDeleteAssignmentTemplate(session, o);
            base.DeleteAssignmentTemplate(session, o);
            Observer?.PostDeleteAssignmentTemplate(session, o);
        }

        /// <summary>
        /// Assignment template read by id.
        /// </summary>
        public override AssignmentTemplate GetAssignmentTemplate(DBSession session, object id)
        {
            Observer?.PreGetAssignmentTemplate(session, id);
            AssignmentTemplate result = base.GetAssignmentTemplate(session, id);
            Observer?.PostGetAssignmentTemplate(session, id);
            return result;
        }

        /// <summary>
        /// Locking read. obtainLock is shown to the hooks.
        /// </summary>
        public override AssignmentTemplate GetAssignmentTemplate(DBSession session, object id, bool obtainLock)
        {
            Observer?.PreGetAssignmentTemplate(session, id, obtainLock);
            AssignmentTemplate result = base.GetAssignmentTemplate(session, id, obtainLock);
            Observer?.PostGetAssignmentTemplate(session, id, obtainLock);
            return result;
        }

        /// <summary>
        /// Assignment template lock. The outcome goes only to the caller.
        /// </summary>
        public override bool LockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject)
        {
            Observer?.PreLockAssignmentTemplate(session, lockableObject);
            bool result = base.LockAssignmentTemplate(session, lockableObject);
            Observer?.PostLockAssignmentTemplate(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Assignment template unlock.
        /// </summary>
        public override bool UnlockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject)
        {
            Observer?.PreUnlockAssignmentTemplate(session, lockableObject);
            bool result = base.UnlockAssignmentTemplate(session, lockableObject);
            Observer?.PostUnlockAssignmentTemplate(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Resolves to the AssignmentTemplateInfo overloads of the ConvertTemplate hooks.
        /// </summary>
        public override AssignmentTemplate ConvertTemplate(DBSession session, AssignmentTemplateInfo info)
        {
            Observer?.PreConvertTemplate(session, info);
            AssignmentTemplate result = base.ConvertTemplate(session, info);
            Observer?.PostConvertTemplate(session, info);
            return result;
        }

        /// <summary>
        /// All assignment templates, returned untouched.
        /// </summary>
        public override AssignmentTemplateCollection GetAllAssignmentTemplates(DBSession session)
        {
            Observer?.PreGetAllAssignmentTemplates(session);
            AssignmentTemplateCollection result = base.GetAllAssignmentTemplates(session);
            Observer?.PostGetAllAssignmentTemplates(session);
            return result;
        }

        /// <summary>
        /// All assignment template infos.
        /// </summary>
        public override AssignmentTemplateInfoCollection GetAllAssignmentTemplateInfos(DBSession session)
        {
            Observer?.PreGetAllAssignmentTemplateInfos(session);
            AssignmentTemplateInfoCollection result = base.GetAllAssignmentTemplateInfos(session);
            Observer?.PostGetAllAssignmentTemplateInfos(session);
            return result;
        }

        /// <summary>
        /// Templates under one incident template. The hooks see that template's id.
        /// </summary>
        public override AssignmentTemplateCollection FindAllAssignmentTemplates(DBSession session, int incidentTemplateId)
        {
            Observer?.PreFindAllAssignmentTemplates(session, incidentTemplateId);
            AssignmentTemplateCollection result = base.FindAllAssignmentTemplates(session, incidentTemplateId);
            Observer?.PostFindAllAssignmentTemplates(session, incidentTemplateId);
            return result;
        }

        /// <summary>
        /// The assignment template count goes only to the caller.
        /// </summary>
        public override int GetAssignmentTemplateCount(DBSession session, int incidentTemplateId)
        {
            Observer?.PreGetAssignmentTemplateCount(session, incidentTemplateId);
            int result = base.GetAssignmentTemplateCount(session, incidentTemplateId);
            Observer?.PostGetAssignmentTemplateCount(session, incidentTemplateId);
            return result;
        }

        /// <summary>
        /// Open assignment template count, forwarded the same way.
        /// </summary>
        public override int GetOpenAssignmentTemplateCount(DBSession session, int incidentTemplateId)
        {
            Observer?.PreGetOpenAssignmentTemplateCount(session, incidentTemplateId);
            int result = base.GetOpenAssignmentTemplateCount(session, incidentTemplateId);
            Observer?.PostGetOpenAssignmentTemplateCount(session, incidentTemplateId);
            return result;
        }

        /// <summary>
        /// Work order info by id. The same id object reaches every call.
        /// </summary>
        public override WorkOrderInfo GetWorkOrderInfo(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderInfo(session, id);
            WorkOrderInfo result = base.GetWorkOrderInfo(session, id);
            Observer?.PostGetWorkOrderInfo(session, id);
            return result;
        }

        /// <summary>
        /// Infos for the listed ids. The ids collection is passed as given to all three calls.
        /// </summary>
        public override WorkOrderInfoCollection GetWorkOrderInfos(DBSession session, IdCollection ids)
        {
            Observer?.PreGetWorkOrderInfos(session, ids);
            WorkOrderInfoCollection result = base.GetWorkOrderInfos(session, ids);
            Observer?.PostGetWorkOrderInfos(session, ids);
            return result;
        }

        /// <summary>
        /// Resolves to the WorkOrderInfo overloads of the Convert hooks.
        /// </summary>
        public override WorkOrder Convert(DBSession session, WorkOrderInfo info)
        {
            Observer?.PreConvert(session, info);
            WorkOrder result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Work order lock. The hooks see the work order, not whether the lock succeeded.
        /// </summary>
        public override bool LockWorkOrder(DBSession session, WorkOrder lockableObject)
        {
            Observer?.PreLockWorkOrder(session, lockableObject);
            bool result = base.LockWorkOrder(session, lockableObject);
            Observer?.PostLockWorkOrder(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Work order unlock. A throwing Post hook hides the base's answer from the caller.
        /// </summary>
        public override bool UnlockWorkOrder(DBSession session, WorkOrder lockableObject)
        {
            Observer?.PreUnlockWorkOrder(session, lockableObject);
            bool result = base.UnlockWorkOrder(session, lockableObject);
            Observer?.PostUnlockWorkOrder(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Assignments for a list of incident ids, returned as a non-generic IList.
        /// </summary>
        public override IList GetAssignmentsForIncidentList(DBSession session, IdCollection ids)
        {
            Observer?.PreGetAssignmentsForIncidentList(session, ids);
            IList result = base.GetAssignmentsForIncidentList(session, ids);
            Observer?.PostGetAssignmentsForIncidentList(session, ids);
            return result;
        }

        /// <summary>
        /// Assignments for a list of template ids. The result is untouched.
        /// </summary>
        public override IList GetAssignmentsForTemplateList(DBSession session, IdCollection ids)
        {
            Observer?.PreGetAssignmentsForTemplateList(session, ids);
            IList result = base.GetAssignmentsForTemplateList(session, ids);
            Observer?.PostGetAssignmentsForTemplateList(session, ids);
            return result;
        }

        /// <summary>
        /// The returned id collection comes only from the base. The hooks see the ids that were
        /// requested.
        /// </summary>
        public override IdCollection BatchUnlockWorkOrders(DBSession session, IdCollection ids)
        {
            Observer?.PreBatchUnlockWorkOrders(session, ids);
            IdCollection result = base.BatchUnlockWorkOrders(session, ids);
            Observer?.PostBatchUnlockWorkOrders(session, ids);
            return result;
        }

        /// <summary>
        /// Batch lock. The same ids go to both hooks, and the base's returned collection goes to
        /// the caller.
        /// </summary>
        public override IdCollection BatchLockWorkOrders(DBSession session, IdCollection ids)
        {
            Observer?.PreBatchLockWorkOrders(session, ids);
            IdCollection result = base.BatchLockWorkOrders(session, ids);
            Observer?.PostBatchLockWorkOrders(session, ids);
            return result;
        }

        /// <summary>
        /// Permission lookup for one id. The permission stays in result.
        /// </summary>
        public override WorkOrderPermission GetWorkOrderPermission(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderPermission(session, id);
            WorkOrderPermission result = base.GetWorkOrderPermission(session, id);
            Observer?.PostGetWorkOrderPermission(session, id);
            return result;
        }

        /// <summary>
        /// Permissions for a list of ids, forwarded unchanged.
        /// </summary>
        public override WorkOrderPermissionCollection GetWorkOrderPermissions(DBSession session, IdCollection ids)
        {
            Observer?.PreGetWorkOrderPermissions(session, ids);
            WorkOrderPermissionCollection result = base.GetWorkOrderPermissions(session, ids);
            Observer?.PostGetWorkOrderPermissions(session, ids);
            return result;
        }

        /// <summary>
        /// Status lookup by id. The hooks see only the id.
        /// </summary>
        public override WorkOrderStatus GetWorkOrderStatus(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderStatus(session, id);
            WorkOrderStatus result = base.GetWorkOrderStatus(session, id);
            Observer?.PostGetWorkOrderStatus(session, id);
            return result;
        }

        /// <summary>
        /// The closed status is returned from the base. The hooks receive only the session.
        /// </summary>
        public override WorkOrderStatus GetClosedWorkOrderStatus(DBSession session)
        {
            Observer?.PreGetClosedWorkOrderStatus(session);
            WorkOrderStatus result = base.GetClosedWorkOrderStatus(session);
            Observer?.PostGetClosedWorkOrderStatus(session);
            return result;
        }

        /// <summary>
        /// Open status lookup, in the same order.
        /// </summary>
        public override WorkOrderStatus GetOpenWorkOrderStatus(DBSession session)
        {
            Observer?.PreGetOpenWorkOrderStatus(session);
            WorkOrderStatus result = base.GetOpenWorkOrderStatus(session);
            Observer?.PostGetOpenWorkOrderStatus(session);
            return result;
        }

        /// <summary>
        /// The created work order type is returned from the base. The hooks see the argument passed
        /// as o.
        /// </summary>
        public override WorkOrderType CreateWorkOrderType(DBSession session, WorkOrderType o)
        {
            Observer?.PreCreateWorkOrderType(session, o);
            WorkOrderType result = base.CreateWorkOrderType(session, o);
            Observer?.PostCreateWorkOrderType(session, o);
            return result;
        }

        /// <summary>
        /// All work order types.
        /// </summary>
        public override WorkOrderTypeCollection GetAllWorkOrderTypes(DBSession session)
        {
            Observer?.PreGetAllWorkOrderTypes(session);
            WorkOrderTypeCollection result = base.GetAllWorkOrderTypes(session);
            Observer?.PostGetAllWorkOrderTypes(session);
            return result;
        }

        /// <summary>
        /// All work order type infos.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllWorkOrderTypeInfos(DBSession session)
        {
            Observer?.PreGetAllWorkOrderTypeInfos(session);
            WorkOrderTypeInfoCollection result = base.GetAllWorkOrderTypeInfos(session);
            Observer?.PostGetAllWorkOrderTypeInfos(session);
            return result;
        }

        /// <summary>
        /// Work order type save. A Pre hook exception prevents the save.
        /// </summary>
        public override void PersistWorkOrderType(DBSession session, WorkOrderType o)
        {
            Observer?.PrePersistWorkOrderType(session, o);
            base.PersistWorkOrderType(session, o);
            Observer?.PostPersistWorkOrderType(session, o);
        }

        /// <summary>
        /// Resolves to the WorkOrderTypeInfo overloads of the Convert hooks.
        /// </summary>
        public override WorkOrderType Convert(DBSession session, WorkOrderTypeInfo info)
        {
            Observer?.PreConvert(session, info);
            WorkOrderType result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Type info by id.
        /// </summary>
        public override WorkOrderTypeInfo GetWorkOrderTypeInfo(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderTypeInfo(session, id);
            WorkOrderTypeInfo result = base.GetWorkOrderTypeInfo(session, id);
            Observer?.PostGetWorkOrderTypeInfo(session, id);
            return result;
        }

        /// <summary>
        /// All types. The collection is returned untouched.
        /// </summary>
        public override WorkOrderTypeCollection GetAllTypes(DBSession session)
        {
            Observer?.PreGetAllTypes(session);
            WorkOrderTypeCollection result = base.GetAllTypes(session);
            Observer?.PostGetAllTypes(session);
            return result;
        }

        /// <summary>
        /// parent is typed object and goes as given to the hooks and the base, null included.
        /// </summary>
        public override WorkOrderTypeCollection FindWorkOrderTypesByNameAndParent(DBSession session, string name, object parent)
        {
            Observer?.PreFindWorkOrderTypesByNameAndParent(session, name, parent);
            WorkOrderTypeCollection result = base.FindWorkOrderTypesByNameAndParent(session, name, parent);
            Observer?.PostFindWorkOrderTypesByNameAndParent(session, name, parent);
            return result;
        }

        /// <summary>
        /// The null-parent form of the name lookup. The hooks get only the name.
        /// </summary>
        public override WorkOrderTypeCollection FindWorkOrderTypesByNameAndNullParent(DBSession session, string name)
        {
            Observer?.PreFindWorkOrderTypesByNameAndNullParent(session, name);
            WorkOrderTypeCollection result = base.FindWorkOrderTypesByNameAndNullParent(session, name);
            Observer?.PostFindWorkOrderTypesByNameAndNullParent(session, name);
            return result;
        }

        /// <summary>
        /// Type by name. The match goes only to the caller.
        /// </summary>
        public override WorkOrderType GetWorkOrderType(DBSession session, string name)
        {
            Observer?.PreGetWorkOrderType(session, name);
            WorkOrderType result = base.GetWorkOrderType(session, name);
            Observer?.PostGetWorkOrderType(session, name);
            return result;
        }

        /// <summary>
        /// The created solution is returned from the base. The hooks see the argument passed as o.
        /// </summary>
        public override Solution CreateSolution(DBSession session, Solution o)
        {
            Observer?.PreCreateSolution(session, o);
            Solution result = base.CreateSolution(session, o);
            Observer?.PostCreateSolution(session, o);
            return result;
        }

        /// <summary>
        /// Solution save, bracketed by the hooks.
        /// </summary>
        public override void PersistSolution(DBSession session, Solution o)
        {
            Observer?.PrePersistSolution(session, o);
            base.PersistSolution(session, o);
            Observer?.PostPersistSolution(session, o);
        }

        /// <summary>
        /// Solution read by id.
        /// </summary>
        public override Solution GetSolution(DBSession session, object id)
        {
            Observer?.PreGetSolution(session, id);
            Solution result = base.GetSolution(session, id);
            Observer?.PostGetSolution(session, id);
            return result;
        }

        /// <summary>
        /// Locking solution read. obtainLock is visible to the hooks.
        /// </summary>
        public override Solution GetSolution(DBSession session, object id, bool obtainLock)
        {
            Observer?.PreGetSolution(session, id, obtainLock);
            Solution result = base.GetSolution(session, id, obtainLock);
            Observer?.PostGetSolution(session, id, obtainLock);
            return result;
        }

        /// <summary>
        /// Solution info by id.
        /// </summary>
        public override SolutionInfo GetSolutionInfo(DBSession session, object id)
        {
            Observer?.PreGetSolutionInfo(session, id);
            SolutionInfo result = base.GetSolutionInfo(session, id);
            Observer?.PostGetSolutionInfo(session, id);
            return result;
        }

        /// <summary>
        /// Resolves to the SolutionInfo overloads of the Convert hooks.
        /// </summary>
        public override Solution Convert(DBSession session, SolutionInfo info)
        {
            Observer?.PreConvert(session, info);
            Solution result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// All solution infos.
        /// </summary>
        public override SolutionInfoCollection GetAllSolutionInfos(DBSession session)
        {
            Observer?.PreGetAllSolutionInfos(session);
            SolutionInfoCollection result = base.GetAllSolutionInfos(session);
            Observer?.PostGetAllSolutionInfos(session);
            return result;
        }

        /// <summary>
        /// All solutions, returned untouched.
        /// </summary>
        public override SolutionCollection GetAllSolutions(DBSession session)
        {
            Observer?.PreGetAllSolutions(session);
            SolutionCollection result = base.GetAllSolutions(session);
            Observer?.PostGetAllSolutions(session);
            return result;
        }

        /// <summary>
        /// Solution lock. The outcome is not shown to the observer.
        /// </summary>
        public override bool LockSolution(DBSession session, Solution lockableObject)
        {
            Observer?.PreLockSolution(session, lockableObject);
            bool result = base.LockSolution(session, lockableObject);
            Observer?.PostLockSolution(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Solution unlock.
        /// </summary>
        public override bool UnlockSolution(DBSession session, Solution lockableObject)
        {
            Observer?.PreUnlockSolution(session, lockableObject);
            bool result = base.UnlockSolution(session, lockableObject);
            Observer?.PostUnlockSolution(session, lockableObject);
            return result;
        }

        /// <summary>
        /// The created SLA is returned from the base. The hooks see the argument passed as o.
        /// </summary>
        public override ServiceLevelAgreement CreateServiceLevelAgreement(DBSession session, ServiceLevelAgreement o)
        {
            Observer?.PreCreateServiceLevelAgreement(session, o);
            ServiceLevelAgreement result = base.CreateServiceLevelAgreement(session, o);
            Observer?.PostCreateServiceLevelAgreement(session, o);
            return result;
        }

        /// <summary>
        /// SLA save. The Post hook runs only after a normal return.
        /// </summary>
        public override void PersistServiceLevelAgreement(DBSession session, ServiceLevelAgreement o)
        {
            Observer?.PrePersistServiceLevelAgreement(session, o);
            base.PersistServiceLevelAgreement(session, o);
            Observer?.PostPersistServiceLevelAgreement(session, o);
        }

        /// <summary>
        /// SLA read by id.
        /// </summary>
        public override ServiceLevelAgreement GetServiceLevelAgreement(DBSession session, object id)
        {
            Observer?.PreGetServiceLevelAgreement(session, id);
            ServiceLevelAgreement result = base.GetServiceLevelAgreement(session, id);
            Observer?.PostGetServiceLevelAgreement(session, id);
            return result;
        }

        /// <summary>
        /// Resolves to the ServiceLevelAgreementInfo overloads of the Convert hooks.
        /// </summary>
        public override ServiceLevelAgreement Convert(DBSession session, ServiceLevelAgreementInfo info)
        {
            Observer?.PreConvert(session, info);
            ServiceLevelAgreement result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// All SLAs.
        /// </summary>
        public override ServiceLevelAgreementCollection GetAllServiceLevelAgreements(DBSession session)
        {
            Observer?.PreGetAllServiceLevelAgreements(session);
            ServiceLevelAgreementCollection result = base.GetAllServiceLevelAgreements(session);
            Observer?.PostGetAllServiceLevelAgreements(session);
            return result;
        }

        /// <summary>
        /// All SLA infos.
        /// </summary>
        public override ServiceLevelAgreementInfoCollection GetAllServiceLevelAgreementInfos(DBSession session)
        {
            Observer?.PreGetAllServiceLevelAgreementInfos(session);
            ServiceLevelAgreementInfoCollection result = base.GetAllServiceLevelAgreementInfos(session);
            Observer?.PostGetAllServiceLevelAgreementInfos(session);
            return result;
        }

        /// <summary>
        /// SLA info by id.
        /// </summary>
        public override ServiceLevelAgreementInfo GetServiceLevelAgreementInfo(DBSession session, object id)
        {
            Observer?.PreGetServiceLevelAgreementInfo(session, id);
            ServiceLevelAgreementInfo result = base.GetServiceLevelAgreementInfo(session, id);
            Observer?.PostGetServiceLevelAgreementInfo(session, id);
            return result;
        }

        /// <summary>
        /// SLA lookup by name. slaName goes unchanged to all three calls.
        /// </summary>
        public override ServiceLevelAgreementCollection FindSlaByName(DBSession session, string slaName)
        {
            Observer?.PreFindSlaByName(session, slaName);
            ServiceLevelAgreementCollection result = base.FindSlaByName(session, slaName);
            Observer?.PostFindSlaByName(session, slaName);
            return result;
        }

        /// <summary>
        /// The created knowledge base type is returned from the base.
        /// </summary>
        public override KnowledgeBaseType CreateKnowledgeBaseType(DBSession session, KnowledgeBaseType o)
        {
            Observer?.PreCreateKnowledgeBaseType(session, o);
            KnowledgeBaseType result = base.CreateKnowledgeBaseType(session, o);
            Observer?.PostCreateKnowledgeBaseType(session, o);
            return result;
        }

        /// <summary>
        /// Knowledge base type save.
        /// </summary>
        public override void PersistKnowledgeBaseType(DBSession session, KnowledgeBaseType o)
        {
            Observer?.PrePersistKnowledgeBaseType(session, o);
            base.PersistKnowledgeBaseType(session, o);
            Observer?.PostPersistKnowledgeBaseType(session, o);
        }

        /// <summary>
        /// Knowledge base type delete. A base exception skips the Post hook.
        /// </summary>
        public override void DeleteKnowledgeBaseType(DBSession session, KnowledgeBaseType o)
        {
            Observer?.PreDeleteKnowledgeBaseType(session, o);
            base.DeleteKnowledgeBaseType(session, o);
            Observer?.PostDeleteKnowledgeBaseType(session, o);
        }

        /// <summary>
        /// Knowledge base type read by id.
        /// </summary>
        public override KnowledgeBaseType GetKnowledgeBaseType(DBSession session, object id)
        {
            Observer?.PreGetKnowledgeBaseType(session, id);
            KnowledgeBaseType result = base.GetKnowledgeBaseType(session, id);
            Observer?.PostGetKnowledgeBaseType(session, id);
            return result;
        }

        /// <summary>
        /// Locking read. obtainLock is passed to the hooks.
        /// </summary>
        public override KnowledgeBaseType GetKnowledgeBaseType(DBSession session, object id, bool obtainLock)
        {
            Observer?.PreGetKnowledgeBaseType(session, id, obtainLock);
            KnowledgeBaseType result = base.GetKnowledgeBaseType(session, id, obtainLock);
            Observer?.PostGetKnowledgeBaseType(session, id, obtainLock);
            return result;
        }

        /// <summary>
        /// Resolves to the KnowledgeBaseTypeInfo overloads of the Convert hooks.
        /// </summary>
        public override KnowledgeBaseType Convert(DBSession session, KnowledgeBaseTypeInfo info)
        {
            Observer?.PreConvert(session, info);
            KnowledgeBaseType result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// All knowledge base types.
        /// </summary>
        public override KnowledgeBaseTypeCollection GetAllKnowledgeBaseTypes(DBSession session)
        {
            Observer?.PreGetAllKnowledgeBaseTypes(session);
            KnowledgeBaseTypeCollection result = base.GetAllKnowledgeBaseTypes(session);
            Observer?.PostGetAllKnowledgeBaseTypes(session);
            return result;
        }

        /// <summary>
        /// Knowledge base type lock. The outcome goes only to the caller.
        /// </summary>
        public override bool LockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject)
        {
            Observer?.PreLockKnowledgeBaseType(session, lockableObject);
            bool result = base.LockKnowledgeBaseType(session, lockableObject);
            Observer?.PostLockKnowledgeBaseType(session, lockableObject);
            return result;
        }

        /// <summary>
        /// Knowledge base type unlock.
        /// </summary>
        public override bool UnlockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject)
        {
            Observer?.PreUnlockKnowledgeBaseType(session, lockableObject);
            bool result = base.UnlockKnowledgeBaseType(session, lockableObject);
            Observer?.PostUnlockKnowledgeBaseType(session, lockableObject);
            return result;
        }

        /// <summary>
        /// The created status is returned from the base. The hooks see the argument passed as o.
        /// </summary>
        public override WorkOrderStatus CreateWorkOrderStatus(DBSession session, WorkOrderStatus o)
        {
            Observer?.PreCreateWorkOrderStatus(session, o);
            WorkOrderStatus result = base.CreateWorkOrderStatus(session, o);
            Observer?.PostCreateWorkOrderStatus(session, o);
            return result;
        }

        /// <summary>
        /// All statuses.
        /// </summary>
        public override WorkOrderStatusCollection GetAllWorkOrderStatuses(DBSession session)
        {
            Observer?.PreGetAllWorkOrderStatuses(session);
            WorkOrderStatusCollection result = base.GetAllWorkOrderStatuses(session);
            Observer?.PostGetAllWorkOrderStatuses(session);
            return result;
        }

        /// <summary>
        /// All status infos.
        /// </summary>
        public override WorkOrderStatusInfoCollection GetAllWorkOrderStatusInfos(DBSession session)
        {
            Observer?.PreGetAllWorkOrderStatusInfos(session);
            WorkOrderStatusInfoCollection result = base.GetAllWorkOrderStatusInfos(session);
            Observer?.PostGetAllWorkOrderStatusInfos(session);
            return result;
        }

        /// <summary>
        /// Status parents. The collection is returned untouched.
        /// </summary>
        public override WorkOrderStatusCollection GetAllWorkOrderStatusParents(DBSession session)
        {
            Observer?.PreGetAllWorkOrderStatusParents(session);
            WorkOrderStatusCollection result = base.GetAllWorkOrderStatusParents(session);
            Observer?.PostGetAllWorkOrderStatusParents(session);
            return result;
        }

        /// <summary>
        /// Status save.
        /// </summary>
        public override void PersistWorkOrderStatus(DBSession session, WorkOrderStatus o)
        {
            Observer?.PrePersistWorkOrderStatus(session, o);
            base.PersistWorkOrderStatus(session, o);
            Observer?.PostPersistWorkOrderStatus(session, o);
        }

        /// <summary>
        /// Status delete. If the Pre hook throws, nothing is deleted.
        /// </summary>
        public override void DeleteWorkOrderStatus(DBSession session, WorkOrderStatus o)
        {
            Observer?.PreDeleteWorkOrderStatus(session, o);
            base.DeleteWorkOrderStatus(session, o);
            Observer?.PostDeleteWorkOrderStatus(session, o);
        }

        /// <summary>
        /// Resolves to the WorkOrderStatusInfo overloads of the Convert hooks.
        /// </summary>
        public override WorkOrderStatus Convert(DBSession session, WorkOrderStatusInfo info)
        {
            Observer?.PreConvert(session, info);
            WorkOrderStatus result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Status info by id.
        /// </summary>
        public override WorkOrderStatusInfo GetWorkOrderStatusInfo(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderStatusInfo(session, id);
            WorkOrderStatusInfo result = base.GetWorkOrderStatusInfo(session, id);
            Observer?.PostGetWorkOrderStatusInfo(session, id);
            return result;
        }

        /// <summary>
        /// Status lookup by name. The name goes as given to all three calls.
        /// </summary>
        public override WorkOrderStatusCollection FindWorkOrderStatusByName(DBSession session, string name)
        {
            Observer?.PreFindWorkOrderStatusByName(session, name);
            WorkOrderStatusCollection result = base.FindWorkOrderStatusByName(session, name);
            Observer?.PostFindWorkOrderStatusByName(session, name);
            return result;
        }

        /// <summary>
        /// Lifecycle state save, bracketed by the hooks.
        /// </summary>
        public override void PersistWorkOrderLifecycleState(DBSession session, WorkOrderLifecycleState o)
        {
            Observer?.PrePersistWorkOrderLifecycleState(session, o);
            base.PersistWorkOrderLifecycleState(session, o);
            Observer?.PostPersistWorkOrderLifecycleState(session, o);
        }

        /// <summary>
        /// Lifecycle state read by id.
        /// </summary>
        public override WorkOrderLifecycleState GetWorkOrderLifecycleState(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderLifecycleState(session, id);
            WorkOrderLifecycleState result = base.GetWorkOrderLifecycleState(session, id);
            Observer?.PostGetWorkOrderLifecycleState(session, id);
            return result;
        }

        /// <summary>
        /// Lifecycle policy read by id.
        /// </summary>
        public override WorkOrderLifecyclePolicy GetWorkOrderLifecyclePolicy(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderLifecyclePolicy(session, id);
            WorkOrderLifecyclePolicy result = base.GetWorkOrderLifecyclePolicy(session, id);
            Observer?.PostGetWorkOrderLifecyclePolicy(session, id);
            return result;
        }

        /// <summary>
        /// All lifecycle policies.
        /// </summary>
        public override WorkOrderLifecyclePolicyCollection GetAllWorkOrderLifecyclePolicies(DBSession session)
        {
            Observer?.PreGetAllWorkOrderLifecyclePolicies(session);
            WorkOrderLifecyclePolicyCollection result = base.GetAllWorkOrderLifecyclePolicies(session);
            Observer?.PostGetAllWorkOrderLifecyclePolicies(session);
            return result;
        }

        /// <summary>
        /// Skill routing policy read by id.
        /// </summary>
        public override SkillRoutingPolicy GetSkillRoutingPolicy(DBSession session, object id)
        {
            Observer?.PreGetSkillRoutingPolicy(session, id);
            SkillRoutingPolicy result = base.GetSkillRoutingPolicy(session, id);
            Observer?.PostGetSkillRoutingPolicy(session, id);
            return result;
        }

        /// <summary>
        /// All auto-log entries. The hooks receive only the session.
        /// </summary>
        public override WorkOrderAutoLogEntryCollection GetAllAutoLogEntries(DBSession session)
        {
            Observer?.PreGetAllAutoLogEntries(session);
            WorkOrderAutoLogEntryCollection result = base.GetAllAutoLogEntries(session);
            Observer?.PostGetAllAutoLogEntries(session);
            return result;
        }

        /// <summary>
        /// Auto-log entries of one work order. The hooks see its id.
        /// </summary>
        public override AutoLogEntryCollection GetAllWorkOrderAutoLogEntries(DBSession session, int workOrderId)
        {
            Observer?.PreGetAllWorkOrderAutoLogEntries(session, workOrderId);
            AutoLogEntryCollection result = base.GetAllWorkOrderAutoLogEntries(session, workOrderId);
            Observer?.PostGetAllWorkOrderAutoLogEntries(session, workOrderId);
            return result;
        }

        /// <summary>
        /// Note read by id.
        /// </summary>
        public override WorkOrderNote GetWorkOrderNote(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderNote(session, id);
            WorkOrderNote result = base.GetWorkOrderNote(session, id);
            Observer?.PostGetWorkOrderNote(session, id);
            return result;
        }

        /// <summary>
        /// Notes for the listed ids. The collection is returned untouched.
        /// </summary>
        public override WorkOrderNoteCollection GetWorkOrderNotes(DBSession session, IdCollection ids)
        {
            Observer?.PreGetWorkOrderNotes(session, ids);
            WorkOrderNoteCollection result = base.GetWorkOrderNotes(session, ids);
            Observer?.PostGetWorkOrderNotes(session, ids);
            return result;
        }

        /// <summary>
        /// Queued message notes. The hooks get only the session.
        /// </summary>
        public override WorkOrderNoteCollection GetQueuedMessageNotes(DBSession session)
        {
            Observer?.PreGetQueuedMessageNotes(session);
            WorkOrderNoteCollection result = base.GetQueuedMessageNotes(session);
            Observer?.PostGetQueuedMessageNotes(session);
            return result;
        }

        /// <summary>
        /// The created note category is returned from the base.
        /// </summary>
        public override WorkOrderNoteCategory CreateWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o)
        {
            Observer?.PreCreateWorkOrderNoteCategory(session, o);
            WorkOrderNoteCategory result = base.CreateWorkOrderNoteCategory(session, o);
            Observer?.PostCreateWorkOrderNoteCategory(session, o);
            return result;
        }

        /// <summary>
        /// Note category save.
        /// </summary>
        public override void PersistWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o)
        {
            Observer?.PrePersistWorkOrderNoteCategory(session, o);
            base.PersistWorkOrderNoteCategory(session, o);
            Observer?.PostPersistWorkOrderNoteCategory(session, o);
        }

        /// <summary>
        /// All note categories.
        /// </summary>
        public override WorkOrderNoteCategoryCollection GetAllWorkOrderNoteCategories(DBSession session)
        {
            Observer?.PreGetAllWorkOrderNoteCategories(session);
            WorkOrderNoteCategoryCollection result = base.GetAllWorkOrderNoteCategories(session);
            Observer?.PostGetAllWorkOrderNoteCategories(session);
            return result;
        }

        /// <summary>
        /// Note category by id.
        /// </summary>
        public override WorkOrderNoteCategory GetWorkOrderNoteCategory(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderNoteCategory(session, id);
            WorkOrderNoteCategory result = base.GetWorkOrderNoteCategory(session, id);
            Observer?.PostGetWorkOrderNoteCategory(session, id);
            return result;
        }

        /// <summary>
        /// Resolves to the WorkOrderNoteCategoryInfo overloads of the Convert hooks.
        /// </summary>
        public override WorkOrderNoteCategory Convert(DBSession session, WorkOrderNoteCategoryInfo info)
        {
            Observer?.PreConvert(session, info);
            WorkOrderNoteCategory result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Lookup by the text in desc, which is passed unchanged.
        /// </summary>
        public override WorkOrderNoteCategoryCollection FindWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            Observer?.PreFindWorkOrderNoteCategoriesByName(session, desc);
            WorkOrderNoteCategoryCollection result = base.FindWorkOrderNoteCategoriesByName(session, desc);
            Observer?.PostFindWorkOrderNoteCategoriesByName(session, desc);
            return result;
        }

        /// <summary>
        /// Note category info by id.
        /// </summary>
        public override WorkOrderNoteCategoryInfo GetWorkOrderNoteCategoryInfo(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderNoteCategoryInfo(session, id);
            WorkOrderNoteCategoryInfo result = base.GetWorkOrderNoteCategoryInfo(session, id);
            Observer?.PostGetWorkOrderNoteCategoryInfo(session, id);
            return result;
        }

        /// <summary>
        /// Issue description categories, returned untouched.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategoryCollection GetIssueDescriptionNoteCategories(DBSession session)
        {
            Observer?.PreGetIssueDescriptionNoteCategories(session);
            IssueDescriptionWorkOrderNoteCategoryCollection result = base.GetIssueDescriptionNoteCategories(session);
            Observer?.PostGetIssueDescriptionNoteCategories(session);
            return result;
        }

        /// <summary>
        /// Resolves to the IssueDescriptionWorkOrderNoteCategoryInfo overloads of the Convert
        /// hooks.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategory Convert(DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info)
        {
            Observer?.PreConvert(session, info);
            IssueDescriptionWorkOrderNoteCategory result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Issue description category info by id.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategoryInfo GetIssueDescriptionNoteCategoryInfo(DBSession session, object id)
        {
            Observer?.PreGetIssueDescriptionNoteCategoryInfo(session, id);
            IssueDescriptionWorkOrderNoteCategoryInfo result = base.GetIssueDescriptionNoteCategoryInfo(session, id);
            Observer?.PostGetIssueDescriptionNoteCategoryInfo(session, id);
            return result;
        }

        /// <summary>
        /// Issue description category by id.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategory GetIssueDescriptionNoteCategory(DBSession session, object id)
        {
            Observer?.PreGetIssueDescriptionNoteCategory(session, id);
            IssueDescriptionWorkOrderNoteCategory result = base.GetIssueDescriptionNoteCategory(session, id);
            Observer?.PostGetIssueDescriptionNoteCategory(session, id);
            return result;
        }

        /// <summary>
        /// Issue description categories matching desc.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategoryCollection FindIssueDescriptionWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            Observer?.PreFindIssueDescriptionWorkOrderNoteCategoriesByName(session, desc);
            IssueDescriptionWorkOrderNoteCategoryCollection result = base.FindIssueDescriptionWorkOrderNoteCategoriesByName(session, desc);
            Observer?.PostFindIssueDescriptionWorkOrderNoteCategoriesByName(session, desc);
            return result;
        }

        /// <summary>
        /// Issue description category delete. A base exception skips the Post hook.
        /// </summary>
        public override void DeleteIssueDescriptionWorkOrderNoteCategory(DBSession session, IssueDescriptionWorkOrderNoteCategory o)
        {
            Observer?.PreDeleteIssueDescriptionWorkOrderNoteCategory(session, o);
            base.DeleteIssueDescriptionWorkOrderNoteCategory(session, o);
            Observer?.PostDeleteIssueDescriptionWorkOrderNoteCategory(session, o);
        }

        /// <summary>
        /// Technician note categories.
        /// </summary>
        public override TechnicianWorkOrderNoteCategoryCollection GetTechnicianNoteCategories(DBSession session)
        {
            Observer?.PreGetTechnicianNoteCategories(session);
            TechnicianWorkOrderNoteCategoryCollection result = base.GetTechnicianNoteCategories(session);
            Observer?.PostGetTechnicianNoteCategories(session);
            return result;
        }

        /// <summary>
        /// Resolves to the TechnicianWorkOrderNoteCategoryInfo overloads of the Convert hooks.
        /// </summary>
        public override TechnicianWorkOrderNoteCategory Convert(DBSession session, TechnicianWorkOrderNoteCategoryInfo info)
        {
            Observer?.PreConvert(session, info);
            TechnicianWorkOrderNoteCategory result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Technician category info by id.
        /// </summary>
        public override TechnicianWorkOrderNoteCategoryInfo GetTechnicianNoteCategoryInfo(DBSession session, object id)
        {
            Observer?.PreGetTechnicianNoteCategoryInfo(session, id);
            TechnicianWorkOrderNoteCategoryInfo result = base.GetTechnicianNoteCategoryInfo(session, id);
            Observer?.PostGetTechnicianNoteCategoryInfo(session, id);
            return result;
        }

        /// <summary>
        /// Technician category by id.
        /// </summary>
        public override TechnicianWorkOrderNoteCategory GetTechnicianNoteCategory(DBSession session, object id)
        {
            Observer?.PreGetTechnicianNoteCategory(session, id);
            TechnicianWorkOrderNoteCategory result = base.GetTechnicianNoteCategory(session, id);
            Observer?.PostGetTechnicianNoteCategory(session, id);
            return result;
        }

        /// <summary>
        /// Technician categories matching desc.
        /// </summary>
        public override TechnicianWorkOrderNoteCategoryCollection FindTechnicianWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            Observer?.PreFindTechnicianWorkOrderNoteCategoriesByName(session, desc);
            TechnicianWorkOrderNoteCategoryCollection result = base.FindTechnicianWorkOrderNoteCategoriesByName(session, desc);
            Observer?.PostFindTechnicianWorkOrderNoteCategoriesByName(session, desc);
            return result;
        }

        /// <summary>
        /// Technician category delete.
        /// </summary>
        public override void DeleteTechnicianWorkOrderNoteCategory(DBSession session, TechnicianWorkOrderNoteCategory o)
        {
            Observer?.PreDeleteTechnicianWorkOrderNoteCategory(session, o);
            base.DeleteTechnicianWorkOrderNoteCategory(session, o);
            Observer?.PostDeleteTechnicianWorkOrderNoteCategory(session, o);
        }

        /// <summary>
        /// Resolution note categories.
        /// </summary>
        public override ResolutionWorkOrderNoteCategoryCollection GetResolutionNoteCategories(DBSession session)
        {
            Observer?.PreGetResolutionNoteCategories(session);
            ResolutionWorkOrderNoteCategoryCollection result = base.GetResolutionNoteCategories(session);
            Observer?.PostGetResolutionNoteCategories(session);
            return result;
        }

        /// <summary>
        /// Resolves to the ResolutionWorkOrderNoteCategoryInfo overloads of the Convert hooks.
        /// </summary>
        public override ResolutionWorkOrderNoteCategory Convert(DBSession session, ResolutionWorkOrderNoteCategoryInfo info)
        {
            Observer?.PreConvert(session, info);
            ResolutionWorkOrderNoteCategory result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Resolution category info by id.
        /// </summary>
        public override ResolutionWorkOrderNoteCategoryInfo GetResolutionNoteCategoryInfo(DBSession session, object id)
        {
            Observer?.PreGetResolutionNoteCategoryInfo(session, id);
            ResolutionWorkOrderNoteCategoryInfo result = base.GetResolutionNoteCategoryInfo(session, id);
            Observer?.PostGetResolutionNoteCategoryInfo(session, id);
            return result;
        }

        /// <summary>
        /// Resolution category by id.
        /// </summary>
        public override ResolutionWorkOrderNoteCategory GetResolutionNoteCategory(DBSession session, object id)
        {
            Observer?.PreGetResolutionNoteCategory(session, id);
            ResolutionWorkOrderNoteCategory result = base.GetResolutionNoteCategory(session, id);
            Observer?.PostGetResolutionNoteCategory(session, id);
            return result;
        }

        /// <summary>
        /// Resolution categories matching desc.
        /// </summary>
        public override ResolutionWorkOrderNoteCategoryCollection FindResolutionWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            Observer?.PreFindResolutionWorkOrderNoteCategoriesByName(session, desc);
            ResolutionWorkOrderNoteCategoryCollection result = base.FindResolutionWorkOrderNoteCategoriesByName(session, desc);
            Observer?.PostFindResolutionWorkOrderNoteCategoriesByName(session, desc);
            return result;
        }

        /// <summary>
        /// Resolution category delete. The Post hook runs after a normal return.
        /// </summary>
        public override void DeleteResolutionWorkOrderNoteCategory(DBSession session, ResolutionWorkOrderNoteCategory o)
        {
            Observer?.PreDeleteResolutionWorkOrderNoteCategory(session, o);
            base.DeleteResolutionWorkOrderNoteCategory(session, o);
            Observer?.PostDeleteResolutionWorkOrderNoteCategory(session, o);
        }

        /// <summary>
        /// Work order asset info by id.
        /// </summary>
        public override WorkOrderAssetInfo GetWorkOrderAssetInfo(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderAssetInfo(session, id);
            WorkOrderAssetInfo result = base.GetWorkOrderAssetInfo(session, id);
            Observer?.PostGetWorkOrderAssetInfo(session, id);
            return result;
        }

        /// <summary>
        /// Email monitor address by id.
        /// </summary>
        public override EmailMonitorAddress GetEmailMonitorAddress(DBSession session, object id)
        {
            Observer?.PreGetEmailMonitorAddress(session, id);
            EmailMonitorAddress result = base.GetEmailMonitorAddress(session, id);
            Observer?.PostGetEmailMonitorAddress(session, id);
            return result;
        }

        /// <summary>
        /// Email monitor address info by id.
        /// </summary>
        public override EmailMonitorAddressInfo GetEmailMonitorAddressInfo(DBSession session, object id)
        {
            Observer?.PreGetEmailMonitorAddressInfo(session, id);
            EmailMonitorAddressInfo result = base.GetEmailMonitorAddressInfo(session, id);
            Observer?.PostGetEmailMonitorAddressInfo(session, id);
            return result;
        }

        /// <summary>
        /// Resolves to the EmailMonitorAddressInfo overloads of the Convert hooks.
        /// </summary>
        public override EmailMonitorAddress Convert(DBSession session, EmailMonitorAddressInfo info)
        {
            Observer?.PreConvert(session, info);
            EmailMonitorAddress result = base.Convert(session, info);
            Observer?.PostConvert(session, info);
            return result;
        }

        /// <summary>
        /// Email monitor address save.
        /// </summary>
        public override void PersistEmailMonitorAddress(DBSession session, EmailMonitorAddress o)
        {
            Observer?.PrePersistEmailMonitorAddress(session, o);
            base.PersistEmailMonitorAddress(session, o);
            Observer?.PostPersistEmailMonitorAddress(session, o);
        }

        /// <summary>
        /// Email monitor address delete. If the Pre hook throws, nothing is deleted.
        /// </summary>
        public override void DeleteEmailMonitorAddress(DBSession session, EmailMonitorAddress o)
        {
            Observer?.PreDeleteEmailMonitorAddress(session, o);
            base.DeleteEmailMonitorAddress(session, o);
            Observer?.PostDeleteEmailMonitorAddress(session, o);
        }

        /// <summary>
        /// All email monitor addresses.
        /// </summary>
        public override EmailMonitorAddressCollection GetAllEmailMonitorAddresses(DBSession session)
        {
            Observer?.PreGetAllEmailMonitorAddresses(session);
            EmailMonitorAddressCollection result = base.GetAllEmailMonitorAddresses(session);
            Observer?.PostGetAllEmailMonitorAddresses(session);
            return result;
        }

        /// <summary>
        /// All email monitor address infos.
        /// </summary>
        public override EmailMonitorAddressInfoCollection GetAllEmailMonitorAddressInfos(DBSession session)
        {
            Observer?.PreGetAllEmailMonitorAddressInfos(session);
            EmailMonitorAddressInfoCollection result = base.GetAllEmailMonitorAddressInfos(session);
            Observer?.PostGetAllEmailMonitorAddressInfos(session);
            return result;
        }

        /// <summary>
        /// Lookup by address. emailAddress is passed as given, with no normalizing here.
        /// </summary>
        public override EmailMonitorAddressCollection FindEmailMonitorAddressesByEmailAddress(DBSession session, string emailAddress)
        {
            Observer?.PreFindEmailMonitorAddressesByEmailAddress(session, emailAddress);
            EmailMonitorAddressCollection result = base.FindEmailMonitorAddressesByEmailAddress(session, emailAddress);
            Observer?.PostFindEmailMonitorAddressesByEmailAddress(session, emailAddress);
            return result;
        }

        /// <summary>
        /// Lookup by display name, forwarded unchanged.
        /// </summary>
        public override EmailMonitorAddressCollection FindEmailMonitorAddressesByDisplayName(DBSession session, string name)
        {
            Observer?.PreFindEmailMonitorAddressesByDisplayName(session, name);
            EmailMonitorAddressCollection result = base.FindEmailMonitorAddressesByDisplayName(session, name);
            Observer?.PostFindEmailMonitorAddressesByDisplayName(session, name);
            return result;
        }

        /// <summary>
        /// Email request policy by id.
        /// </summary>
        public override EmailRequestPolicy GetEmailRequestPolicy(DBSession session, object id)
        {
            Observer?.PreGetEmailRequestPolicy(session, id);
            EmailRequestPolicy result = base.GetEmailRequestPolicy(session, id);
            Observer?.PostGetEmailRequestPolicy(session, id);
            return result;
        }

        /// <summary>
        /// Policies matching policyName. The collection goes only to the caller.
        /// </summary>
        public override EmailRequestPolicyCollection FindEmailRequestPoliciesByName(DBSession session, string policyName)
        {
            Observer?.PreFindEmailRequestPoliciesByName(session, policyName);
            EmailRequestPolicyCollection result = base.FindEmailRequestPoliciesByName(session, policyName);
            Observer?.PostFindEmailRequestPoliciesByName(session, policyName);
            return result;
        }

        /// <summary>
        /// Enabled email request policies. The hooks get only the session.
        /// </summary>
        public override EmailRequestPolicyCollection FindAllEnabledEmailRequestPolicies(DBSession session)
        {
            Observer?.PreFindAllEnabledEmailRequestPolicies(session);
            EmailRequestPolicyCollection result = base.FindAllEnabledEmailRequestPolicies(session);
            Observer?.PostFindAllEnabledEmailRequestPolicies(session);
            return result;
        }

        /// <summary>
        /// The master schedule is returned from the base. The hooks receive the session.
        /// </summary>
        public override OperatingSchedule GetMasterSchedule(DBSession session)
        {
            Observer?.PreGetMasterSchedule(session);
            OperatingSchedule result = base.GetMasterSchedule(session);
            Observer?.PostGetMasterSchedule(session);
            return result;
        }

        /// <summary>
        /// recipientType is an int here, unlike the RecipientType parameter of
        /// GetManualNotificationTemplate. The name and the number go to the hooks unchanged.
        /// </summary>
        public override Template GetTemplate(DBSession session, string templateName, int recipientType)
        {
            Observer?.PreGetTemplate(session, templateName, recipientType);
            Template result = base.GetTemplate(session, templateName, recipientType);
            Observer?.PostGetTemplate(session, templateName, recipientType);
            return result;
        }

        /// <summary>
        /// context and name are forwarded as given. The matching policies go only to the caller.
        /// </summary>
        public override RulesPolicyCollection FindRulesPolicies(DBSession session, string context, string name)
        {
            Observer?.PreFindRulesPolicies(session, context, name);
            RulesPolicyCollection result = base.FindRulesPolicies(session, context, name);
            Observer?.PostFindRulesPolicies(session, context, name);
            return result;
        }

        /// <summary>
        /// The browse view count comes only from the base call.
        /// </summary>
        public override int GetTaskBrowseViewCount(DBSession session)
        {
            Observer?.PreGetTaskBrowseViewCount(session);
            int result = base.GetTaskBrowseViewCount(session);
            Observer?.PostGetTaskBrowseViewCount(session);
            return result;
        }

        /// <summary>
        /// pageSize and pageNum reach the hooks and the base unchanged, zero or negative included.
        /// The wrapper does no paging itself.
        /// </summary>
        public override IList GetTaskBrowseViews(DBSession session, IList parameters, IList orders, int pageSize, int pageNum)
        {
            Observer?.PreGetTaskBrowseViews(session, parameters, orders, pageSize, pageNum);
            IList result = base.GetTaskBrowseViews(session, parameters, orders, pageSize, pageNum);
            Observer?.PostGetTaskBrowseViews(session, parameters, orders, pageSize, pageNum);
            return result;
        }

        /// <summary>
        /// Work order schedule by id.
        /// </summary>
        public override WorkOrderSchedule GetWorkOrderSchedule(DBSession session, object id)
        {
            Observer?.PreGetWorkOrderSchedule(session, id);
            WorkOrderSchedule result = base.GetWorkOrderSchedule(session, id);
            Observer?.PostGetWorkOrderSchedule(session, id);
            return result;
        }

        /// <summary>
        /// Schedule delete. A base exception leaves the observer with only the Pre call.
        /// </summary>
        public override void DeleteWorkOrderSchedule(DBSession session, WorkOrderSchedule o)
        {
            Observer?.PreDeleteWorkOrderSchedule(session, o);
            base.DeleteWorkOrderSchedule(session, o);
            Observer?.PostDeleteWorkOrderSchedule(session, o);
        }

        /// <summary>
        /// Schedule save, bracketed by the hooks.
        /// </summary>
        public override void PersistWorkOrderSchedule(DBSession session, WorkOrderSchedule o)
        {
            Observer?.PrePersistWorkOrderSchedule(session, o);
            base.PersistWorkOrderSchedule(session, o);
            Observer?.PostPersistWorkOrderSchedule(session, o);
        }

        /// <summary>
        /// Enabled schedules. The collection is returned untouched.
        /// </summary>
        public override WorkOrderScheduleCollection GetAllEnabledWorkOrderSchedules(DBSession session)
        {
            Observer?.PreGetAllEnabledWorkOrderSchedules(session);
            WorkOrderScheduleCollection result = base.GetAllEnabledWorkOrderSchedules(session);
            Observer?.PostGetAllEnabledWorkOrderSchedules(session);
            return result;
        }

        #endregion
    }
}
