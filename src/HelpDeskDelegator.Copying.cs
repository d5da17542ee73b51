/*
 * Copies a work order a given number of times, optionally with an incident's assignments and
 * attachment files, and deletes work orders together with their assignments, notes and
 * attachments. Copying first checks the count against a configured maximum, then returns false
 * with a reason in CopyWorkOrderResult for missing rights, a closed parent incident or a lock it
 * cannot take. Otherwise it locks the source (and an assignment's parent) and saves each copy
 * through SaveCopy. DeleteWorkOrders records a failure reason per id and deletes the rest, while
 * DeleteWorkOrdersInBatch demands the right up front, can lock everything first and throws when an
 * id is missing. Locks taken are released in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Copying work orders and deleting them with what belongs to them.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Copying and deleting work orders

        public bool TryCopyWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder sourceWorkOrder, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            newWorkOrderIds = new IdCollection();
            copyWorkOrderResult = new CopyWorkOrderResult();
            // int.Parse throws when the setting is missing or not a whole number, before any other
            // check runs.
            int maximum = int.Parse(HelpDesk.ConfigurationManager.GetSetting(HelpDeskConstants.WorkOrderCopyRangeMaxString), CultureInfo.InvariantCulture);
            // e.g. with a configured maximum of 10, asking for 11 copies throws here rather than
            // returning false.
            if (numberOfCopies < HelpDeskConstants.WorkOrderCopyRangeMin || numberOfCopies > maximum)
            {
                throw new WorkOrderException(HelpDeskErrorCode.CopyWorkOrderError, sourceWorkOrder.Id);
            }
            // Both AddWorkOrder and ModifyWorkOrder are needed; missing either gives a false
            // result, not an exception.
            if (!IsGranted(credentials, HelpDeskSecurableOperations.AddWorkOrder) || !IsGranted(credentials, HelpDeskSecurableOperations.ModifyWorkOrder))
            {
                copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.WorkOrderCannotBeModified;
                return false;
            }
            Assignment assignment = sourceWorkOrder as Assignment;
            // For an assignment the parent is looked up and cast to Incident, which throws
            // InvalidCastException if the found work order is not an Incident.
            Incident parentIncident = assignment == null ? null : (Incident)FindWorkOrder<WorkOrder>(session, assignment.ParentIncidentId);
            if (parentIncident != null && IsClosedStatus(parentIncident.Status))
            {
                copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.ParentIncidentIsClosed;
                return false;
            }
            List<int> takenLocks = new List<int>();
            try
            {
                // TryTakeLock records each lock it gets in takenLocks, which the finally block
                // releases.
                if (!TryTakeLock(session, sourceWorkOrder.Id, takenLocks))
                {
                    copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.WorkOrderIsLockedByOtherUser;
                    // The source is handed back so the caller can see which work order blocked the
                    // copy.
                    copyWorkOrderResult.UnlockableSourceWorkOrder = sourceWorkOrder;
                    return false;
                }
                // The parent is locked after the source; if that fails, the source lock already
                // taken is released by the finally block.
                if (parentIncident != null && !TryTakeLock(session, parentIncident.Id, takenLocks))
                {
                    copyWorkOrderResult.CopyWorkOrderResultType = CopyWorkOrderResultType.ParentIncidentIsLocked;
                    copyWorkOrderResult.UnlockableParentIncident = parentIncident;
                    return false;
                }
                // Assignments are copied only for an Incident source and only when asked;
                // otherwise the loop below sees an empty collection.
                AssignmentCollection assignments = copyAssignments && sourceWorkOrder is Incident ? FindAssignmentsOf(session, sourceWorkOrder.Id, false) : new AssignmentCollection();
                // Each round saves one top-level copy and then copies every source assignment
                // under it; e.g. 2 copies of an incident with 3 assignments save 8 work orders,
                // but only the 2 top-level ids go into newWorkOrderIds.
                for (int i = 0; i < numberOfCopies; i++)
                {
                    WorkOrder copy = this.SaveCopy(credentials, session, sourceWorkOrder, 0, copyAttachments, changeManagementPoliciesByWorkOrder);
                    foreach (WorkOrder sourceAssignment in assignments)
                    {
                        this.SaveCopy(credentials, session, sourceAssignment, copy.Id, copyAttachments, changeManagementPoliciesByWorkOrder);
                    }
                    newWorkOrderIds.Add(copy.Id);
                }
            }
            catch (AttachmentException exception)
            {
                // Only AttachmentException is converted; copies saved before the failure are not
                // removed here.
                throw new WorkOrderException(exception, HelpDeskErrorCode.CopyWorkOrderError, sourceWorkOrder.Id);
            }
            finally
            {
                ReleaseWorkOrderLocks(session, takenLocks);
            }
            return true;
        }

        public bool TryCopyWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId, int numberOfCopies, bool copyAssignments, bool copyAttachments, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            // No change management policies are passed, so every copy is persisted with a null
            // policy.
            return this.TryCopyWorkOrder(credentials, session, FindWorkOrder<WorkOrder>(session, workOrderId), numberOfCopies, copyAssignments, copyAttachments, null, out newWorkOrderIds, out copyWorkOrderResult);
        }

        public void DeleteWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome)
        {
            DeleteWorkOrdersOutcome failures = new DeleteWorkOrdersOutcome();
            // outcome and failures are the same object, so failures added below are what the
            // caller receives.
            outcome = failures;
            // The right is checked once; without it every distinct id is reported as
            // InsufficientRights, even ids that do not exist.
            bool granted = IsGranted(credentials, HelpDeskSecurableOperations.DeleteWorkOrder);
            // Distinct makes a duplicated id get one verdict.
            foreach (int id in workOrderIds.Distinct())
            {
                WorkOrder workOrder = WorkOrderDAO.Instance().Find(session, id);
                if (!granted)
                {
                    failures[id] = DeleteWorkOrderFailureReason.InsufficientRights;
                }
                else if (workOrder == null)
                {
                    failures[id] = DeleteWorkOrderFailureReason.NotFound;
                }
                else if (WithAssignments(session, workOrder).Any(row => IsLockedByOther(WorkOrderDAO.Instance(), session, row.Id)))
                {
                    failures[id] = DeleteWorkOrderFailureReason.Locked;
                }
            }
            // A second pass deletes only ids that got no failure reason; ToList fixes that set
            // before deletion starts.
            foreach (int id in workOrderIds.Distinct().Where(id => !failures.ContainsKey(id)).ToList())
            {
                WorkOrder workOrder = WorkOrderDAO.Instance().Find(session, id);
                // An id whose work order cannot be found now is skipped.
                if (workOrder != null)
                {
                    DeleteWorkOrderRows(session, workOrder);
                }
            }
        }

        public void DeleteWorkOrdersInBatch(SecurityCredentials credentials, DBSession session, IdCollection workOrderIdsToDelete, bool acquireLockFirst, out IdCollection failedToLockIds)
        {
            // Unlike DeleteWorkOrders, a missing right throws here instead of being reported per
            // id.
            Demand(credentials, HelpDeskSecurableOperations.DeleteWorkOrder, HelpDeskErrorCode.DeleteWorkOrder);
            failedToLockIds = new IdCollection();
            // Duplicates are removed so each id is locked, counted and deleted once.
            List<int> ids = workOrderIdsToDelete.Distinct().ToList();
            List<int> takenLocks = new List<int>();
            try
            {
                if (acquireLockFirst)
                {
                    foreach (int id in ids)
                    {
                        WorkOrder workOrder = WorkOrderDAO.Instance().Find(session, id);
                        // Locks for this id are gathered separately so a partial set can be
                        // released on failure without touching other ids' locks.
                        List<int> taken = new List<int>();
                        if (workOrder == null || WithAssignments(session, workOrder).All(row => TryTakeLock(session, row.Id, taken)))
                        {
                            takenLocks.AddRange(taken);
                        }
                        else
                        {
                            // Locks already taken for this id are released, and the id is reported
                            // in failedToLockIds instead of being deleted.
                            ReleaseWorkOrderLocks(session, taken);
                            failedToLockIds.Add(id);
                        }
                    }
                    // Ids that could not be locked are dropped, so they are neither counted nor
                    // deleted.
                    ids.RemoveAll(failedToLockIds.Contains);
                }
                int found = ids.Count(id => WorkOrderDAO.Instance().Find(session, id) != null);
                // e.g. 5 remaining ids of which 4 are found throws with 5 and 4 before anything is
                // deleted.
                if (found != ids.Count)
                {
                    throw new WorkOrderException(HelpDeskErrorCode.UnexpectedBatchWorkOrderDeleteRowCount, ids.Count, found);
                }
                foreach (int id in ids)
                {
                    WorkOrder workOrder = WorkOrderDAO.Instance().Find(session, id);
                    if (workOrder != null)
                    {
                        DeleteWorkOrderRows(session, workOrder);
                    }
                }
            }
            catch (AttachmentException exception)
            {
                // An attachment failure stops the batch; work orders deleted before it stay
                // deleted.
                throw new WorkOrderException(exception, HelpDeskErrorCode.UnexpectedBatchAssociatedAttachmentsDeleteError);
            }
            finally
            {
                // Every lock gathered into takenLocks during the locking pass is released, whether
                // deletion succeeded or threw.
                ReleaseWorkOrderLocks(session, takenLocks);
            }
        }

        /// <summary>
        /// Deletes the work order with its notes and attachments and, for an incident, its
        /// assignments with theirs.
        /// </summary>
        private static void DeleteWorkOrderRows(DBSession session, WorkOrder workOrder)
        {
            // For each row, attachments go first, then stored notes, then the row itself.
            foreach (WorkOrder row in WithAssignments(session, workOrder))
            {
                // If the attachments cannot be removed, the AttachmentException leaves this row's
                // notes and row undeleted.
                DeleteAttachments(row);
                StoredNotes(session, row.Id).ForEach(note => WorkOrderNoteDAO.Instance().Delete(session, note));
                WorkOrderDAO.Instance().Delete(session, row.Id);
            }
        }

        /// <summary>
        /// Saves a copy of the work order (an assignment's copy under the incident with the id, when
        /// one is given), with copies of its attachments when asked, applying the change
        /// management policy given for the source work order.
        /// </summary>
        private WorkOrder SaveCopy(SecurityCredentials credentials, DBSession session, WorkOrder source, int parentIncidentId, bool copyAttachments, ChangeManagementPoliciesByWorkOrder policies)
        {
            // CopyOf gives a new object with the source's property values, so anything not
            // replaced below is shared with the source.
            WorkOrder copy = (WorkOrder)CopyOf(source);
            copy.Id = 0;
            if (parentIncidentId > 0)
            {
                ((Assignment)copy).ParentIncidentId = parentIncidentId;
            }
            // The creation date is the local time of copying, not the source's date.
            copy.CreatedDate = DateTime.Now;
            copy.Attachments = new List<string>();
            copy.Invoice = (Invoice)CopyOf(source.Invoice);
            // The line items are replaced with copies of each item, so editing the copy's invoice
            // does not change the source's.
            copy.Invoice.LineItems = source.Invoice.LineItems.Select(item => (InvoiceLineItem)CopyOf(item)).ToList();
            copy.UserDefinedFields = new UserDefinedFieldCollection();
            foreach (KeyValuePair<UserDefinedFieldType, List<UserDefinedField>> fields in source.UserDefinedFields)
            {
                // Each field copy takes only the source field's Value, under the same field type
                // key.
                copy.UserDefinedFields[fields.Key] = fields.Value.Select(field => new UserDefinedField { Value = field.Value }).ToList();
            }
            copy.Notes = new BindingCollection<WorkOrderNote>();
            foreach (WorkOrderNote note in source.Notes)
            {
                WorkOrderNote noteCopy = (WorkOrderNote)CopyOf(note);
                // Note ids are reset to 0 on each copied note.
                noteCopy.Id = 0;
                copy.Notes.Add(noteCopy);
            }
            ChangeManagementPolicy policy = null;
            if (policies != null)
            {
                // The policy is looked up by the source's id; without a dictionary or an entry,
                // policy stays null.
                policies.TryGetValue(source.Id, out policy);
            }
            this.PersistWorkOrder(credentials, session, copy, policy);
            if (copyAttachments)
            {
                // Runs after the copy has been persisted, then persists again so the copied names
                // are stored.
                CopyAttachments(AttachmentFolder(source), copy);
                WorkOrderDAO.Instance().Persist(session, copy);
            }
            return copy;
        }

        /// <summary>
        /// A new object of the item's type with the item's property values; lists are copied, not
        /// shared, and rows they refer to are shared.
        /// </summary>
        private static object CopyOf(object item)
        {
            // The item's type must have a parameterless constructor for Activator.CreateInstance
            // to succeed.
            object copy = Activator.CreateInstance(item.GetType());
            // Only public properties that can be written and take no index parameters are copied.
            foreach (PropertyInfo property in item.GetType().GetProperties().Where(property => property.CanWrite && property.GetIndexParameters().Length == 0))
            {
                object value = property.GetValue(item);
                IList list = value as IList;
                if (list != null)
                {
                    // A list value gets a new list of the same type holding the same elements, so
                    // adding to or removing from one list does not affect the other.
                    IList listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object element in list)
                    {
                        listCopy.Add(element);
                    }
                    value = listCopy;
                }
                // Values that are not lists are assigned as they are, so referenced objects are
                // shared.
                property.SetValue(copy, value);
            }
            return copy;
        }

        #endregion Copying and deleting work orders
    }
}
