/*
 * Serves reads, locks, deletes and moves of incidents and their assignments, each public method
 * passing through a few helpers. Lookups go through ViewAssignmentsOf, so an incident is fetched
 * with GetIncident before its assignments are listed. Every write follows the same order: Demand
 * the right first, then record locks in a local "taken" list, recheck or change rows, persist, and
 * pass that list to ReleaseWorkOrderLocks in a finally block. Incidents and assignments turn into
 * each other through Recast, which keeps the id and the WorkOrder field values, and
 * AssignToIncident chains these moves for many ids.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Incidents and their assignments: getting, locking and deleting them, building and saving
    /// assignments, and turning incidents into assignments and back.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Incident Methods

        /// <summary>
        /// The work order is fetched again by o.Id as an Incident, so only the id of the passed
        /// object matters, not its in-memory fields.
        /// </summary>
        public void DeleteIncident(SecurityCredentials credentials, DBSession session, Incident o)
        {
            this.DeleteLocked(credentials, session, FindWorkOrder<Incident>(session, o.Id));
        }

        public Incident GetIncident(SecurityCredentials credentials, DBSession session, object id)
        {
            return this.GetIncident(credentials, session, id, false);
        }

        public Incident GetIncident(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            // The typed lookup runs before GetWorkOrder, and GetWorkOrder then works with the
            // found incident's Id rather than the raw id argument.
            Incident incident = FindWorkOrder<Incident>(session, ToId(id));
            return (Incident)this.GetWorkOrder(credentials, session, incident.Id, obtainLock);
        }

        public bool LockIncident(SecurityCredentials credentials, DBSession session, Incident lockableObject)
        {
            return this.LockWorkOrder(credentials, session, lockableObject);
        }

        public bool UnlockIncident(SecurityCredentials credentials, DBSession session, Incident lockableObject)
        {
            return this.UnlockWorkOrder(credentials, session, lockableObject);
        }

        /// <summary>
        /// A null Identifier falls back to 0, so an info that was never saved asks GetIncident for
        /// id 0.
        /// </summary>
        public Incident Convert(SecurityCredentials credentials, DBSession session, IncidentInfo info)
        {
            return this.GetIncident(credentials, session, info.Identifier ?? 0);
        }

        /// <summary>
        /// Both counts use the same list as FindAllAssignments or FindOpenAssignments, so they are
        /// exactly that list's Count.
        /// </summary>
        public int GetAssignmentsCount(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            return this.ViewAssignmentsOf(credentials, session, incidentId, false).Count;
        }

        public int GetOpenAssignmentsCount(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            return this.ViewAssignmentsOf(credentials, session, incidentId, true).Count;
        }

        public AssignmentCollection FindOpenAssignments(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            return this.ViewAssignmentsOf(credentials, session, incidentId, true);
        }

        /// <summary>
        /// The WorkOrderInfos of the incident's open assignments.
        /// </summary>
        public IList FindAssignmentSummaries(SecurityCredentials credentials, DBSession session, int parentId)
        {
            // Only open assignments are summarized, each wrapped in its own WorkOrderInfo, in the
            // order ViewAssignmentsOf returns them.
            return this.ViewAssignmentsOf(credentials, session, parentId, true).Select(assignment => new WorkOrderInfo(assignment)).ToList();
        }

        public bool IsLastOpenAssignment(SecurityCredentials credentials, DBSession session, Assignment assignment)
        {
            // The assignment's ParentIncidentId picks the incident, so the list reflects the
            // stored rows and not the passed object's open state.
            AssignmentCollection open = this.ViewAssignmentsOf(credentials, session, assignment.ParentIncidentId, true);
            // True only for exactly one open assignment with the same id: open ids [7] and
            // assignment 7 give true, while [7, 9] or an empty list give false.
            return open.Count == 1 && open[0].Id == assignment.Id;
        }

        public IdCollection GetAllOpenAssignmentIds(SecurityCredentials credentials, int parentIncidentId)
        {
            // This method takes no session, so it opens and connects its own, and the using block
            // disposes it once the ids are collected.
            using (DBSession session = DBSession.OpenNew(credentials).Connect())
            {
                return Collect<IdCollection, int>(this.ViewAssignmentsOf(credentials, session, parentIncidentId, true).Select(assignment => assignment.Id));
            }
        }

        /// <summary>
        /// The AssignmentInfos of all assignments of the incidents.
        /// </summary>
        public IList GetAssignmentsForIncidentList(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            // Ids are taken in order and each goes through GetIncident's checks: ids [3, 5] give
            // every assignment of 3, then every one of 5, and an id listed twice gives its
            // assignments twice.
            return ids.SelectMany(id => this.ViewAssignmentsOf(credentials, session, id, false)).Select(assignment => new AssignmentInfo(assignment)).ToList();
        }

        #endregion Incident Methods

        #region Assignment Methods

        public void DeleteAssignment(SecurityCredentials credentials, DBSession session, Assignment o)
        {
            this.DeleteLocked(credentials, session, FindWorkOrder<Assignment>(session, o.Id));
        }

        public Assignment GetAssignment(SecurityCredentials credentials, DBSession session, object id)
        {
            return this.GetAssignment(credentials, session, id, false);
        }

        public Assignment GetAssignment(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            Assignment assignment = FindWorkOrder<Assignment>(session, ToId(id));
            return (Assignment)this.GetWorkOrder(credentials, session, assignment.Id, obtainLock);
        }

        public bool LockAssignment(SecurityCredentials credentials, DBSession session, Assignment lockableObject)
        {
            return this.LockWorkOrder(credentials, session, lockableObject);
        }

        public AssignmentInfo GetAssignmentInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return new AssignmentInfo(this.GetAssignment(credentials, session, id));
        }

        public bool UnlockAssignment(SecurityCredentials credentials, DBSession session, Assignment lockableObject)
        {
            return this.UnlockWorkOrder(credentials, session, lockableObject);
        }

        public Assignment Convert(SecurityCredentials credentials, DBSession session, AssignmentInfo info)
        {
            return this.GetAssignment(credentials, session, info.Identifier ?? 0);
        }

        public AssignmentCollection FindAllAssignments(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            return this.ViewAssignmentsOf(credentials, session, incidentId, false);
        }

        public AssignmentInfoCollection FindAllAssignmentInfos(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            return Collect<AssignmentInfoCollection, AssignmentInfo>(this.ViewAssignmentsOf(credentials, session, incidentId, false).Select(assignment => new AssignmentInfo(assignment)));
        }

        /// <summary>
        /// A new assignment of the incident with the incident's summary, requestor, status,
        /// classification, priority, asset, expected completion date and billing place.
        /// </summary>
        public Assignment BuildAssignment(SecurityCredentials credentials, Incident parentIncident)
        {
            // The new assignment is only built here, and nothing is persisted;
            // PersistPendingAssignments or PersistWorkOrder saves it later.
            Assignment assignment = new Assignment();
            assignment.ParentIncidentId = parentIncident.Id;
            assignment.Summary = parentIncident.Summary;
            assignment.Requestor = parentIncident.Requestor;
            assignment.Status = parentIncident.Status;
            assignment.Type = parentIncident.Type;
            assignment.SubType = parentIncident.SubType;
            assignment.Category = parentIncident.Category;
            assignment.Priority = parentIncident.Priority;
            assignment.AssetId = parentIncident.AssetId;
            assignment.ExpectedCompletionDate = parentIncident.ExpectedCompletionDate;
            // Both invoices must already hold a line item at index 0; only location and department
            // fields are copied into the new assignment's first line.
            InvoiceLineItem source = parentIncident.Invoice.LineItems[0];
            InvoiceLineItem target = assignment.Invoice.LineItems[0];
            target.Location = source.Location;
            target.Department = source.Department;
            target.DepartmentNumber = source.DepartmentNumber;
            return assignment;
        }

        /// <summary>
        /// Saves the incident's pending assignments as its assignments and empties the list.
        /// </summary>
        public void PersistPendingAssignments(SecurityCredentials credentials, DBSession session, Incident lockedIncident)
        {
            // The incident is read again by id so that the row lock and the parent id come from
            // the stored work order, not from the caller's copy.
            Incident incident = FindWorkOrder<Incident>(session, lockedIncident.Id);
            List<int> taken = new List<int>();
            try
            {
                // The parent row is locked before any child is saved, and its lock is recorded in
                // taken so that the finally block can hand it back.
                LockWorkOrderRow(session, incident.Id, taken);
                foreach (Assignment assignment in lockedIncident.PendingAssignments)
                {
                    assignment.ParentIncidentId = incident.Id;
                    this.PersistWorkOrder(credentials, session, assignment);
                }
                // The list is cleared only after every pending assignment has persisted, so a
                // throw partway through leaves the list as it was.
                lockedIncident.PendingAssignments.Clear();
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        #endregion Assignment Methods

        #region Incidents and assignments into each other

        public Incident PromoteAssignment(SecurityCredentials credentials, DBSession session, int assignmentId)
        {
            return this.CreateIncidentFromAssignment(credentials, session, FindWorkOrder<Assignment>(session, assignmentId));
        }

        /// <summary>
        /// Turns the assignment into an incident of its own, keeping its id and fields.
        /// </summary>
        public Incident CreateIncidentFromAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment)
        {
            // The right is checked before any lock is taken, so a refused caller leaves no locks
            // to release.
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedAssignment.Id);
            List<int> taken = new List<int>();
            try
            {
                LockWorkOrderRow(session, lockedAssignment.Id, taken);
                // The row is read again after locking, so an assignment that was converted or
                // removed since the caller loaded it fails with row count 0 instead of being
                // overwritten.
                if (!(WorkOrderDAO.Instance().Find(session, lockedAssignment.Id) is Assignment))
                {
                    throw new CreateIncidentException(HelpDeskErrorCode.InvalidRowCountWhenUpdatingAssignmentRecordError, 0);
                }
                // The incident gets the assignment's Id, so PersistWorkOrder saves it under the
                // same id as the assignment it replaces.
                Incident incident = Recast<Incident>(lockedAssignment);
                this.PersistWorkOrder(credentials, session, incident);
                return incident;
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        /// <summary>
        /// Turns the incident into an assignment of the parent incident, keeping its id and fields;
        /// the incident must have no assignments of its own.
        /// </summary>
        public Assignment ConvertIncidentToAssignment(SecurityCredentials credentials, DBSession session, Incident lockedIncident, Incident parentIncident)
        {
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, lockedIncident.Id);
            // The checks run from cheapest to most costly, all before any lock: self-assignment by
            // id, then a parent that is not an Incident, then an incident that still has
            // assignments.
            if (lockedIncident.Id == parentIncident.Id)
            {
                throw new CreateAssignmentException(HelpDeskErrorCode.AssignWorkOrderToItselfError, lockedIncident.Id);
            }
            if (!(FindWorkOrder<WorkOrder>(session, parentIncident.Id) is Incident))
            {
                throw new CreateAssignmentException(HelpDeskErrorCode.AssignWorkOrderToAssignmentError, parentIncident.Id);
            }
            if (FindAssignmentsOf(session, lockedIncident.Id, false).Count > 0)
            {
                throw new CreateAssignmentException(HelpDeskErrorCode.IncidentHasAssignmentsError);
            }
            List<int> taken = new List<int>();
            try
            {
                LockWorkOrderRow(session, lockedIncident.Id, taken);
                // As in CreateIncidentFromAssignment, the lock comes first and the type is checked
                // again afterward, so a stale incident fails with row count 0.
                if (!(WorkOrderDAO.Instance().Find(session, lockedIncident.Id) is Incident))
                {
                    throw new CreateAssignmentException(HelpDeskErrorCode.InvalidRowCountWhenUpdatingIncidentRecordError, 0);
                }
                Assignment assignment = Recast<Assignment>(lockedIncident);
                // Recast copies only WorkOrder's properties, so the new parent is set here after
                // the copy.
                assignment.ParentIncidentId = parentIncident.Id;
                this.PersistWorkOrder(credentials, session, assignment);
                return assignment;
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        /// <summary>
        /// The summary of the incident that work orders would be assigned to;
        /// AssignWorkOrderToAssignmentError when the id is an assignment's.
        /// </summary>
        public string GetAssignToIncidentSummary(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            WorkOrder workOrder = this.GetWorkOrder(credentials, session, incidentId);
            if (workOrder is Assignment)
            {
                throw new WorkOrderException(HelpDeskErrorCode.AssignWorkOrderToAssignmentError, incidentId);
            }
            return workOrder.Summary;
        }

        /// <summary>
        /// Moves each work order under the incident: an assignment changes parent, an incident
        /// hands over its assignments and becomes an assignment itself. A work order that cannot
        /// be assigned is left as it was and its error is kept in the result.
        /// </summary>
        public AssignToIncidentResult AssignToIncident(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds, int parentIncidentId, TechnicianInfo technicianInfo)
        {
            // The Demand names only the parent's id and runs once for the whole batch, not once
            // for each moved work order.
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, parentIncidentId);
            // The parent is read once; if it is not an Incident, every id in the batch fails with
            // AssignWorkOrderToAssignmentError, though an id equal to the parent is caught first
            // as self-assignment.
            WorkOrder parent = FindWorkOrder<WorkOrder>(session, parentIncidentId);
            AssignToIncidentResult result = new AssignToIncidentResult();
            foreach (int id in workOrderIds)
            {
                // Each id gets its own taken list, so the finally block releases one id's locks
                // before the next id is tried.
                List<int> taken = new List<int>();
                try
                {
                    if (id == parentIncidentId)
                    {
                        throw new WorkOrderException(HelpDeskErrorCode.AssignWorkOrderToItselfError, id);
                    }
                    if (!(parent is Incident))
                    {
                        throw new WorkOrderException(HelpDeskErrorCode.AssignWorkOrderToAssignmentError, parentIncidentId);
                    }
                    // The code treats moved[0] as the work order itself, followed by its
                    // assignments when it is an incident.
                    List<WorkOrder> moved = WithAssignments(session, FindWorkOrder<WorkOrder>(session, id));
                    // The whole group is locked before any change, so an incident's assignments
                    // cannot change while they are moved.
                    TakeWorkOrderLocks(session, moved, null, taken);
                    // For an incident this moves its assignments to the new parent first; without
                    // that step, ConvertIncidentToAssignment would see them and throw
                    // IncidentHasAssignmentsError.
                    foreach (Assignment assignment in moved.OfType<Assignment>())
                    {
                        assignment.ParentIncidentId = parentIncidentId;
                        this.PersistWorkOrder(credentials, session, assignment);
                    }
                    // For an assignment, the loop above has already changed its parent; only an
                    // incident still has to become an assignment.
                    if (moved[0] is Incident)
                    {
                        this.ConvertIncidentToAssignment(credentials, session, (Incident)moved[0], (Incident)parent);
                    }
                }
                catch (HelpDeskException exception)
                {
                    // Only HelpDeskException is recorded in Failures under its id and the loop
                    // continues; any other exception leaves the method, and the finally block
                    // still releases that id's locks.
                    result.Failures[id] = exception;
                }
                finally
                {
                    ReleaseWorkOrderLocks(session, taken);
                }
            }
            return result;
        }

        #endregion Incidents and assignments into each other

        #region Incident helpers

        /// <summary>
        /// FindAssignmentsOf for a caller who may view the incident (GetIncident's checks).
        /// </summary>
        private AssignmentCollection ViewAssignmentsOf(SecurityCredentials credentials, DBSession session, int incidentId, bool openOnly)
        {
            // The incident is fetched through GetIncident, so its checks apply before any
            // assignments are listed, and the Id it returns is the one queried.
            return FindAssignmentsOf(session, this.GetIncident(credentials, session, incidentId).Id, openOnly);
        }

        /// <summary>
        /// Deletes the work order, with its assignments for an incident, once the caller holds the
        /// DeleteWorkOrder right and their locks.
        /// </summary>
        private void DeleteLocked(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            // This Demand passes no work order id, unlike the ModifyWorkOrder demands in this
            // class.
            Demand(credentials, HelpDeskSecurableOperations.DeleteWorkOrder, HelpDeskErrorCode.DeleteWorkOrder);
            List<int> taken = new List<int>();
            try
            {
                // The work order and, for an incident, its assignments are all locked before
                // DeleteWorkOrderRows runs, so no row is deleted while part of the group is
                // unlocked.
                TakeWorkOrderLocks(session, WithAssignments(session, workOrder), null, taken);
                DeleteWorkOrderRows(session, workOrder);
            }
            finally
            {
                ReleaseWorkOrderLocks(session, taken);
            }
        }

        /// <summary>
        /// A T with the work order's id and field values, for turning an incident into an
        /// assignment or back.
        /// </summary>
        private static T Recast<T>(WorkOrder workOrder) where T : WorkOrder, new()
        {
            T recast = new T();
            // Only writable public properties visible on WorkOrder are copied, Id among them;
            // properties that only T or the source's own type declare keep T's defaults.
            foreach (PropertyInfo property in typeof(WorkOrder).GetProperties().Where(property => property.CanWrite))
            {
                property.SetValue(recast, property.GetValue(workOrder));
            }
            return recast;
        }

        #endregion Incident helpers
    }
}
