/*
 * Wraps a help desk service so that each operation is handed to a secure delegator along with the
 * security credentials captured at initialization. OnInit stores the credentials and an outside
 * caller assigns SecureDelegator; only after both can the forwarding members do useful work,
 * because each one dereferences the delegator with no null check. The overrides add no logic of
 * their own: results, out parameters and exceptions all come straight from the delegator. The
 * lifecycle members pass registration, reinitialization, release and disposal on to the delegator.
 * Dispose then clears the delegator, credentials and observer, and two static flags keep repeated
 * release or dispose failures from flooding the log.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.FileStorage;
using BrariVan.Framework.Component;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// With this attribute, a debugger running with Just My Code treats every member here as
    /// non-user code. It does not stop inside these one-line forwards, and stepping goes on toward
    /// the delegator's code.
    /// </summary>
    [DebuggerNonUserCode()]
    public class HelpDeskInterceptor : HelpDesk
    {
        #region Members

        /// <summary>
        /// Only OnInit sets this and only Dispose clears it. Every forwarding call passes it as the
        /// first argument, so a call made before OnInit or after Dispose hands the delegator a null
        /// credential.
        /// </summary>
        SecurityCredentials _credentials;
        /// <summary>
        /// Target of all forwarding. OnInit never assigns it; it is set through the SecureDelegator
        /// property. The host must therefore set it between construction and first use, or every
        /// forwarding member throws NullReferenceException.
        /// </summary>
        private IHelpDeskSecureDelegator _secureDelegator;
        /// <summary>
        /// Backs the Observer property. In this class it is only stored, returned and cleared by
        /// Dispose; no forwarding call passes it to the delegator.
        /// </summary>
        private AbstractHelpDeskObserver _observer;

        /// <summary>
        /// Being static, the flag is shared by every interceptor in the process. Once any instance
        /// logs a release failure, warnings from all instances stay silent until some release
        /// succeeds and sets it back to true. For example, fail, fail, succeed, fail logs two
        /// warnings, not three.
        /// </summary>
        private static bool _logOnReleaseError = true;
        /// <summary>
        /// Same once-until-success scheme as the release flag, applied to disposal. It starts true,
        /// so the first dispose failure in the process is always reported.
        /// </summary>
        private static bool _logOnDisposeError = true;
        
        #endregion

        #region Properties

        /// <summary>
        /// Public read-write access to the delegator. The setter takes null without complaint, and
        /// Dispose clears the delegator through this setter.
        /// </summary>
        public IHelpDeskSecureDelegator SecureDelegator
        {
            // Reads return whatever was last assigned, including null after Dispose. Callers that
            // must survive a disposed interceptor can test this before calling a forwarding
            // member.
            get { return _secureDelegator; }
            set { _secureDelegator = value; }
        }
        #endregion

        #region Overridden Properties

        /// <summary>
        /// A fixed placeholder rather than a configurable endpoint. Reads always give the literal
        /// text N/A, whatever was assigned before.
        /// </summary>
        public override string Host
        { 
            get
            {
                return "N/A";
            }
            // The assigned value is dropped with no error and no side effect, so code that sets
            // Host and reads it back sees N/A.
            set
            {
            }
        }

        /// <summary>
        /// Like Host, this is a constant: reads always give -1 and writes are ignored. Code that
        /// checks for a valid port number will see -1.
        /// </summary>
        public override int Port
        {
            get
            {
                return -1;
            }
            // Assignments are accepted and discarded. Setting Port to 8080 and reading it back
            // still yields -1.
            set
            {
            }
        }

        #endregion

        #region Work Orders
        /// <summary>
        /// lockWorkOrder passes through unchanged. Whether a lock is taken, and what is returned
        /// for an unknown id, are decided entirely by the delegator.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder GetWorkOrder(DBSession session, int workOrderId, bool lockWorkOrder)
        {
            return SecureDelegator.GetWorkOrder(_credentials, session, workOrderId, lockWorkOrder);
        }

        /// <summary>
        /// Calls the delegator's own two-argument overload rather than the three-argument one here
        /// with a default flag. Any default locking choice for this form therefore lives in the
        /// delegator.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder GetWorkOrder(DBSession session, int workOrderId)
        {
            return SecureDelegator.GetWorkOrder(_credentials, session, workOrderId);
        }

        /// <summary>
        /// Takes no DBSession, so the delegator receives only the credentials and the two inputs.
        /// Any database access it needs has to come from elsewhere.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder BuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo)
        {
            return SecureDelegator.BuildWorkOrder(_credentials,workOrder, technicianInfo);
        }

        /// <summary>
        /// useMetadataDefaultValues is forwarded as given. This overload does not call the shorter
        /// one; both lead to separate delegator overloads.
        /// </summary>
        public override BrariVan.Core.BOM.HelpDesk.WorkOrder BuildWorkOrder(WorkOrder workOrder, TechnicianInfo technicianInfo, bool useMetadataDefaultValues)
        {
            return SecureDelegator.BuildWorkOrder(_credentials, workOrder, technicianInfo, useMetadataDefaultValues);
        }

        /// <summary>
        /// The localized status name is forwarded verbatim, with no trimming or case change here.
        /// The true or false result is the delegator's answer, returned as is.
        /// </summary>
        public override bool TrySetWorkOrderStatusByLocalizedName(DBSession session, WorkOrder workOrder, string localizedStatusName)
        {
            return SecureDelegator.TrySetWorkOrderStatusByLocalizedName(_credentials, session, workOrder, localizedStatusName);
        }

        /// <summary>
        /// The change management policy may be null from the caller; no check is made here before
        /// forwarding.
        /// </summary>
        public override void PersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder, ChangeManagementPolicy changeManagementPolicy)
        {
            SecureDelegator.PersistWorkOrder(_credentials, session, lockedWorkOrder, changeManagementPolicy);
       }

        /// <summary>
        /// The overload without a policy maps to the delegator's matching two-parameter form, not
        /// to the one above with a null policy.
        /// </summary>
        public override void PersistWorkOrder(DBSession session, WorkOrder lockedWorkOrder)
        {
            SecureDelegator.PersistWorkOrder(_credentials, session, lockedWorkOrder);
       }

        /// <summary>
        /// Unlike most neighbours, this parameter is named dbSession, but it is forwarded the same
        /// way as the session argument everywhere else.
        /// </summary>
        public override void DeleteWorkOrderType(DBSession dbSession, WorkOrderType workOrderType)
        {
            SecureDelegator.DeleteWorkOrderType(_credentials, dbSession, workOrderType);
        }
        /// <summary>
        /// Both out parameters are passed on with out, so the delegator assigns the caller's
        /// variables directly. numberOfCopies is not range-checked here; zero or a negative count
        /// reaches the delegator unchanged.
        /// </summary>
        public override bool TryCopyWorkOrder(DBSession session, WorkOrder sourceWorkOrder, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            return SecureDelegator.TryCopyWorkOrder(_credentials, session, sourceWorkOrder, numberOfCopies, copyAssignments, copyAttachments, changeManagementPoliciesByWorkOrder, out newWorkOrderIds, out copyWorkOrderResult);
        }

        /// <summary>
        /// Addresses the source by id instead of by object, and has no per-work-order policy
        /// argument. The delegator's matching overload decides how policies are applied.
        /// </summary>
        public override bool TryCopyWorkOrder(DBSession session, int workOrderId, int numberOfCopies, bool copyAssignments, bool copyAttachments, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            return SecureDelegator.TryCopyWorkOrder(_credentials, session, workOrderId, numberOfCopies, copyAssignments, copyAttachments, out newWorkOrderIds, out copyWorkOrderResult);
        }

        /// <summary>
        /// Returns nothing directly; the result of the delete reaches the caller only through the
        /// outcome out parameter, which the delegator assigns.
        /// </summary>
        public override void DeleteWorkOrders(DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome)
        {
            SecureDelegator.DeleteWorkOrders(_credentials, session, workOrderIds, out outcome);
        }

        /// <summary>
        /// When acquireLockFirst is true, ids that could not be locked come back in
        /// failedToLockIds. How false is treated is left to the delegator.
        /// </summary>
        public override void DeleteWorkOrdersInBatch(DBSession session, IdCollection workOrderIdsToDelete, bool acquireLockFirst, out IdCollection failedToLockIds)
        {
            SecureDelegator.DeleteWorkOrdersInBatch(_credentials, session, workOrderIdsToDelete, acquireLockFirst, out failedToLockIds);
        }
        /// <summary>
        /// Works from an assignment id alone and returns the resulting Incident from the delegator,
        /// or whatever it returns on failure.
        /// </summary>
        public override Incident PromoteAssignment(DBSession session, int assignmentId)
        {
            return SecureDelegator.PromoteAssignment(_credentials, session, assignmentId);
        }

        /// <summary>
        /// The assignment object is forwarded as given; the delegator alone decides whether it
        /// counts as the last open one.
        /// </summary>
        public override bool IsLastOpenAssignment(DBSession session, Assignment assignment)
        {
            return SecureDelegator.IsLastOpenAssignment(_credentials, session, assignment);
        }

        /// <summary>
        /// Takes no DBSession, so this is one of the few forwards that pass just the credentials
        /// and a plain id.
        /// </summary>
        public override IdCollection GetAllOpenAssignmentIds(int parentIncidentId)
        {
            return SecureDelegator.GetAllOpenAssignmentIds(_credentials, parentIncidentId);
        }

        /// <summary>
        /// The four ChangeWorkOrderStatus overloads form a two-by-two set: a locked object or an
        /// id, and a Technician or a TechnicianInfo. The argument types select the overload. A bare
        /// null for the technician would not compile because both technician types fit, so callers
        /// must cast.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder,
                                                          Technician technician,
                                                          WorkOrderStatus newStatus, WorkOrderNote note,
                                                          DateTime? enteredCompletionDate)
        {
            // enteredCompletionDate is nullable and null is forwarded as null; no default date is
            // filled in here.
            SecureDelegator.ChangeWorkOrderStatus(_credentials, session, lockedWorkOrder, technician, newStatus, note,
                                                  enteredCompletionDate);
        }

        /// <summary>
        /// Id form with a Technician. Loading and locking the work order, if any, happen in the
        /// delegator, not here.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, int workOrderId,
                                                          Technician technician, WorkOrderStatus newStatus,
                                                          WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            SecureDelegator.ChangeWorkOrderStatus(_credentials, session, workOrderId, technician, newStatus, note,
                                                  enteredCompletionDate);
        }

        /// <summary>
        /// Locked-object form taking TechnicianInfo instead of Technician. Argument order matches
        /// the Technician overload, so only the technician type changes.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, WorkOrder lockedWorkOrder,
                                                          TechnicianInfo technicianInfo, WorkOrderStatus newStatus,
                                                          WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            SecureDelegator.ChangeWorkOrderStatus(_credentials, session, lockedWorkOrder, technicianInfo, newStatus, note,
                                                    enteredCompletionDate);
        }

        /// <summary>
        /// Id form with TechnicianInfo, completing the four combinations. Each goes to its own
        /// delegator overload, so a change to one does not reach the others.
        /// </summary>
        public override void ChangeWorkOrderStatus(DBSession session, int workOrderId,
                                                          TechnicianInfo technicianInfo, WorkOrderStatus newStatus,
                                                          WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            SecureDelegator.ChangeWorkOrderStatus(_credentials, session, workOrderId, technicianInfo, newStatus, note,
                                                    enteredCompletionDate);
        }

     
        /// <summary>
        /// Parameter order differs from ChangeWorkOrderStatus: status and completion date come
        /// before technician and note. Moving arguments between the two families needs care,
        /// because a misordered call may not compile.
        /// </summary>
        public override void CloseIncident(DBSession session, Incident lockedIncident, WorkOrderStatus status,
                                                  DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            // All six arguments are forwarded in declared order, with the credentials first.
            SecureDelegator.CloseIncident(_credentials, session, lockedIncident, status, enteredCompletionDate, technician, note);
        }


        /// <summary>
        /// Id-based twin of the locked-incident overload, with the same technician type and
        /// argument order.
        /// </summary>
        public override void CloseIncident(DBSession session, int incidentId, WorkOrderStatus status,
                                                  DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            SecureDelegator.CloseIncident(_credentials, session, incidentId, status, enteredCompletionDate, technician, note);
        }

        /// <summary>
        /// TechnicianInfo variant for a locked incident. As with ChangeWorkOrderStatus, passing
        /// null for the technician needs a cast to pick between this and the Technician form.
        /// </summary>
        public override void CloseIncident(DBSession session, Incident lockedIncident, WorkOrderStatus status,
                                                  DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            SecureDelegator.CloseIncident(_credentials, session, lockedIncident, status, enteredCompletionDate, technicianInfo, note);
        }

        /// <summary>
        /// Last of the four CloseIncident combinations: an id with a TechnicianInfo.
        /// </summary>
        public override void CloseIncident(DBSession session, int incidentId, WorkOrderStatus status,
                                                  DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            SecureDelegator.CloseIncident(_credentials, session, incidentId, status, enteredCompletionDate, technicianInfo, note);
        }


        /// <summary>
        /// closeParent passes through untouched. Whether closing this assignment also closes its
        /// parent incident is decided in the delegator.
        /// </summary>
        public override void CloseAssignment(DBSession session, Assignment lockedAssignment, WorkOrderStatus status,
                                                    DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note,
                                                    bool closeParent)
        {
            // The argument list keeps the caller's order exactly, including closeParent last.
            SecureDelegator.CloseAssignment(_credentials, session, lockedAssignment, status, enteredCompletionDate,
                                              technician, note, closeParent);
        }

        /// <summary>
        /// Id-based form with a Technician. It goes to the delegator's own id overload, not to the
        /// object overload above.
        /// </summary>
        public override void CloseAssignment(DBSession session, int assignmentId, WorkOrderStatus status,
                                                    DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note,
                                                                 bool closeParent)
        {
            SecureDelegator.CloseAssignment(_credentials, session, assignmentId, status, enteredCompletionDate,
                                              technician, note, closeParent);
        }

        /// <summary>
        /// Locked-assignment form with TechnicianInfo.
        /// </summary>
        public override void CloseAssignment(DBSession session, Assignment lockedAssignment, WorkOrderStatus status,
                                                    DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note,
                                                    bool closeParent)
        {
            SecureDelegator.CloseAssignment(_credentials, session, lockedAssignment, status, enteredCompletionDate,
                                              technicianInfo, note, closeParent);
        }

        /// <summary>
        /// Id form with TechnicianInfo, the fourth CloseAssignment combination.
        /// </summary>
        public override void CloseAssignment(DBSession session, int assignmentId, WorkOrderStatus status,
                                                    DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note,
                                                                 bool closeParent)
        {
            SecureDelegator.CloseAssignment(_credentials, session, assignmentId, status, enteredCompletionDate,
                                              technicianInfo, note, closeParent);
        }

        /// <summary>
        /// reopenAssignments is forwarded as given; any reopening of child assignments happens in
        /// the delegator.
        /// </summary>
        public override void ReopenIncident(DBSession session, Incident lockedIncident, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            SecureDelegator.ReopenIncident(_credentials, session, lockedIncident, status, note, reopenAssignments);
        }

        /// <summary>
        /// Id form of the reopen. Like the other id forms, it leaves fetching and locking to the
        /// delegator.
        /// </summary>
        public override void ReopenIncident(DBSession session, int incidentId, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            SecureDelegator.ReopenIncident(_credentials, session, incidentId, status, note, reopenAssignments);
        }

        /// <summary>
        /// Reopening an assignment has no technician or completion-date argument, unlike closing
        /// one.
        /// </summary>
        public override void ReopenAssignment(DBSession session, Assignment lockedAssignment, WorkOrderStatus status, WorkOrderNote note)
        {
            SecureDelegator.ReopenAssignment(_credentials, session, lockedAssignment, status, note);
        }

        /// <summary>
        /// Id variant of ReopenAssignment, forwarded to the matching delegator overload.
        /// </summary>
        public override void ReopenAssignment(DBSession session, int assignmentId, WorkOrderStatus status, WorkOrderNote note)
        {
            SecureDelegator.ReopenAssignment(_credentials, session, assignmentId, status, note);
        }
        /// <summary>
        /// Returns the delegator's summary string as is. Null or empty results are not replaced
        /// here.
        /// </summary>
        public override string GetAssignToIncidentSummary(DBSession session,int incidentId)
        {
            return SecureDelegator.GetAssignToIncidentSummary(_credentials, session, incidentId);
        }

        /// <summary>
        /// The whole id collection goes over in one call; a per-id loop, if any, belongs to the
        /// delegator.
        /// </summary>
        public override AssignToIncidentResult AssignToIncident(DBSession session, IdCollection workOrderIds, int parentIncidentId, TechnicianInfo technicianInfo)
        {
            return SecureDelegator.AssignToIncident(_credentials, session, workOrderIds, parentIncidentId, technicianInfo);
        }
        /// <summary>
        /// Both incidents are forwarded unchanged, and the returned Assignment is whatever the
        /// delegator builds.
        /// </summary>
        public override Assignment ConvertIncidentToAssignment(DBSession session, Incident lockedIncident, Incident parentIncident)
        {
            return SecureDelegator.ConvertIncidentToAssignment(_credentials, session, lockedIncident, parentIncident);
        }
        /// <summary>
        /// The reverse of ConvertIncidentToAssignment, working from a locked assignment.
        /// </summary>
        public override Incident CreateIncidentFromAssignment(DBSession session, Assignment lockedAssignment)
        {
            return SecureDelegator.CreateIncidentFromAssignment(_credentials, session, lockedAssignment);
        }
        /// <summary>
        /// No session is passed, so the delegator builds the assignment from the credentials and
        /// parent incident alone.
        /// </summary>
        public override Assignment BuildAssignment(Incident parentIncident)
        {
            return SecureDelegator.BuildAssignment(_credentials,parentIncident);
        }
        /// <summary>
        /// applyAllTemplateFields and the logged-in technician are forwarded as given; which fields
        /// get copied is decided downstream.
        /// </summary>
        public override void ApplyIncidentTemplate(DBSession session, Incident lockedIncident, IncidentTemplate incidentTemplate, TechnicianInfo loggedInTechnician, bool applyAllTemplateFields)
        {
            SecureDelegator.ApplyIncidentTemplate(_credentials, session, lockedIncident, incidentTemplate, loggedInTechnician, applyAllTemplateFields);
        }

        /// <summary>
        /// Takes only the locked incident; pending assignments are found by the delegator from it.
        /// </summary>
        public override void PersistPendingAssignments(DBSession session, Incident lockedIncident)
        {
            SecureDelegator.PersistPendingAssignments(_credentials, session, lockedIncident);
        }
        #endregion

        #region Metrics
        /// <summary>
        /// Which CalculateBilling overload runs is chosen by the argument's compile-time type. A
        /// variable declared as IWorkOrderPolicyFields always reaches this overload, even when the
        /// object behind it is a WorkOrder.
        /// </summary>
        public override void CalculateBilling(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.CalculateBilling(_credentials, session, workOrderPolicyFields);
        }

        /// <summary>
        /// Chosen when the argument is statically typed WorkOrder. It forwards to the delegator's
        /// WorkOrder overload, keeping the two paths apart.
        /// </summary>
        public override void CalculateBilling(DBSession session, WorkOrder lockedWorkOrder)
        {
            SecureDelegator.CalculateBilling(_credentials, session, lockedWorkOrder);
        }
        #endregion

        #region Solutions
        /// <summary>
        /// Delete by id; whether the solution must be locked first is left to the delegator.
        /// </summary>
        public override void DeleteSolution(DBSession session, int solutionId)
        {
            SecureDelegator.DeleteSolution(_credentials, session, solutionId);
        }

        /// <summary>
        /// Object form of the delete, passing the caller's solution instance through unchanged.
        /// </summary>
        public override void DeleteSolution(DBSession session, Solution lockedSolution)
        {
            SecureDelegator.DeleteSolution(_credentials, session, lockedSolution);
        }
        #endregion

        #region Filters

        #region Requestor
        /// <summary>
        /// The requestor, asset, department, department number, priority, location, type, subtype,
        /// category, completion-date and policy-criteria handlers all come in WorkOrder and
        /// IWorkOrderPolicyFields pairs. As with CalculateBilling, the declared type of the
        /// argument picks the delegator overload.
        /// </summary>
        public override void HandleWorkOrderRequestorChanged(DBSession session, WorkOrder workOrder)
        {
            SecureDelegator.HandleWorkOrderRequestorChanged(_credentials, session, workOrder);
        }

        /// <summary>
        /// Interface form of the requestor handler, for callers holding only policy fields rather
        /// than a full WorkOrder.
        /// </summary>
        public override void HandleWorkOrderRequestorChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleWorkOrderRequestorChanged(_credentials, session, workOrderPolicyFields);
        }
        #endregion

        #region Assigned Technician
        /// <summary>
        /// Has only a WorkOrder form; there is no policy-fields overload for assigned-technician
        /// changes.
        /// </summary>
        public override void HandleAssignedTechnicianChanged(DBSession session, WorkOrder workOrder)
        {
            SecureDelegator.HandleAssignedTechnicianChanged(_credentials, session, workOrder);
        }
        #endregion

        #region Hours
        /// <summary>
        /// Single WorkOrder form; the hours change is forwarded with no computation here.
        /// </summary>
        public override void HandleHoursChange(DBSession session, WorkOrder workOrder)
        {
            SecureDelegator.HandleHoursChange(_credentials, session, workOrder);
        }
        #endregion

        #region Assignment Billing
        /// <summary>
        /// Single WorkOrder form for assignment billing changes.
        /// </summary>
        public override void HandleAssignmentBillingChanged(DBSession session, WorkOrder workOrder)
        {
            SecureDelegator.HandleAssignmentBillingChanged(_credentials, session, workOrder);
        }
        #endregion

        #region Asset
        /// <summary>
        /// WorkOrder half of the asset-changed pair.
        /// </summary>
        public override void HandleWorkOrderAssetChanged(DBSession session, WorkOrder workOrder)
        {
            SecureDelegator.HandleWorkOrderAssetChanged(_credentials, session, workOrder);
        }

        /// <summary>
        /// Interface half of the asset-changed pair.
        /// </summary>
        public override void HandleWorkOrderAssetChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleWorkOrderAssetChanged(_credentials, session, workOrderPolicyFields);
        }
        #endregion

        #region Department
        /// <summary>
        /// Besides the new department, the caller supplies both lookup collections. They are passed
        /// through unfiltered, so the delegator works only from what the caller loaded.
        /// </summary>
        public override void HandleWorkOrderDepartmentChanged(DBSession session, WorkOrder workOrder, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            SecureDelegator.HandleWorkOrderDepartmentChanged(_credentials, session, workOrder, department, departmentInfos, departmentNumberInfos);
        }


        /// <summary>
        /// Same three lookup arguments as the WorkOrder form, in the same order, for the
        /// policy-fields interface.
        /// </summary>
        public override void HandleWorkOrderDepartmentChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            SecureDelegator.HandleWorkOrderDepartmentChanged(_credentials, session, workOrderPolicyFields, department, departmentInfos, departmentNumberInfos);
        }
        #endregion

        #region Department Number
        /// <summary>
        /// Mirrors the department handler but keyed on a department number. The same two lookup
        /// collections follow the new value.
        /// </summary>
        public override void HandleWorkOrderDepartmentNumberChanged(DBSession session, WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            SecureDelegator.HandleWorkOrderDepartmentNumberChanged(_credentials, session, workOrder, departmentNumberInfo, departmentInfos, departmentNumberInfos);
        }


        /// <summary>
        /// Interface form of the department-number handler, with argument order identical to the
        /// WorkOrder form.
        /// </summary>
        public override void HandleWorkOrderDepartmentNumberChanged(DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            SecureDelegator.HandleWorkOrderDepartmentNumberChanged(_credentials, session, workOrderPolicyFields, departmentNumberInfo, departmentInfos, departmentNumberInfos);
        }
        #endregion

        #region Priority
        /// <summary>
        /// Priority changes use dbSession as the parameter name, as do the handlers below it; the
        /// value is still just forwarded.
        /// </summary>
        public override void HandlePriorityChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandlePriorityChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the priority handler.
        /// </summary>
        public override void HandlePriorityChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandlePriorityChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region Location
        /// <summary>
        /// WorkOrder form of the location handler.
        /// </summary>
        public override void HandleLocationChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandleLocationChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the location handler.
        /// </summary>
        public override void HandleLocationChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleLocationChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region Type
        /// <summary>
        /// WorkOrder form of the type handler. Subtype and category have their own separate
        /// handlers below.
        /// </summary>
        public override void HandleTypeChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandleTypeChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the type handler.
        /// </summary>
        public override void HandleTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleTypeChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region SubType
        /// <summary>
        /// WorkOrder form of the subtype handler.
        /// </summary>
        public override void HandleSubTypeChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandleSubTypeChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the subtype handler.
        /// </summary>
        public override void HandleSubTypeChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleSubTypeChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region Category     
        /// <summary>
        /// WorkOrder form of the category handler.
        /// </summary>
        public override void HandleCategoryChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandleCategoryChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the category handler.
        /// </summary>
        public override void HandleCategoryChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleCategoryChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region EnteredCompletionDate
        /// <summary>
        /// Handles the expected completion date, forwarding the work order with no date arithmetic
        /// here.
        /// </summary>
        public override void HandleExpectedCompletionDateChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandleExpectedCompletionDateChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the completion-date handler.
        /// </summary>
        public override void HandleExpectedCompletionDateChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandleExpectedCompletionDateChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region RequestorType
        /// <summary>
        /// Forwards a change in policy matching criteria; which criteria count is decided by the
        /// delegator.
        /// </summary>
        public override void HandlePolicyMatchingCriteriaChanged(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.HandlePolicyMatchingCriteriaChanged(_credentials, dbSession, workOrder);
        }

        /// <summary>
        /// Policy-fields form of the criteria handler.
        /// </summary>
        public override void HandlePolicyMatchingCriteriaChanged(DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            SecureDelegator.HandlePolicyMatchingCriteriaChanged(_credentials, dbSession, workOrderPolicyFields);
        }
        #endregion

        #region WorkOrderLifecyclePolicy
        /// <summary>
        /// Runs the lifecycle policy against the given work order; any matching and state changes
        /// occur in the delegator.
        /// </summary>
        public override void ExecuteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.ExecuteWorkOrderLifecyclePolicy(_credentials, dbSession, workOrder);
        }
        #endregion

        #region SkillRoutingPolicy
        /// <summary>
        /// Runs skill routing for one work order. The technician lookups further down are separate
        /// entry points that take raw strings instead.
        /// </summary>
        public override void ExecuteSkillRoutingPolicy(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.ExecuteSkillRoutingPolicy(_credentials, dbSession, workOrder);
        }
        #endregion

        #region LastNote
        /// <summary>
        /// Reloads notes onto the passed work order through the delegator. This class neither
        /// caches nor returns anything.
        /// </summary>
        public override void RefreshWorkOrderNotes(DBSession dbSession, WorkOrder workOrder)
        {
            SecureDelegator.RefreshWorkOrderNotes(_credentials, dbSession, workOrder);
        }
        #endregion

        #endregion

         #region IsValidTypeCombination
        /// <summary>
        /// The validity answer comes solely from the delegator. No type fields are inspected here.
        /// </summary>
        public override bool IsValidTypeCombination(DBSession dbSession, WorkOrder workOrder)
        {
            return SecureDelegator.IsValidTypeCombination(_credentials, dbSession, workOrder);
        }
        #endregion

        #region Notification
        /// <summary>
        /// Builds a message from the work order and email note; the template lookup itself is the
        /// delegator's job.
        /// </summary>
        public override Message BuildManualNotificationMessageFromTemplate(DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note)
        {
            return SecureDelegator.BuildManualNotificationMessageFromTemplate(_credentials, session, workOrder, note);
        }

        /// <summary>
        /// Takes the RecipientType enum, whereas GetTemplate further down takes a plain int
        /// recipient type.
        /// </summary>
        public override Template GetManualNotificationTemplate(DBSession session, RecipientType recipientType)
        {
            return SecureDelegator.GetManualNotificationTemplate(_credentials, session,recipientType);
        }
        /// <summary>
        /// Only the note is passed, so recipients and content must be derivable from it in the
        /// delegator.
        /// </summary>
        public override void SendWorkOrderMessageNoteNotification(DBSession session, EmailMessageWorkOrderNote note)
        {
            SecureDelegator.SendWorkOrderMessageNoteNotification(_credentials, session, note);
        }
        #endregion

        #region Search
        /// <summary>
        /// Search is a two-step flow. A Search method turns the terms into a SearchHandler, and the
        /// matching Get results method turns that handler into a DataSet. This class keeps nothing
        /// between the two calls, so the caller must hold the handler.
        /// </summary>
        public override SearchHandler SearchHelpDesk(DBSession session, String searchTerms)
        {
            return SecureDelegator.SearchHelpDesk(_credentials, session, searchTerms);
        }

        /// <summary>
        /// Second step for help desk searches: the handler from SearchHelpDesk goes back to the
        /// delegator unchanged.
        /// </summary>
        public override DataSet GetHelpDeskSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return SecureDelegator.GetHelpDeskSearchResults(_credentials, session, searchHandler);
        }
        /// <summary>
        /// First step of an incident search, producing the handler that GetIncidentSearchResults
        /// consumes.
        /// </summary>
        public override SearchHandler SearchIncidents(DBSession session, String searchTerms)
        {
            return SecureDelegator.SearchIncidents(_credentials, session, searchTerms);
        }

        /// <summary>
        /// Incident results as a DataSet built by the delegator from the caller's handler.
        /// </summary>
        public override DataSet GetIncidentSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return SecureDelegator.GetIncidentSearchResults(_credentials, session, searchHandler);
        }
        /// <summary>
        /// First step of a solution search.
        /// </summary>
        public override SearchHandler SearchSolutions(DBSession session, String searchTerms)
        {
            return SecureDelegator.SearchSolutions(_credentials, session, searchTerms);
        }       

        /// <summary>
        /// Technician-facing solution results from a handler.
        /// </summary>
        public override DataSet GetSolutionSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return SecureDelegator.GetSolutionSearchResults(_credentials, session, searchHandler);
        }

        /// <summary>
        /// End-user variant of solution results. It takes the same handler type; any difference in
        /// visible rows is produced by the delegator.
        /// </summary>
        public override DataSet GetEndUserSolutionSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return SecureDelegator.GetEndUserSolutionSearchResults(_credentials, session, searchHandler);
        }
        #endregion

        #region Knowledge Base
        /// <summary>
        /// The boolean returned is the delegator's success signal for the batch delete of a topic.
        /// </summary>
        public override bool DeleteTopicsInBatch(DBSession dbSession, KnowledgeBaseType topic)
        {
            return SecureDelegator.DeleteTopicsInBatch(_credentials, dbSession, topic);
        }

        /// <summary>
        /// Two out collections, topics and solutions, are filled by the delegator in a single call
        /// alongside the boolean result.
        /// </summary>
        public override bool EnumerateTopicsChildren(DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions)
        {
            return SecureDelegator.EnumerateTopicsChildren(_credentials, dbSession, topic, out topics, out solutions);
        }

        /// <summary>
        /// Applies one solution state across a topic by id; the boolean result comes straight back.
        /// </summary>
        public override bool SetSolutionStateForTopic(DBSession dbSession, int topicId, SolutionStateType solutionStateType)
        {
            return SecureDelegator.SetSolutionStateForTopic(_credentials, dbSession, topicId, solutionStateType);
        }

        /// <summary>
        /// Single-solution form of the state change, returning nothing.
        /// </summary>
        public override void SetSolutionState(DBSession dbSession, int solutionId, SolutionStateType solutionStateType)
        {
            SecureDelegator.SetSolutionState(_credentials, dbSession, solutionId, solutionStateType);
        }

        #endregion

        #region Change Management

        /// <summary>
        /// Sends the manual email to the requestor; the request for change object is forwarded as
        /// given.
        /// </summary>
        public override void SendRequestorManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            SecureDelegator.SendRequestorManualEmail(_credentials, dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// Technician counterpart of the manual email.
        /// </summary>
        public override void SendTechnicianManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            SecureDelegator.SendTechnicianManualEmail(_credentials, dbSession, workOrder, requestForChange);
        }

        
        /// <summary>
        /// Same inputs as the technician email, routed to a text message instead.
        /// </summary>
        public override void SendTechnicianManualTextMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            SecureDelegator.SendTechnicianManualTextMessage(_credentials, dbSession, workOrder, requestForChange);
        }

        #endregion

        #region Attachments
        /// <summary>
        /// File content and name are forwarded untouched; size limits and name checks, if any, are
        /// the delegator's.
        /// </summary>
        public override void AddWorkOrderAttachment(DBSession dbSession, int workOrderId, string attachmentName, FileContent fileContent)
        {
            SecureDelegator.AddWorkOrderAttachment(_credentials, dbSession, workOrderId, attachmentName, fileContent);
        }

        /// <summary>
        /// Fetches by work order id plus attachment name. A missing attachment gives whatever the
        /// delegator returns.
        /// </summary>
        public override FileContent GetWorkOrderAttachment(DBSession dbSession, int workOrderId, string attachmentName)
        {
            return SecureDelegator.GetWorkOrderAttachment(_credentials, dbSession, workOrderId, attachmentName);
        }

        /// <summary>
        /// Solution counterpart of the work order attachment fetch, keyed by solution id and name.
        /// </summary>
        public override FileContent GetSolutionAttachment(DBSession dbSession, int solutionId, string attachmentName)
        {
            return SecureDelegator.GetSolutionAttachment(_credentials, dbSession, solutionId, attachmentName);
        }

        /// <summary>
        /// Takes no session; the incident and its assignment collection are the only inputs besides
        /// the credentials.
        /// </summary>
        public override void StoreAttachmentsFromTemplate(Incident incident, AssignmentCollection assignments)
        {
            SecureDelegator.StoreAttachmentsFromTemplate(_credentials, incident, assignments);
        }
        #endregion

        #region WorkOrderLifecyclePolicy
        /// <summary>
        /// Saves a lifecycle policy; validation such as duplicate checks is exposed separately
        /// under Policies.
        /// </summary>
        public override void PersistWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            SecureDelegator.PersistWorkOrderLifecyclePolicy(_credentials, dbSession, workOrderLifecyclePolicy);
        }

        /// <summary>
        /// Deletes the policy object passed in.
        /// </summary>
        public override void DeleteWorkOrderLifecyclePolicy(DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            SecureDelegator.DeleteWorkOrderLifecyclePolicy(_credentials, dbSession, workOrderLifecyclePolicy);
        }
        #endregion

        #region SkillRoutingPolicy
        /// <summary>
        /// Saves a skill routing policy object.
        /// </summary>
        public override void PersistSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            SecureDelegator.PersistSkillRoutingPolicy(_credentials, dbSession, skillRoutingPolicy);
        }

        /// <summary>
        /// Deletes a skill routing policy object.
        /// </summary>
        public override void DeleteSkillRoutingPolicy(DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            SecureDelegator.DeleteSkillRoutingPolicy(_credentials, dbSession, skillRoutingPolicy);
        }
        #endregion

        #region Technicians
        /// <summary>
        /// All eight criteria are plain strings passed by position: requestor, department,
        /// location, type, subtype, category, priority. Swapping two of them still compiles, so the
        /// order at call sites must match this signature exactly.
        /// </summary>
        public override bool TryGetSkillRoutingTechnician(DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, out string skillRoutingTechnician)
        {
            return SecureDelegator.TryGetSkillRoutingTechnician(_credentials, dbSession, requestor, department, location,type, subType, category, priority, out skillRoutingTechnician);
        }

        /// <summary>
        /// Extends the same positional strings with the work order's routing state. The out
        /// parameter receives the technician the delegator picks, and the boolean says whether the
        /// policy should apply.
        /// </summary>
        public override bool ShouldApplySkillRoutingPolicy(DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority,
                                             bool isWorkOrderNewAndUnsaved, bool hasSkillRoutingExecuted, string lastSkillRoutingTechnician, string assignedTechnician, out string newSkillRoutingTechnician)
        {
            return SecureDelegator.ShouldApplySkillRoutingPolicy(_credentials, dbSession, requestor, department, location, type, subType, category, priority, isWorkOrderNewAndUnsaved, hasSkillRoutingExecuted, lastSkillRoutingTechnician, assignedTechnician, out newSkillRoutingTechnician);
        }

        /// <summary>
        /// The rate is a nullable double, so callers must handle null, which the delegator can
        /// return.
        /// </summary>
        public override double? GetTechnicianRate(DBSession session, TechnicianInfo technicianInfo)
        {
            return SecureDelegator.GetTechnicianRate(_credentials, session, technicianInfo);
        }
        #endregion

        #region Policies

        /// <summary>
        /// When the result is true, the out parameter is meant to carry the conflicting policy. It
        /// is assigned by the delegator either way.
        /// </summary>
        public override bool IsDuplicatePolicyCriteria(DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy)
        {
            return SecureDelegator.IsDuplicatePolicyCriteria(_credentials, dbSession, policy, out duplicatePolicy);
        }

        /// <summary>
        /// Name-only duplicate check with no out parameter.
        /// </summary>
        public override bool IsDuplicatePolicyName(DBSession dbSession, RulesPolicy policy)
        {
            return SecureDelegator.IsDuplicatePolicyName(_credentials, dbSession, policy);
        }
        #endregion

        #region Knowledge Base
        /// <summary>
        /// Unlike SearchKnowledgeBase2, this takes no session. The isTechnician flag goes to the
        /// delegator, which decides what it changes in the search.
        /// </summary>
        public override KnowledgeBaseSearchHandler SearchKnowledgeBase(string searchTerms, bool isTechnician)
        {
            return SecureDelegator.SearchKnowledgeBase(_credentials, searchTerms, isTechnician);
        }

        /// <summary>
        /// Returns a bare object, so callers must cast; the concrete type depends on the delegator.
        /// </summary>
        public override object GetKnowledgeBaseSearchResults(KnowledgeBaseSearchHandler searchHandler)
        {
            return SecureDelegator.GetKnowledgeBaseSearchResults(_credentials, searchHandler);
        }
        #endregion

        #region EmailRequestPolicy

        /// <summary>
        /// Looks up the email request policy that matches a message. The matching policy comes back
        /// through the out parameter and the boolean result.
        /// </summary>
        public override bool TryGetPolicy(DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy)
        {
            return SecureDelegator.TryGetPolicy(_credentials, session, message, out matchingEmailRequestPolicy);
        }

        /// <summary>
        /// Runs the email request policy against a message without returning whether one matched.
        /// </summary>
        public override void ExecuteEmailRequestPolicy(DBSession session, Message message)
        {
            SecureDelegator.ExecuteEmailRequestPolicy(_credentials, session, message);
        }

        /// <summary>
        /// Builds a localized summary string from a message.
        /// </summary>
        public override string BuildLocalizedEmailSummary(DBSession session, Message message)
        {
            return SecureDelegator.BuildLocalizedEmailSummary(_credentials, session, message);
        }

        /// <summary>
        /// Takes only the session; which messages are checked is decided by the delegator.
        /// </summary>
        public override void CheckEmailRequestMessages(DBSession session)
        {
            SecureDelegator.CheckEmailRequestMessages(_credentials, session);
        }

        /// <summary>
        /// Saves an email request policy.
        /// </summary>
        public override void PersistEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            SecureDelegator.PersistEmailRequestPolicy(_credentials, session, emailRequestPolicy);
        }

        /// <summary>
        /// Deletes an email request policy.
        /// </summary>
        public override void DeleteEmailRequestPolicy(DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            SecureDelegator.DeleteEmailRequestPolicy(_credentials, session, emailRequestPolicy);
        }
        #endregion

        #region EmailMonitor

        /// <summary>
        /// The only operational call taking neither session nor data. It blocks for as long as the
        /// delegator blocks, since no timeout is applied here.
        /// </summary>
        public override void StopAndWaitForMailMonitorToCompleteIfRunning()
        {
            SecureDelegator.StopAndWaitForMailMonitorToCompleteIfRunning(_credentials);
        }
        #endregion

        #region OperatingSchedule
        /// <summary>
        /// days, hours and minutes are forwarded separately and unchecked. A call with 1, 2 and 30
        /// reaches the delegator as those three numbers; the delegator alone decides how
        /// shouldObeyOperatingSchedule changes the sum.
        /// </summary>
        public override DateTime AddTimeToDateTime(DBSession dbSession, DateTime dateTime, int days, int hours, int minutes, bool shouldObeyOperatingSchedule)
        {
            return SecureDelegator.AddTimeToDateTime(_credentials, dbSession, dateTime, days, hours, minutes, shouldObeyOperatingSchedule);
        }
        #endregion

        #region WorkOrderTypeInfoCollection
        /// <summary>
        /// Top-level types; subtypes and categories have their own calls below.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllParentWorkOrderTypeInfos(DBSession dbSession)
        {
            return SecureDelegator.GetAllParentWorkOrderTypeInfos(_credentials, dbSession);
        }

        /// <summary>
        /// Returns subtypes as info objects.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllWorkOrderSubTypeInfos(DBSession dbSession)
        {
            return SecureDelegator.GetAllWorkOrderSubTypeInfos(_credentials, dbSession);
        }

        /// <summary>
        /// Returns categories as info objects.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllWorkOrderCategoryInfos(DBSession dbSession)
        {
            return SecureDelegator.GetAllWorkOrderCategoryInfos(_credentials, dbSession);
        }
        #endregion

        #region ParentIncident
        /// <summary>
        /// Maps a collection of work order ids to parent incident ids in one delegator call.
        /// </summary>
        public override IdCollection GetParentIncidents(DBSession session, IdCollection workOrderIds)
        {
            return SecureDelegator.GetParentIncidents(_credentials, session, workOrderIds);
        }
        #endregion

        #region ServiceLevelAgreement

        /// <summary>
        /// Removes an SLA; creating and persisting SLAs is handled further down.
        /// </summary>
        public override void DeleteServiceLevelAgreement(DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement)
        {
            SecureDelegator.DeleteServiceLevelAgreement(_credentials, dbSession, serviceLevelAgreement);
        }
        #endregion

        #region HealthItem

        /// <summary>
        /// The previous status is passed along with the health item, so the delegator can compare
        /// old and new.
        /// </summary>
        public override void HandleHealthItemStatusChanged(DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType)
        {
            SecureDelegator.HandleHealthItemStatusChanged(_credentials, dbSession, healthItem, oldStatusType);
        }
        #endregion

        #region WorkOrderNoteInfo

        /// <summary>
        /// Returns the description note info for one work order id.
        /// </summary>
        public override WorkOrderNoteInfo FindWorkOrderDescription(DBSession dbSession, int workOrderId)
        {
            return SecureDelegator.FindWorkOrderDescription(_credentials, dbSession, workOrderId);
        }

        /// <summary>
        /// Returns the most recent note info for one work order id.
        /// </summary>
        public override WorkOrderNoteInfo FindLastWorkOrderNote(DBSession dbSession, int workOrderId)
        {
            return SecureDelegator.FindLastWorkOrderNote(_credentials, dbSession, workOrderId);
        }
        #endregion

        #region OpenWorkOrderAction

        /// <summary>
        /// The failure reason is an out value set by the delegator; it is meaningful to callers
        /// mainly when the result is false.
        /// </summary>
        public override bool VerifyOpenWorkOrderAction(DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason)
        {
            return SecureDelegator.VerifyOpenWorkOrderAction(_credentials, dbSession, workOrderId, out failureReason);
        }
        #endregion
        
        #region WorkOrder/Solution Lookup

        /// <summary>
        /// Preview text for a work order, returned as the delegator produced it.
        /// </summary>
        public override string GetWorkOrderPreview(DBSession dbSession, int workOrderId)
        {
            return SecureDelegator.GetWorkOrderPreview(_credentials, dbSession, workOrderId);
        }

        /// <summary>
        /// Preview text for a solution.
        /// </summary>
        public override string GetSolutionPreview(DBSession dbSession, int solutionId)
        {
            return SecureDelegator.GetSolutionPreview(_credentials, dbSession, solutionId);
        }

        #endregion

        #region KPAs
        /// <summary>
        /// Session-based knowledge base search, returning the handler consumed by
        /// GetKnowledgeBaseSearchResults2.
        /// </summary>
        public override KnowledgeBaseSearchHandler SearchKnowledgeBase2(DBSession session, string searchTerms)
        {
            return SecureDelegator.SearchKnowledgeBase2(_credentials, session, searchTerms);
        }

        /// <summary>
        /// Unlike GetKnowledgeBaseSearchResults, this returns a typed DataSet rather than a bare
        /// object.
        /// </summary>
        public override DataSet GetKnowledgeBaseSearchResults2(DBSession session, KnowledgeBaseSearchHandler searchHandler)
        {
            return SecureDelegator.GetKnowledgeBaseSearchResults2(_credentials, session, searchHandler);
        }

        /// <summary>
        /// Returns one combined string for the work order's event policy and SLA. Its format is set
        /// by the delegator.
        /// </summary>
        public override string GetEventPolicyAndSlaName(DBSession session, WorkOrder workOrder)
        {
            return SecureDelegator.GetEventPolicyAndSlaName(_credentials, session, workOrder);
        }
        #endregion

        #region BOFacadeHelper Delegates
        #region Incident

        /// <summary>
        /// From here on, the members are plain entity operations such as get, lock, unlock,
        /// convert, persist and delete, each forwarded one-to-one. The object parameter named o
        /// goes through unchanged.
        /// </summary>
        public override void DeleteIncident(DBSession session, Incident o)
        {
           SecureDelegator.DeleteIncident(_credentials, session, o);
        }

        /// <summary>
        /// id is typed object, so any value compiles here; checking the key's type is left to the
        /// delegator.
        /// </summary>
        public override Incident GetIncident(DBSession session, object id)
        {
            return SecureDelegator.GetIncident(_credentials, session, id);
        }

        /// <summary>
        /// obtainLock is forwarded. Whether the two-argument form locks is up to the delegator's
        /// own overload, which this one does not call.
        /// </summary>
        public override Incident GetIncident(DBSession session, object id, bool obtainLock)
        {
            return SecureDelegator.GetIncident(_credentials, session, id, obtainLock);
        }

        /// <summary>
        /// The boolean says whether the lock was obtained. It is not retried here.
        /// </summary>
        public override bool LockIncident(DBSession session, Incident lockableObject)
        {
            return SecureDelegator.LockIncident(_credentials, session, lockableObject);
        }

        
        /// <summary>
        /// Returns the delegator's unlock result without changing the incident locally.
        /// </summary>
        public override bool UnlockIncident(DBSession session, Incident lockableObject)
        {
            return SecureDelegator.UnlockIncident(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Several Convert overloads differ only by the info type. The compile-time type of the
        /// argument picks the overload, so a variable typed as a base class may not resolve to the
        /// one wanted.
        /// </summary>
        public override Incident Convert(DBSession session, IncidentInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Counts all assignments of an incident.
        /// </summary>
        public override int GetAssignmentsCount(DBSession session, int incidentId)
        {
            return SecureDelegator.GetAssignmentsCount(_credentials, session, incidentId);
        }

        /// <summary>
        /// Counts only the open assignments of an incident.
        /// </summary>
        public override int GetOpenAssignmentsCount(DBSession session, int incidentId)
        {
            return SecureDelegator.GetOpenAssignmentsCount(_credentials, session, incidentId);
        }

        /// <summary>
        /// Returns the open assignment objects themselves rather than a count.
        /// </summary>
        public override AssignmentCollection FindOpenAssignments(DBSession session, int incidentId)
        {
            return SecureDelegator.FindOpenAssignments(_credentials, session, incidentId);
        }

        /// <summary>
        /// Untyped IList result: callers must know the element type the delegator fills in.
        /// </summary>
        public override IList FindAssignmentSummaries(DBSession session, int parentId)
        {
            return SecureDelegator.FindAssignmentSummaries(_credentials, session, parentId);
        }
        #endregion

        #region Assignment

        /// <summary>
        /// Deletes an assignment object.
        /// </summary>
        public override void DeleteAssignment(DBSession session, Assignment o)
        {
            SecureDelegator.DeleteAssignment(_credentials, session, o);
        }

        /// <summary>
        /// Loads an assignment by an object-typed id.
        /// </summary>
        public override Assignment GetAssignment(DBSession session, object id)
        {
            return SecureDelegator.GetAssignment(_credentials, session, id);
        }

        /// <summary>
        /// Overload that forwards the lock request with the load.
        /// </summary>
        public override Assignment GetAssignment(DBSession session, object id, bool obtainLock)
        {
            return SecureDelegator.GetAssignment(_credentials, session, id, obtainLock);
        }

        /// <summary>
        /// Locks an assignment; the result tells whether the lock was obtained.
        /// </summary>
        public override bool LockAssignment(DBSession session, Assignment lockableObject)
        {
            return SecureDelegator.LockAssignment(_credentials, session, lockableObject);
        }
        
        /// <summary>
        /// Lightweight info form of an assignment load.
        /// </summary>
        public override AssignmentInfo GetAssignmentInfo(DBSession session, object id)
        {
            return SecureDelegator.GetAssignmentInfo(_credentials, session, id);
        }

        /// <summary>
        /// Unlocks an assignment.
        /// </summary>
        public override bool UnlockAssignment(DBSession session, Assignment lockableObject)
        {
            return SecureDelegator.UnlockAssignment(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Converts assignment info to a full Assignment; it is chosen when the argument's static
        /// type is AssignmentInfo.
        /// </summary>
        public override Assignment Convert(DBSession session, AssignmentInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// All assignments of an incident as full objects.
        /// </summary>
        public override AssignmentCollection FindAllAssignments(DBSession session, int incidentId)
        {
            return SecureDelegator.FindAllAssignments(_credentials, session, incidentId);
        }

        /// <summary>
        /// All assignments of an incident as info objects.
        /// </summary>
        public override AssignmentInfoCollection FindAllAssignmentInfos(DBSession session, int incidentId)
        {
            return SecureDelegator.FindAllAssignmentInfos(_credentials, session, incidentId);
        }
        #endregion

        #region IncidentTemplate

        /// <summary>
        /// Returns the delegator's result, which may not be the same instance as the template
        /// passed in.
        /// </summary>
        public override IncidentTemplate CreateIncidentTemplate(DBSession session, IncidentTemplate o)
        {
            return SecureDelegator.CreateIncidentTemplate(_credentials, session, o);
        }

        /// <summary>
        /// Saves an incident template.
        /// </summary>
        public override void PersistIncidentTemplate(DBSession session, IncidentTemplate o)
        {
            SecureDelegator.PersistIncidentTemplate(_credentials, session, o);
        }

        /// <summary>
        /// Deletes an incident template.
        /// </summary>
        public override void DeleteIncidentTemplate(DBSession session, IncidentTemplate o)
        {
            SecureDelegator.DeleteIncidentTemplate(_credentials, session, o);
        }

        /// <summary>
        /// Loads an incident template by id.
        /// </summary>
        public override IncidentTemplate GetIncidentTemplate(DBSession session, object id)
        {
            return SecureDelegator.GetIncidentTemplate(_credentials, session, id);
        }

        /// <summary>
        /// Loads an incident template by id, with a lock request.
        /// </summary>
        public override IncidentTemplate GetIncidentTemplate(DBSession session, object id, bool obtainLock)
        {
            return SecureDelegator.GetIncidentTemplate(_credentials, session, id, obtainLock);
        }

        /// <summary>
        /// Info form of the template load.
        /// </summary>
        public override IncidentTemplateInfo GetIncidentTemplateInfo(DBSession session, object id)
        {
            return SecureDelegator.GetIncidentTemplateInfo(_credentials, session, id);
        }

        /// <summary>
        /// Locks an incident template.
        /// </summary>
        public override bool LockIncidentTemplate(DBSession session, IncidentTemplate lockableObject)
        {
            return SecureDelegator.LockIncidentTemplate(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Unlocks an incident template.
        /// </summary>
        public override bool UnlockIncidentTemplate(DBSession session, IncidentTemplate lockableObject)
        {
            return SecureDelegator.UnlockIncidentTemplate(_credentials, session, lockableObject);
        }

        /// <summary>
        /// ConvertTemplate is overloaded for incident and assignment template info, so the
        /// argument's static type chooses between them.
        /// </summary>
        public override IncidentTemplate ConvertTemplate(DBSession session, IncidentTemplateInfo info)
        {
            return SecureDelegator.ConvertTemplate(_credentials, session, info);
        }

        /// <summary>
        /// All incident templates as full objects.
        /// </summary>
        public override IncidentTemplateCollection GetAllIncidentTemplates(DBSession session)
        {
            return SecureDelegator.GetAllIncidentTemplates(_credentials, session);
        }

        /// <summary>
        /// All incident templates as info objects.
        /// </summary>
        public override IncidentTemplateInfoCollection GetAllIncidentTemplateInfos(DBSession session)
        {
            return SecureDelegator.GetAllIncidentTemplateInfos(_credentials, session);
        }
        #endregion

        #region AssignmentTemplate

        /// <summary>
        /// As with incident templates, the returned object comes from the delegator.
        /// </summary>
        public override AssignmentTemplate CreateAssignmentTemplate(DBSession session, AssignmentTemplate o)
        {
            return SecureDelegator.CreateAssignmentTemplate(_credentials, session, o);
        }

        /// <summary>
        /// Saves an assignment template.
        /// </summary>
        public override void PersistAssignmentTemplate(DBSession session, AssignmentTemplate o)
        {
            SecureDelegator.PersistAssignmentTemplate(_credentials, session, o);
        }

        /// <summary>
        /// Deletes an assignment template.
        /// </summary>
        public override void DeleteAssignmentTemplate(DBSession session, AssignmentTemplate o)
        {
            SecureDelegator.DeleteAssignmentTemplate(_credentials, session, o);
        }

        /// <summary>
        /// Loads an assignment template by id.
        /// </summary>
        public override AssignmentTemplate GetAssignmentTemplate(DBSession session, object id)
        {
            return SecureDelegator.GetAssignmentTemplate(_credentials, session, id);
        }

        /// <summary>
        /// Loads an assignment template by id, with a lock request.
        /// </summary>
        public override AssignmentTemplate GetAssignmentTemplate(DBSession session, object id, bool obtainLock)
        {
            return SecureDelegator.GetAssignmentTemplate(_credentials, session, id, obtainLock);
        }

        /// <summary>
        /// Locks an assignment template.
        /// </summary>
        public override bool LockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject)
        {
            return SecureDelegator.LockAssignmentTemplate(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Unlocks an assignment template.
        /// </summary>
        public override bool UnlockAssignmentTemplate(DBSession session, AssignmentTemplate lockableObject)
        {
            return SecureDelegator.UnlockAssignmentTemplate(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Assignment template overload of ConvertTemplate, picked when the argument is typed
        /// AssignmentTemplateInfo.
        /// </summary>
        public override AssignmentTemplate ConvertTemplate(DBSession session, AssignmentTemplateInfo info)
        {
            return SecureDelegator.ConvertTemplate(_credentials, session, info);
        }

        /// <summary>
        /// All assignment templates as full objects.
        /// </summary>
        public override AssignmentTemplateCollection GetAllAssignmentTemplates(DBSession session)
        {
            return SecureDelegator.GetAllAssignmentTemplates(_credentials, session);
        }

        /// <summary>
        /// All assignment templates as info objects.
        /// </summary>
        public override AssignmentTemplateInfoCollection GetAllAssignmentTemplateInfos(DBSession session)
        {
            return SecureDelegator.GetAllAssignmentTemplateInfos(_credentials, session);
        }

        /// <summary>
        /// Assignment templates that belong to one incident template id.
        /// </summary>
        public override AssignmentTemplateCollection FindAllAssignmentTemplates(DBSession session, int incidentTemplateId)
        {
            return SecureDelegator.FindAllAssignmentTemplates(_credentials, session, incidentTemplateId);
        }

        /// <summary>
        /// Counts all assignment templates of an incident template.
        /// </summary>
        public override int GetAssignmentTemplateCount(DBSession session, int incidentTemplateId)
        {
            return SecureDelegator.GetAssignmentTemplateCount(_credentials, session, incidentTemplateId);
        }

        /// <summary>
        /// Counts open assignment templates of an incident template.
        /// </summary>
        public override int GetOpenAssignmentTemplateCount(DBSession session, int incidentTemplateId)
        {
            return SecureDelegator.GetOpenAssignmentTemplateCount(_credentials, session, incidentTemplateId);
        }

        #endregion

        #region WorkOrder
 
        /// <summary>
        /// Info-level load of a work order by id.
        /// </summary>
        public override WorkOrderInfo GetWorkOrderInfo(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderInfo(_credentials, session, id);
        }


        /// <summary>
        /// Bulk info load for a collection of ids, in one delegator call.
        /// </summary>
        public override WorkOrderInfoCollection GetWorkOrderInfos(DBSession session, IdCollection ids)
        {
            return SecureDelegator.GetWorkOrderInfos(_credentials, session, ids);
        }

        /// <summary>
        /// Work order overload of Convert, chosen for a WorkOrderInfo argument.
        /// </summary>
        public override WorkOrder Convert(DBSession session, WorkOrderInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Locks a work order.
        /// </summary>
        public override bool LockWorkOrder(DBSession session, WorkOrder lockableObject)
        {
            return SecureDelegator.LockWorkOrder(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Unlocks a work order.
        /// </summary>
        public override bool UnlockWorkOrder(DBSession session, WorkOrder lockableObject)
        {
            return SecureDelegator.UnlockWorkOrder(_credentials, session, lockableObject);
        }

        #endregion

        #region Assignment
        /// <summary>
        /// Untyped list of assignments for several incidents at once.
        /// </summary>
        public override IList GetAssignmentsForIncidentList(DBSession session, IdCollection ids)
        {
            return SecureDelegator.GetAssignmentsForIncidentList(_credentials, session, ids);
        }

        /// <summary>
        /// Untyped list of assignments for several templates at once.
        /// </summary>
        public override IList GetAssignmentsForTemplateList(DBSession session, IdCollection ids)
        {
            return SecureDelegator.GetAssignmentsForTemplateList(_credentials, session, ids);
        }
        #endregion

        #region WorkOrder

        /// <summary>
        /// Returns an IdCollection. What it contains, for example which ids failed, is defined by
        /// the delegator.
        /// </summary>
        public override IdCollection BatchUnlockWorkOrders(DBSession session, IdCollection ids)
        {
            return SecureDelegator.BatchUnlockWorkOrders(_credentials,session, ids);
        }

        /// <summary>
        /// Batch lock counterpart, with the same kind of IdCollection result.
        /// </summary>
        public override IdCollection BatchLockWorkOrders(DBSession session, IdCollection ids)
        {
            return SecureDelegator.BatchLockWorkOrders(_credentials, session, ids);
        }
        #endregion

        #region WorkOrderPermission

        /// <summary>
        /// Permission for one work order id.
        /// </summary>
        public override WorkOrderPermission GetWorkOrderPermission(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderPermission(_credentials, session, id);
        }


        /// <summary>
        /// Permissions for several work order ids in one call.
        /// </summary>
        public override WorkOrderPermissionCollection GetWorkOrderPermissions(DBSession session, IdCollection ids)
        {
            return SecureDelegator.GetWorkOrderPermissions(_credentials, session, ids);
        }
        #endregion

        #region WorkOrderStatus

        /// <summary>
        /// Loads a status by id.
        /// </summary>
        public override WorkOrderStatus GetWorkOrderStatus(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderStatus(_credentials, session, id);
        }

        /// <summary>
        /// Returns the closed status that is passed to CloseIncident and CloseAssignment.
        /// </summary>
        public override WorkOrderStatus GetClosedWorkOrderStatus(DBSession session)
        {
            return SecureDelegator.GetClosedWorkOrderStatus(_credentials, session);
        }

        /// <summary>
        /// Returns the open status, the counterpart of GetClosedWorkOrderStatus.
        /// </summary>
        public override WorkOrderStatus GetOpenWorkOrderStatus(DBSession session)
        {
            return SecureDelegator.GetOpenWorkOrderStatus(_credentials, session);
        }
        #endregion

        #region WorkOrderType

        /// <summary>
        /// Creates a work order type and returns the delegator's object.
        /// </summary>
        public override WorkOrderType CreateWorkOrderType(DBSession session, WorkOrderType o)
        {
            return SecureDelegator.CreateWorkOrderType(_credentials, session, o);
        }

        /// <summary>
        /// All work order types as full objects.
        /// </summary>
        public override WorkOrderTypeCollection GetAllWorkOrderTypes(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderTypes(_credentials, session);
        }

        /// <summary>
        /// All work order types as info objects.
        /// </summary>
        public override WorkOrderTypeInfoCollection GetAllWorkOrderTypeInfos(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderTypeInfos(_credentials, session);
        }

        /// <summary>
        /// Saves a work order type.
        /// </summary>
        public override void PersistWorkOrderType(DBSession session, WorkOrderType o)
        {
            SecureDelegator.PersistWorkOrderType(_credentials, session, o);
        }

        /// <summary>
        /// Work order type overload of Convert.
        /// </summary>
        public override WorkOrderType Convert(DBSession session, WorkOrderTypeInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }
       
        /// <summary>
        /// Info form of a type load by id.
        /// </summary>
        public override WorkOrderTypeInfo GetWorkOrderTypeInfo(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderTypeInfo(_credentials, session, id);
        }

        /// <summary>
        /// Separate from GetAllWorkOrderTypes, though it returns the same collection type; what
        /// each includes is defined by the delegator.
        /// </summary>
        public override WorkOrderTypeCollection GetAllTypes(DBSession session)
        {
            return SecureDelegator.GetAllTypes(_credentials, session);
        }
        /// <summary>
        /// parent is typed object, so the delegator decides what kind of parent key it accepts.
        /// </summary>
        public override WorkOrderTypeCollection FindWorkOrderTypesByNameAndParent(DBSession session, string name, object parent)
        {
            return SecureDelegator.FindWorkOrderTypesByNameAndParent(_credentials, session, name, parent);
        }

        /// <summary>
        /// Name lookup restricted to types with no parent, the case the object-parent overload does
        /// not cover.
        /// </summary>
        public override WorkOrderTypeCollection FindWorkOrderTypesByNameAndNullParent(DBSession session, string name)
        {
            return SecureDelegator.FindWorkOrderTypesByNameAndNullParent(_credentials, session, name);
        }

        /// <summary>
        /// Single type by name. Lookups by id go through GetWorkOrderTypeInfo instead.
        /// </summary>
        public override WorkOrderType GetWorkOrderType(DBSession session, string name)
        {
            return SecureDelegator.GetWorkOrderType(_credentials, session, name);
        }
        #endregion

        #region Solution
        /// <summary>
        /// Creates a solution and returns the delegator's object.
        /// </summary>
        public override Solution CreateSolution(DBSession session, Solution o)
        {
            return SecureDelegator.CreateSolution(_credentials, session, o);
        }

        /// <summary>
        /// Saves a solution.
        /// </summary>
        public override void PersistSolution(DBSession session, Solution o)
        {
            SecureDelegator.PersistSolution(_credentials, session, o);
        }

        /// <summary>
        /// Loads a solution by id.
        /// </summary>
        public override Solution GetSolution(DBSession session, object id)
        {
            return SecureDelegator.GetSolution(_credentials, session, id);
        }

        /// <summary>
        /// Loads a solution by id, with a lock request.
        /// </summary>
        public override Solution GetSolution(DBSession session, object id, bool obtainLock)
        {
            return SecureDelegator.GetSolution(_credentials, session, id, obtainLock);
        }
        /// <summary>
        /// Info form of a solution load.
        /// </summary>
        public override SolutionInfo GetSolutionInfo(DBSession session, object id)
        {
            return SecureDelegator.GetSolutionInfo(_credentials, session, id);
        }

        /// <summary>
        /// Solution overload of Convert.
        /// </summary>
        public override Solution Convert(DBSession session, SolutionInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// All solutions as info objects.
        /// </summary>
        public override SolutionInfoCollection GetAllSolutionInfos(DBSession session)
        {
            return SecureDelegator.GetAllSolutionInfos(_credentials, session);
        }

        /// <summary>
        /// All solutions as full objects.
        /// </summary>
        public override SolutionCollection GetAllSolutions(DBSession session)
        {
            return SecureDelegator.GetAllSolutions(_credentials, session);
        }
        /// <summary>
        /// Locks a solution; the boolean tells whether the lock was obtained.
        /// </summary>
        public override bool LockSolution(DBSession session, Solution lockableObject)
        {
            return SecureDelegator.LockSolution(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Unlocks a solution.
        /// </summary>
        public override bool UnlockSolution(DBSession session, Solution lockableObject)
        {
            return SecureDelegator.UnlockSolution(_credentials, session, lockableObject);
        }
        #endregion

        #region ServiceLevelAgreement
        /// <summary>
        /// Creates an SLA and returns the delegator's object.
        /// </summary>
        public override ServiceLevelAgreement CreateServiceLevelAgreement(DBSession session, ServiceLevelAgreement o)
        {
            return SecureDelegator.CreateServiceLevelAgreement(_credentials, session, o);
        }

        /// <summary>
        /// Saves an SLA.
        /// </summary>
        public override void PersistServiceLevelAgreement(DBSession session, ServiceLevelAgreement o)
        {
            SecureDelegator.PersistServiceLevelAgreement(_credentials, session, o);
        }


        /// <summary>
        /// Loads an SLA by id.
        /// </summary>
        public override ServiceLevelAgreement GetServiceLevelAgreement(DBSession session, object id)
        {
            return SecureDelegator.GetServiceLevelAgreement(_credentials, session, id);
        }

        /// <summary>
        /// SLA overload of Convert.
        /// </summary>
        public override ServiceLevelAgreement Convert(DBSession session, ServiceLevelAgreementInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// All SLAs as full objects.
        /// </summary>
        public override ServiceLevelAgreementCollection GetAllServiceLevelAgreements(DBSession session)
        {
            return SecureDelegator.GetAllServiceLevelAgreements(_credentials, session);
        }

        /// <summary>
        /// All SLAs as info objects.
        /// </summary>
        public override ServiceLevelAgreementInfoCollection GetAllServiceLevelAgreementInfos(DBSession session)
        {
            return SecureDelegator.GetAllServiceLevelAgreementInfos(_credentials, session);
        }

        /// <summary>
        /// Info form of an SLA load.
        /// </summary>
        public override ServiceLevelAgreementInfo GetServiceLevelAgreementInfo(DBSession session, object id)
        {
            return SecureDelegator.GetServiceLevelAgreementInfo(_credentials, session, id);
        }

        /// <summary>
        /// Returns a collection, so a name may match zero, one or several SLAs.
        /// </summary>
        public override ServiceLevelAgreementCollection FindSlaByName(DBSession session, string slaName)
        {
            return SecureDelegator.FindSlaByName(_credentials, session, slaName);
        }

        #endregion

        #region KnowledgeBaseType
        /// <summary>
        /// Creates a knowledge base type.
        /// </summary>
        public override KnowledgeBaseType CreateKnowledgeBaseType(DBSession session, KnowledgeBaseType o)
        {
            return SecureDelegator.CreateKnowledgeBaseType(_credentials, session, o);
        }

        /// <summary>
        /// Saves a knowledge base type.
        /// </summary>
        public override void PersistKnowledgeBaseType(DBSession session, KnowledgeBaseType o)
        {
            SecureDelegator.PersistKnowledgeBaseType(_credentials, session, o);
        }

        /// <summary>
        /// Deletes a single knowledge base type; DeleteTopicsInBatch handles a topic batch.
        /// </summary>
        public override void DeleteKnowledgeBaseType(DBSession session, KnowledgeBaseType o)
        {
            SecureDelegator.DeleteKnowledgeBaseType(_credentials, session, o);
        }

        /// <summary>
        /// Loads a knowledge base type by id.
        /// </summary>
        public override KnowledgeBaseType GetKnowledgeBaseType(DBSession session, object id)
        {
            return SecureDelegator.GetKnowledgeBaseType(_credentials, session, id);
        }

        /// <summary>
        /// Loads a knowledge base type by id, with a lock request.
        /// </summary>
        public override KnowledgeBaseType GetKnowledgeBaseType(DBSession session, object id, bool obtainLock)
        {
            return SecureDelegator.GetKnowledgeBaseType(_credentials, session, id, obtainLock);
        }

        /// <summary>
        /// Knowledge base type overload of Convert.
        /// </summary>
        public override KnowledgeBaseType Convert(DBSession session, KnowledgeBaseTypeInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// All knowledge base types.
        /// </summary>
        public override KnowledgeBaseTypeCollection GetAllKnowledgeBaseTypes(DBSession session)
        {
            return SecureDelegator.GetAllKnowledgeBaseTypes(_credentials, session);
        }

        /// <summary>
        /// Locks a knowledge base type.
        /// </summary>
        public override bool LockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject)
        {
            return SecureDelegator.LockKnowledgeBaseType(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Unlocks a knowledge base type.
        /// </summary>
        public override bool UnlockKnowledgeBaseType(DBSession session, KnowledgeBaseType lockableObject)
        {
            return SecureDelegator.UnlockKnowledgeBaseType(_credentials, session, lockableObject);
        }
        #endregion
        #region WorkOrderStatus
        /// <summary>
        /// Creates a status and returns the delegator's object.
        /// </summary>
        public override WorkOrderStatus CreateWorkOrderStatus(DBSession session, WorkOrderStatus o)
        {
            return SecureDelegator.CreateWorkOrderStatus(_credentials, session, o);
        }

        /// <summary>
        /// All statuses as full objects.
        /// </summary>
        public override WorkOrderStatusCollection GetAllWorkOrderStatuses(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderStatuses(_credentials, session);
        }

        /// <summary>
        /// All statuses as info objects.
        /// </summary>
        public override WorkOrderStatusInfoCollection GetAllWorkOrderStatusInfos(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderStatusInfos(_credentials, session);
        }

        /// <summary>
        /// Only the parent statuses, as a separate collection.
        /// </summary>
        public override WorkOrderStatusCollection GetAllWorkOrderStatusParents(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderStatusParents(_credentials, session);
        }

        /// <summary>
        /// Saves a status.
        /// </summary>
        public override void PersistWorkOrderStatus(DBSession session, WorkOrderStatus o)
        {
            SecureDelegator.PersistWorkOrderStatus(_credentials, session, o);
        }

        /// <summary>
        /// Deletes a status.
        /// </summary>
        public override void DeleteWorkOrderStatus(DBSession session, WorkOrderStatus o)
        {
            SecureDelegator.DeleteWorkOrderStatus(_credentials, session, o);
        }

        /// <summary>
        /// Status overload of Convert.
        /// </summary>
        public override WorkOrderStatus Convert(DBSession session, WorkOrderStatusInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Info form of a status load.
        /// </summary>
        public override WorkOrderStatusInfo GetWorkOrderStatusInfo(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderStatusInfo(_credentials, session, id);
        }

        /// <summary>
        /// A collection, since a name may match more than one status.
        /// </summary>
        public override WorkOrderStatusCollection FindWorkOrderStatusByName(DBSession session, string name)
        {
            return SecureDelegator.FindWorkOrderStatusByName(_credentials, session, name);
        }
        #endregion

        #region WorkOrderLifecycleState
        /// <summary>
        /// Saves a lifecycle state.
        /// </summary>
        public override void PersistWorkOrderLifecycleState(DBSession session, WorkOrderLifecycleState o)
        {
            SecureDelegator.PersistWorkOrderLifecycleState(_credentials, session, o);
        }

        /// <summary>
        /// Loads a lifecycle state by id.
        /// </summary>
        public override WorkOrderLifecycleState GetWorkOrderLifecycleState(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderLifecycleState(_credentials, session, id);
        }
        #endregion

        #region WorkOrderLifecyclePolicy
        /// <summary>
        /// Loads a lifecycle policy by id.
        /// </summary>
        public override WorkOrderLifecyclePolicy GetWorkOrderLifecyclePolicy(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderLifecyclePolicy(_credentials, session, id);
        }
        
        /// <summary>
        /// All lifecycle policies.
        /// </summary>
        public override WorkOrderLifecyclePolicyCollection GetAllWorkOrderLifecyclePolicies(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderLifecyclePolicies(_credentials, session);
        }
        #endregion

        #region SkillRoutingPolicy
        /// <summary>
        /// Loads a skill routing policy by id.
        /// </summary>
        public override SkillRoutingPolicy GetSkillRoutingPolicy(DBSession session, object id)
        {
            return SecureDelegator.GetSkillRoutingPolicy(_credentials, session, id);
        }
        #endregion

        #region WorkOrderAutoLogEntry
        /// <summary>
        /// Returns a WorkOrderAutoLogEntryCollection for all work orders, unlike the per-work-order
        /// call below.
        /// </summary>
        public override WorkOrderAutoLogEntryCollection GetAllAutoLogEntries(DBSession session)
        {
            return SecureDelegator.GetAllAutoLogEntries(_credentials, session);
        }

        /// <summary>
        /// Returns a different collection type, AutoLogEntryCollection, scoped to one work order
        /// id.
        /// </summary>
        public override AutoLogEntryCollection GetAllWorkOrderAutoLogEntries(DBSession session, int workOrderId)
        {
            return SecureDelegator.GetAllWorkOrderAutoLogEntries(_credentials, session, workOrderId);
        }
        #endregion

        #region WorkOrderNote

        /// <summary>
        /// Loads one note by id.
        /// </summary>
        public override WorkOrderNote GetWorkOrderNote(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderNote(_credentials, session, id);
        }

        /// <summary>
        /// Loads several notes by id in one call.
        /// </summary>
        public override WorkOrderNoteCollection GetWorkOrderNotes(DBSession session, IdCollection ids)
        {
            return SecureDelegator.GetWorkOrderNotes(_credentials, session, ids);
        }

        /// <summary>
        /// Takes only the session; which notes count as queued is decided by the delegator.
        /// </summary>
        public override WorkOrderNoteCollection GetQueuedMessageNotes(DBSession session)
        {
            return SecureDelegator.GetQueuedMessageNotes(_credentials, session);
        }
        #endregion

        #region WorkOrderNoteCategory
        #region Standard

        /// <summary>
        /// The note category families below (standard, issue description, technician and
        /// resolution) each have their own typed collections and Convert overloads.
        /// </summary>
        public override WorkOrderNoteCategory CreateWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o)
        {
            return SecureDelegator.CreateWorkOrderNoteCategory(_credentials, session, o);
        }

        /// <summary>
        /// Saves a standard note category.
        /// </summary>
        public override void PersistWorkOrderNoteCategory(DBSession session, WorkOrderNoteCategory o)
        {
            SecureDelegator.PersistWorkOrderNoteCategory(_credentials, session, o);
        }

        /// <summary>
        /// All standard note categories.
        /// </summary>
        public override WorkOrderNoteCategoryCollection GetAllWorkOrderNoteCategories(DBSession session)
        {
            return SecureDelegator.GetAllWorkOrderNoteCategories(_credentials, session);
        }

        /// <summary>
        /// Loads a standard note category by id.
        /// </summary>
        public override WorkOrderNoteCategory GetWorkOrderNoteCategory(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderNoteCategory(_credentials, session, id);
        }

        /// <summary>
        /// Standard note category overload of Convert.
        /// </summary>
        public override WorkOrderNoteCategory Convert(DBSession session, WorkOrderNoteCategoryInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The search text parameter is named desc but is forwarded as the name to match.
        /// </summary>
        public override WorkOrderNoteCategoryCollection FindWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            return SecureDelegator.FindWorkOrderNoteCategoriesByName(_credentials, session, desc);
        }

        /// <summary>
        /// Info form of a standard note category load.
        /// </summary>
        public override WorkOrderNoteCategoryInfo GetWorkOrderNoteCategoryInfo(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderNoteCategoryInfo(_credentials, session, id);
        }
        #endregion

        #region IssueDescription
        /// <summary>
        /// All issue description note categories.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategoryCollection GetIssueDescriptionNoteCategories(DBSession session)
        {
            return SecureDelegator.GetIssueDescriptionNoteCategories(_credentials, session);
        }

        /// <summary>
        /// Issue description overload of Convert.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategory Convert(DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Info form of an issue description category load.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategoryInfo GetIssueDescriptionNoteCategoryInfo(DBSession session, object id)
        {
            return SecureDelegator.GetIssueDescriptionNoteCategoryInfo(_credentials, session, id);
        }

        /// <summary>
        /// Full form of an issue description category load.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategory GetIssueDescriptionNoteCategory(DBSession session, object id)
        {
            return SecureDelegator.GetIssueDescriptionNoteCategory(_credentials, session, id);
        }

        /// <summary>
        /// Name search within issue description categories.
        /// </summary>
        public override IssueDescriptionWorkOrderNoteCategoryCollection FindIssueDescriptionWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            return SecureDelegator.FindIssueDescriptionWorkOrderNoteCategoriesByName(_credentials, session, desc);
        }

        /// <summary>
        /// Deletes an issue description category; this family has no create or persist call here.
        /// </summary>
        public override void DeleteIssueDescriptionWorkOrderNoteCategory(DBSession session, IssueDescriptionWorkOrderNoteCategory o)
        {
            SecureDelegator.DeleteIssueDescriptionWorkOrderNoteCategory(_credentials, session, o);
        }
        #endregion

        #region Technician

        /// <summary>
        /// All technician note categories.
        /// </summary>
        public override TechnicianWorkOrderNoteCategoryCollection GetTechnicianNoteCategories(DBSession session)
        {
            return SecureDelegator.GetTechnicianNoteCategories(_credentials, session);
        }

        /// <summary>
        /// Technician note category overload of Convert.
        /// </summary>
        public override TechnicianWorkOrderNoteCategory Convert(DBSession session, TechnicianWorkOrderNoteCategoryInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Info form of a technician category load.
        /// </summary>
        public override TechnicianWorkOrderNoteCategoryInfo GetTechnicianNoteCategoryInfo(DBSession session, object id)
        {
            return SecureDelegator.GetTechnicianNoteCategoryInfo(_credentials, session, id);
        }

        /// <summary>
        /// Full form of a technician category load.
        /// </summary>
        public override TechnicianWorkOrderNoteCategory GetTechnicianNoteCategory(DBSession session, object id)
        {
            return SecureDelegator.GetTechnicianNoteCategory(_credentials, session, id);
        }

        /// <summary>
        /// Name search within technician categories.
        /// </summary>
        public override TechnicianWorkOrderNoteCategoryCollection FindTechnicianWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            return SecureDelegator.FindTechnicianWorkOrderNoteCategoriesByName(_credentials, session, desc);
        }

        /// <summary>
        /// Deletes a technician note category.
        /// </summary>
        public override void DeleteTechnicianWorkOrderNoteCategory(DBSession session, TechnicianWorkOrderNoteCategory o)
        {
            SecureDelegator.DeleteTechnicianWorkOrderNoteCategory(_credentials, session, o);
        }
        #endregion

        #region Resolution
        /// <summary>
        /// All resolution note categories.
        /// </summary>
        public override ResolutionWorkOrderNoteCategoryCollection GetResolutionNoteCategories(DBSession session)
        {
            return SecureDelegator.GetResolutionNoteCategories(_credentials, session);
        }

        /// <summary>
        /// Resolution note category overload of Convert.
        /// </summary>
        public override ResolutionWorkOrderNoteCategory Convert(DBSession session, ResolutionWorkOrderNoteCategoryInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Info form of a resolution category load.
        /// </summary>
        public override ResolutionWorkOrderNoteCategoryInfo GetResolutionNoteCategoryInfo(DBSession session, object id)
        {
            return SecureDelegator.GetResolutionNoteCategoryInfo(_credentials, session, id);
        }

        /// <summary>
        /// Full form of a resolution category load.
        /// </summary>
        public override ResolutionWorkOrderNoteCategory GetResolutionNoteCategory(DBSession session, object id)
        {
            return SecureDelegator.GetResolutionNoteCategory(_credentials, session, id);
        }

        /// <summary>
        /// Name search within resolution categories.
        /// </summary>
        public override ResolutionWorkOrderNoteCategoryCollection FindResolutionWorkOrderNoteCategoriesByName(DBSession session, String desc)
        {
            return SecureDelegator.FindResolutionWorkOrderNoteCategoriesByName(_credentials, session, desc);
        }

        /// <summary>
        /// Deletes a resolution note category.
        /// </summary>
        public override void DeleteResolutionWorkOrderNoteCategory(DBSession session, ResolutionWorkOrderNoteCategory o)
        {
            SecureDelegator.DeleteResolutionWorkOrderNoteCategory(_credentials, session, o);
        }
        #endregion
        #endregion 

        #region WorkOrderAsset
        /// <summary>
        /// Only an info-level load exists for work order assets in this class.
        /// </summary>
        public override WorkOrderAssetInfo GetWorkOrderAssetInfo(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderAssetInfo(_credentials, session, id);
        }
        #endregion

        #region EmailMonitorAddress
        /// <summary>
        /// Loads a monitored email address by id.
        /// </summary>
        public override EmailMonitorAddress GetEmailMonitorAddress(DBSession session, object id)
        {
            return SecureDelegator.GetEmailMonitorAddress(_credentials, session, id);
        }

        /// <summary>
        /// Info form of a monitored address load.
        /// </summary>
        public override EmailMonitorAddressInfo GetEmailMonitorAddressInfo(DBSession session, object id)
        {
            return SecureDelegator.GetEmailMonitorAddressInfo(_credentials, session, id);
        }

        /// <summary>
        /// Monitored address overload of Convert.
        /// </summary>
        public override EmailMonitorAddress Convert(DBSession session, EmailMonitorAddressInfo info)
        {
            return SecureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Saves a monitored email address.
        /// </summary>
        public override void PersistEmailMonitorAddress(DBSession session, EmailMonitorAddress o)
        {
            SecureDelegator.PersistEmailMonitorAddress(_credentials, session, o);
        }

        /// <summary>
        /// Deletes a monitored email address.
        /// </summary>
        public override void DeleteEmailMonitorAddress(DBSession session, EmailMonitorAddress o)
        {
            SecureDelegator.DeleteEmailMonitorAddress(_credentials, session, o);
        }

        /// <summary>
        /// All monitored addresses as full objects.
        /// </summary>
        public override EmailMonitorAddressCollection GetAllEmailMonitorAddresses(DBSession session)
        {
            return SecureDelegator.GetAllEmailMonitorAddresses(_credentials, session);
        }

        /// <summary>
        /// All monitored addresses as info objects.
        /// </summary>
        public override EmailMonitorAddressInfoCollection GetAllEmailMonitorAddressInfos(DBSession session)
        {
            return SecureDelegator.GetAllEmailMonitorAddressInfos(_credentials, session);
        }

        /// <summary>
        /// Lookup by address returns a collection, so duplicates come back together rather than as
        /// an error.
        /// </summary>
        public override EmailMonitorAddressCollection FindEmailMonitorAddressesByEmailAddress(DBSession session, string emailAddress)
        {
            return SecureDelegator.FindEmailMonitorAddressesByEmailAddress(_credentials, session, emailAddress);
        }

        /// <summary>
        /// Lookup by display name, also returning a collection.
        /// </summary>
        public override EmailMonitorAddressCollection FindEmailMonitorAddressesByDisplayName(DBSession session, string name)
        {
            return SecureDelegator.FindEmailMonitorAddressesByDisplayName(_credentials, session, name);
        }
        #endregion

        #region EmailRequestPolicy
        /// <summary>
        /// Loads an email request policy by id.
        /// </summary>
        public override EmailRequestPolicy GetEmailRequestPolicy(DBSession session, object id)
        {
            return SecureDelegator.GetEmailRequestPolicy(_credentials, session, id);
        }

        /// <summary>
        /// Name lookup returning every matching email request policy.
        /// </summary>
        public override EmailRequestPolicyCollection FindEmailRequestPoliciesByName(DBSession session, string policyName)
        {
            return SecureDelegator.FindEmailRequestPoliciesByName(_credentials, session, policyName);
        }

        /// <summary>
        /// Only enabled policies. The enabled test is applied by the delegator, not here.
        /// </summary>
        public override EmailRequestPolicyCollection FindAllEnabledEmailRequestPolicies(DBSession session)
        {
            return SecureDelegator.FindAllEnabledEmailRequestPolicies(_credentials, session);
        }
        #endregion

        #region OperatingSchedule

        /// <summary>
        /// Takes no id; the delegator returns its single master schedule.
        /// </summary>
        public override OperatingSchedule GetMasterSchedule(DBSession session)
        {
            return SecureDelegator.GetMasterSchedule(_credentials, session);
        }
        #endregion

        #region Template
        /// <summary>
        /// recipientType is a plain int here, unlike the RecipientType enum in
        /// GetManualNotificationTemplate. Callers pass the numeric value directly.
        /// </summary>
        public override Template GetTemplate(DBSession session, string templateName, int recipientType)
        {
            return SecureDelegator.GetTemplate(_credentials, session,templateName, recipientType);
        }
        #endregion

        #region Rules

        /// <summary>
        /// Filters by both context and name strings, which are forwarded in that order.
        /// </summary>
        public override RulesPolicyCollection FindRulesPolicies(DBSession session, string context, string name)
        {
            return SecureDelegator.FindRulesPolicies(_credentials, session, context, name);
        }
        #endregion

        #region TaskBrowse
        /// <summary>
        /// The total view count; it pairs with GetTaskBrowseViews for paging.
        /// </summary>
        public override int GetTaskBrowseViewCount(DBSession session)
        {
            return SecureDelegator.GetTaskBrowseViewCount(_credentials, session);
        }

        /// <summary>
        /// pageSize and pageNum are forwarded unchecked. Whether pages count from zero or one, and
        /// what a zero size means, are set by the delegator.
        /// </summary>
        public override IList GetTaskBrowseViews(DBSession session, IList parameters, IList orders, int pageSize, int pageNum)
        {
            return SecureDelegator.GetTaskBrowseViews(_credentials, session,parameters, orders, pageSize, pageNum);
        }
        #endregion

        #region WorkOrderSchedule

        /// <summary>
        /// Loads a work order schedule by id.
        /// </summary>
        public override WorkOrderSchedule GetWorkOrderSchedule(DBSession session, object id)
        {
            return SecureDelegator.GetWorkOrderSchedule(_credentials, session, id);
        }

        /// <summary>
        /// Deletes a work order schedule.
        /// </summary>
        public override void DeleteWorkOrderSchedule(DBSession session, WorkOrderSchedule o)
        {
            SecureDelegator.DeleteWorkOrderSchedule(_credentials, session, o);
        }

        /// <summary>
        /// Saves a work order schedule.
        /// </summary>
        public override void PersistWorkOrderSchedule(DBSession session, WorkOrderSchedule o)
        {
            SecureDelegator.PersistWorkOrderSchedule(_credentials, session, o);
        }

        /// <summary>
        /// Only enabled schedules, as filtered by the delegator.
        /// </summary>
        public override WorkOrderScheduleCollection GetAllEnabledWorkOrderSchedules(DBSession session)
        {
            return SecureDelegator.GetAllEnabledWorkOrderSchedules(_credentials, session);
        }

        #endregion
        #endregion Delegates

        #region IManageable Implementation
        /// <summary>
        /// initData must be a SecurityCredentials or null: any other type makes the cast throw
        /// InvalidCastException, and null is stored as null. The delegator is not touched, so it
        /// may be assigned before or after this call.
        /// </summary>
        public override void OnInit(object initData)
        {
            // Replaces any credentials stored earlier. Later forwarding calls pick up the new
            // value at once, since each one reads the field when called.
            _credentials = (SecurityCredentials)initData;
        }

        /// <summary>
        /// Passes initData to the delegator but leaves the stored credentials unchanged, so calls
        /// after a reinit still carry the credentials from OnInit.
        /// </summary>
        public override void OnReinit(object initData)
        {
            // The null guard makes reinit a no-op when no delegator is set, for example after
            // Dispose.
            if (SecureDelegator != null)
                SecureDelegator.OnReinit(initData);
        }

        /// <summary>
        /// Simply runs Dispose, so both lifecycle paths share the same cleanup and flag handling.
        /// </summary>
        public override void OnDispose()
        {
            Dispose();
        }

        /// <summary>
        /// Guarded like OnReinit: with no delegator assigned, registration does nothing and does
        /// not throw.
        /// </summary>
        public override void OnRegister()
        {
            if (SecureDelegator != null)
                SecureDelegator.OnRegister();
        }

        /// <summary>
        /// Release failures are swallowed and never reach the caller. At most a warning is logged,
        /// depending on the shared static flag.
        /// </summary>
        public override void OnRelease()
        {
            // No null check comes before this try. A missing delegator raises
            // NullReferenceException, which the catch below handles like any other release
            // failure.
            try
            {
                SecureDelegator.OnRelease();
                // A successful release re-arms logging, so the next failure from any instance is
                // reported again.
                _logOnReleaseError = true;
            }
            catch (Exception exception)
            {
                // Logs only while the flag is true. After one logged failure, further failures
                // stay silent until a success resets it.
                if (_logOnReleaseError)
                {
                    // Only exception.Message is included, so the exception type and stack trace do
                    // not reach the log.
                    Log.Warn(HelpDesk.ServiceLoggingCategory, "Problems releasing Secure Delegator. Details: " + exception.Message);
                    // Suppresses further release warnings process-wide until some release
                    // succeeds.
                    _logOnReleaseError = false;
                }
            }
        }

        /// <summary>
        /// Safe to call more than once: after the first call the delegator is null, the guarded
        /// block is skipped, and the finally just writes nulls again.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Without a delegator, nothing is forwarded, and the dispose flag keeps whatever
                // value it had.
                if (SecureDelegator != null)
                {
                    SecureDelegator.OnDispose();
                    // Reset only after the delegator's OnDispose returns normally; a skipped
                    // dispose leaves the flag as it was.
                    _logOnDisposeError = true;
                }
            }
            catch (Exception exception)
            {
                // Same once-until-success logging as OnRelease, using the separate dispose flag.
                if (_logOnDisposeError)
                {
                    // As with release, only the exception message is logged.
                    Log.Warn(HelpDesk.ServiceLoggingCategory, "Problems disposing Secure Delegator. Details: " + exception.Message);
                    // Silences dispose warnings from every instance until a later successful
                    // dispose.
                    _logOnDisposeError = false;
                }
            }
            finally
            {
                // Runs even when OnDispose threw, so the interceptor always ends up detached. Any
                // later forwarding call then fails with NullReferenceException instead of reaching
                // a disposed delegator.
                SecureDelegator = null;
                // Clears the credentials so they are no longer referenced by this instance once it
                // is disposed.
                _credentials = null;
                // Drops the observer reference along with the delegator and credentials.
                _observer = null;
            }
        }

        /// <summary>
        /// Unlike the lifecycle members, this is neither null-guarded nor wrapped in try, so it
        /// throws after Dispose or before a delegator is set.
        /// </summary>
        public override InstanceInformation GetInstanceInformation()
        {
            return SecureDelegator.GetInstanceInformation();
        }
        #endregion

        #region Observer
        /// <summary>
        /// Simple storage for the observer. Nothing in this class reads it apart from this getter.
        /// </summary>
        public override AbstractHelpDeskObserver Observer
        {
            get
            {
                return _observer;
            }

            // Replaces the stored observer without notifying the delegator or the previous
            // observer.
            set
            {
                _observer = value;
            }
        }
        #endregion
    }
}
