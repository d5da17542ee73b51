/*
 * Moves help desk work orders between statuses, which are grouped under the system-defined Open
 * and Closed parent statuses, and returns those two parents. ChangeWorkOrderStatus is the general
 * entry point: when an incident or assignment moves into or out of the Closed group, it hands off
 * to CloseIncident, CloseAssignment, ReopenIncident or ReopenAssignment; otherwise it saves the
 * new status directly. Each path calls Demand for ModifyWorkOrder, and the close and reopen paths
 * also check the target group with DemandStatusUnder. Each path then gathers work order locks into
 * a local list, writes through SaveStatus, and releases that list in a finally block. The
 * overloads that take an id or a Technician only load the work order or convert the technician,
 * then forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Status changes: closing and reopening incidents and assignments, and the system-defined
    /// Open and Closed parent statuses.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        /// <summary>
        /// The names of the system-defined parent statuses (src/HelpDeskData.xml).
        /// </summary>
        private const string OpenStatusName = "Open";
        /// <summary>
        /// Both names are compared with == and != on the status Name, so the match is ordinal and
        /// case-sensitive: a parent named "closed" does not count as the Closed group.
        /// </summary>
        private const string ClosedStatusName = "Closed";

        #region Status changes

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder, Technician technician, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            // The Technician is turned into a TechnicianInfo, or null when it is null, before the
            // main overload runs.
            this.ChangeWorkOrderStatus(credentials, session, lockedWorkOrder, ToTechnicianInfo(technician), newStatus, note, enteredCompletionDate);
        }

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, int workOrderId, Technician technician, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            // The work order is loaded by id through FindWorkOrder before anything else, so
            // nothing further runs until it has been loaded.
            this.ChangeWorkOrderStatus(credentials, session, FindWorkOrder<WorkOrder>(session, workOrderId), ToTechnicianInfo(technician), newStatus, note, enteredCompletionDate);
        }

        /// <summary>
        /// Sets the status and adds the note, keeping the work order's notes. A closed status on an
        /// open incident or assignment closes it as CloseIncident and CloseAssignment do (leaving
        /// the parent open); an open status on a closed one reopens it as ReopenIncident and
        /// ReopenAssignment do (leaving the assignments closed).
        /// </summary>
        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder, TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            // A null newStatus counts as not closed here, so it is routed as an open status.
            bool closes = IsClosedStatus(newStatus);
            Incident incident = lockedWorkOrder as Incident;
            Assignment assignment = lockedWorkOrder as Assignment;
            // This branch is taken only when the move crosses into or out of the Closed group, and
            // only for incidents and assignments. Example: going from one child of Open to another
            // gives false on both sides, so the plain path below runs. A work order that is
            // neither type also takes the plain path, even when it crosses.
            if (closes != IsClosedStatus(lockedWorkOrder.Status) && (incident != null || assignment != null))
            {
                if (closes && incident != null)
                {
                    this.CloseIncident(credentials, session, incident, newStatus, enteredCompletionDate, technicianInfo, note);
                }
                else if (closes)
                {
                    // closeParent is false, so closing a single assignment through this method
                    // leaves its incident open.
                    this.CloseAssignment(credentials, session, assignment, newStatus, enteredCompletionDate, technicianInfo, note, false);
                }
                else if (incident != null)
                {
                    // reopenAssignments is false, so assignments closed along with the incident
                    // stay closed.
                    this.ReopenIncident(credentials, session, incident, newStatus, note, false);
                }
                else
                {
                    this.ReopenAssignment(credentials, session, assignment, newStatus, note);
                }
                // The handed-off method has already checked rights, taken locks and saved, so the
                // plain path must not run again.
                return;
            }
            // The plain path calls Demand with ModifyWorkOrder but does not call
            // DemandStatusUnder, so any status is accepted here.
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedWorkOrder.Id);
            // The ids that the lock calls put into this list are the ones released in the finally
            // block, even when the save throws.
            List<int> taken = new List<int>();
            try
            {
                LockWorkOrderRow(session, lockedWorkOrder.Id, taken);
                // When the status stays in the Closed group, the completion date is reset to the
                // entered date, or to now when none is given. For an open status, SaveStatus
                // clears both dates.
                this.SaveStatus(credentials, session, lockedWorkOrder, newStatus, note, technicianInfo, enteredCompletionDate ?? DateTime.Now, enteredCompletionDate);
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, int workOrderId, TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            this.ChangeWorkOrderStatus(credentials, session, FindWorkOrder<WorkOrder>(session, workOrderId), technicianInfo, newStatus, note, enteredCompletionDate);
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, Incident lockedIncident, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            this.CloseIncident(credentials, session, lockedIncident, status, enteredCompletionDate, ToTechnicianInfo(technician), note);
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, int incidentId, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            this.CloseIncident(credentials, session, FindWorkOrder<Incident>(session, incidentId), status, enteredCompletionDate, ToTechnicianInfo(technician), note);
        }

        /// <summary>
        /// Closes the incident and its open assignments with the status. Nothing is closed when the
        /// status is not a closed one or when the incident or one of the assignments is locked by
        /// another user.
        /// </summary>
        public void CloseIncident(SecurityCredentials credentials, DBSession session, Incident lockedIncident, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            // The right is checked and the status group confirmed before any assignment is read or
            // any lock is taken.
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedIncident.Id);
            DemandStatusUnder(status, ClosedStatusName, HelpDeskErrorCode.InvalidClosedWorkOrderStatusError);
            AssignmentCollection assignments = FindAssignmentsOf(session, lockedIncident.Id, true);
            // One completion time is shared by the incident and every assignment closed here.
            // ReopenIncident relies on this to find the assignments that were closed together with
            // the incident.
            DateTime completed = enteredCompletionDate ?? DateTime.Now;
            List<int> taken = new List<int>();
            try
            {
                // The incident is locked first, then the assignments, each with its own error
                // code. All of these locks land in taken for release.
                TakeWorkOrderLocks(session, new WorkOrder[] { lockedIncident }, HelpDeskErrorCode.IncidentCouldNotBeLockedError, taken);
                TakeWorkOrderLocks(session, assignments, HelpDeskErrorCode.AssignmentCouldNotBeLockedError, taken);
                foreach (Assignment assignment in assignments)
                {
                    // Assignments get a null note, so the caller's note is attached only to the
                    // incident.
                    this.SaveStatus(credentials, session, assignment, status, null, technicianInfo, completed, enteredCompletionDate);
                }
                // The incident is saved after its assignments.
                this.SaveStatus(credentials, session, lockedIncident, status, note, technicianInfo, completed, enteredCompletionDate);
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, int incidentId, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            this.CloseIncident(credentials, session, FindWorkOrder<Incident>(session, incidentId), status, enteredCompletionDate, technicianInfo, note);
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note, bool closeParent)
        {
            this.CloseAssignment(credentials, session, lockedAssignment, status, enteredCompletionDate, ToTechnicianInfo(technician), note, closeParent);
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, int assignmentId, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note, bool closeParent)
        {
            this.CloseAssignment(credentials, session, FindWorkOrder<Assignment>(session, assignmentId), status, enteredCompletionDate, ToTechnicianInfo(technician), note, closeParent);
        }

        /// <summary>
        /// Closes the assignment with the status and, when closeParent is set, its open parent
        /// incident too. Nothing is closed when the status is not a closed one, when closeParent is
        /// set but the parent has other open assignments, or when the assignment or the parent is
        /// locked by another user.
        /// </summary>
        public void CloseAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note, bool closeParent)
        {
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedAssignment.Id);
            DemandStatusUnder(status, ClosedStatusName, HelpDeskErrorCode.InvalidClosedWorkOrderStatusError);
            Incident parent = null;
            if (closeParent)
            {
                // The parent is loaded by ParentIncidentId only when closeParent is set.
                parent = FindWorkOrder<Incident>(session, lockedAssignment.ParentIncidentId);
                // Any other assignment returned with true for the parent aborts the call. This
                // happens before any lock is taken.
                if (FindAssignmentsOf(session, parent.Id, true).Any(other => other.Id != lockedAssignment.Id))
                {
                    throw new CloseWorkOrderException(HelpDeskErrorCode.ParentIncidentContainsMultipleOpenAssignmentsError);
                }
                // If the parent is already in the Closed group, it is dropped, so it is neither
                // locked nor saved again and only the assignment closes.
                if (IsClosedStatus(parent.Status))
                {
                    parent = null;
                }
            }
            DateTime completed = enteredCompletionDate ?? DateTime.Now;
            List<int> taken = new List<int>();
            try
            {
                TakeWorkOrderLocks(session, new WorkOrder[] { lockedAssignment }, HelpDeskErrorCode.AssignmentCouldNotBeLockedError, taken);
                if (parent != null)
                {
                    // The parent is locked after the assignment, using ParentIncidentLockingError.
                    TakeWorkOrderLocks(session, new WorkOrder[] { parent }, HelpDeskErrorCode.ParentIncidentLockingError, taken);
                }
                this.SaveStatus(credentials, session, lockedAssignment, status, note, technicianInfo, completed, enteredCompletionDate);
                if (parent != null)
                {
                    // The parent is saved with no note and with the same completion time as the
                    // assignment.
                    this.SaveStatus(credentials, session, parent, status, null, technicianInfo, completed, enteredCompletionDate);
                }
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, int assignmentId, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note, bool closeParent)
        {
            this.CloseAssignment(credentials, session, FindWorkOrder<Assignment>(session, assignmentId), status, enteredCompletionDate, technicianInfo, note, closeParent);
        }

        /// <summary>
        /// Reopens the incident with the status and, when reopenAssignments is set, the assignments
        /// that were closed with it (those completed at the same time).
        /// </summary>
        public void ReopenIncident(SecurityCredentials credentials, DBSession session, Incident lockedIncident, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedIncident.Id);
            DemandStatusUnder(status, OpenStatusName, HelpDeskErrorCode.InvalidOpenWorkOrderStatusError);
            List<Assignment> assignments = new List<Assignment>();
            // Without a CompletedStatusDate on the incident there is no time to match, so only the
            // incident itself is reopened.
            if (reopenAssignments && lockedIncident.CompletedStatusDate != null)
            {
                // Assignments are matched by exact equality of completion time. Example:
                // CloseIncident closed the incident and two assignments at 10:15:00, so those two
                // come back. An assignment closed earlier on its own at 09:00 stays closed.
                assignments.AddRange(FindAssignmentsOf(session, lockedIncident.Id, false)
                    .Where(assignment => IsClosedStatus(assignment.Status) && assignment.CompletedStatusDate == lockedIncident.CompletedStatusDate));
            }
            // One reopen time is passed to every SaveStatus call. Because the status is open,
            // SaveStatus clears the completion dates rather than storing this time.
            DateTime reopened = DateTime.Now;
            List<int> taken = new List<int>();
            try
            {
                // Locks are requested for the assignments first and the incident last, in a single
                // call that passes no error code.
                TakeWorkOrderLocks(session, assignments.Concat(new WorkOrder[] { lockedIncident }), null, taken);
                // The note goes only to the incident. Every save passes null for the technician,
                // so the session's user is recorded as the note's author.
                this.SaveStatus(credentials, session, lockedIncident, status, note, null, reopened, null);
                foreach (Assignment assignment in assignments)
                {
                    this.SaveStatus(credentials, session, assignment, status, null, null, reopened, null);
                }
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        public void ReopenIncident(SecurityCredentials credentials, DBSession session, int incidentId, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            this.ReopenIncident(credentials, session, FindWorkOrder<Incident>(session, incidentId), status, note, reopenAssignments);
        }

        /// <summary>
        /// Reopens the assignment with the status; AssignmentCouldNotBeReopenedError when its parent
        /// incident is closed.
        /// </summary>
        public void ReopenAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment, WorkOrderStatus status, WorkOrderNote note)
        {
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedAssignment.Id);
            DemandStatusUnder(status, OpenStatusName, HelpDeskErrorCode.InvalidOpenWorkOrderStatusError);
            // The parent incident is loaded and checked before any lock is taken. A parent in the
            // Closed group stops the reopen with the thrown code.
            if (IsClosedStatus(FindWorkOrder<WorkOrder>(session, lockedAssignment.ParentIncidentId).Status))
            {
                throw new WorkOrderStatusChangeException(HelpDeskErrorCode.AssignmentCouldNotBeReopenedError);
            }
            List<int> taken = new List<int>();
            try
            {
                // Only the assignment row is locked, not its parent incident.
                LockWorkOrderRow(session, lockedAssignment.Id, taken);
                this.SaveStatus(credentials, session, lockedAssignment, status, note, null, DateTime.Now, null);
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        public void ReopenAssignment(SecurityCredentials credentials, DBSession session, int assignmentId, WorkOrderStatus status, WorkOrderNote note)
        {
            this.ReopenAssignment(credentials, session, FindWorkOrder<Assignment>(session, assignmentId), status, note);
        }

        #endregion Status changes

        #region Parent statuses

        public WorkOrderStatus GetClosedWorkOrderStatus(SecurityCredentials credentials, DBSession session)
        {
            return FindParentStatus(session, ClosedStatusName);
        }

        public WorkOrderStatus GetOpenWorkOrderStatus(SecurityCredentials credentials, DBSession session)
        {
            return FindParentStatus(session, OpenStatusName);
        }

        #endregion Parent statuses

        #region Status helpers

        private static WorkOrderStatus FindParentStatus(DBSession session, string name)
        {
            // When no parent status has the name, this returns null. If several match, the first
            // one FindAll returns is used.
            return WorkOrderStatusDAO.Instance().FindAll(session, status => status.IsParent && status.Name == name).FirstOrDefault();
        }

        /// <summary>
        /// True when the status is the Closed parent status or one of its children; false for
        /// none.
        /// </summary>
        private static bool IsClosedStatus(WorkOrderStatus status)
        {
            // A child status is judged by its parent's name and a parent status by its own name.
            // Example: a child under Closed gives true, a child under Open gives false, and null
            // gives false.
            return status != null && (status.IsParent ? status : status.Parent).Name == ClosedStatusName;
        }

        /// <summary>
        /// WorkOrderStatusChangeException with the error code unless the status is the parent
        /// status of the name or one of its children.
        /// </summary>
        private static void DemandStatusUnder(WorkOrderStatus status, string parentName, HelpDeskErrorCode code)
        {
            // This rejects a null status as well as a status from the other group. Example: asking
            // for Open with a child of Closed throws the code.
            if (status == null || (status.IsParent ? status : status.Parent).Name != parentName)
            {
                throw new WorkOrderStatusChangeException(code);
            }
        }

        private static TechnicianInfo ToTechnicianInfo(Technician technician)
        {
            return technician == null ? null : new TechnicianInfo(technician);
        }

        /// <summary>
        /// Sets the status, adds the note (written by the technician, else the session's user, at
        /// changed), sets the completion dates for a closed status (completed, and the entered
        /// date) or clears them for an open one, and saves the work order.
        /// </summary>
        private void SaveStatus(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, WorkOrderStatus status, WorkOrderNote note, TechnicianInfo technicianInfo, DateTime completed, DateTime? enteredCompletionDate)
        {
            // Every write below depends on this one check, so the status and its dates always stay
            // consistent with each other.
            bool closed = IsClosedStatus(status);
            workOrder.Status = status;
            // An open status clears the completion date, so a reopened work order carries no
            // completion time.
            workOrder.CompletedStatusDate = closed ? completed : (DateTime?)null;
            // The entered date is kept only for a closed status, and it may be null even then.
            workOrder.EnteredCompletionDate = closed ? enteredCompletionDate : null;
            // A note that is already in Notes is not stamped or added a second time.
            if (note != null && !workOrder.Notes.Contains(note))
            {
                note.WorkOrderId = workOrder.Id;
                // Creator and last modifier get the same name: the technician's name when one is
                // given, otherwise the session's user name.
                note.CreatedBy = note.LastModifiedBy = technicianInfo == null ? session.UserName : technicianInfo.Name;
                // Both dates take a single DateTime.Now value, so they match exactly.
                note.CreatedDate = note.LastModifiedDate = DateTime.Now;
                workOrder.Notes.Add(note);
            }
            // All changes reach storage only through this PersistWorkOrder call.
            this.PersistWorkOrder(credentials, session, workOrder);
        }

        #endregion Status helpers
    }
}
