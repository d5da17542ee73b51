using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The notes of the work orders, saved with them, and the auto log their saves write.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Notes and the work order log

        /// <summary>
        /// ObjectNotFoundException when no note has the id.
        /// </summary>
        public WorkOrderNote GetWorkOrderNote(SecurityCredentials credentials, DBSession session, object id)
        {
            WorkOrderNote note = WorkOrderNoteDAO.Instance().Find(session, ToId(id));
            if (note == null)
            {
                throw new ObjectNotFoundException("No work order note " + id + ".");
            }
            DemandView(credentials, new[] { note.WorkOrderId });
            return note;
        }

        /// <summary>
        /// The notes of the ids that are stored.
        /// </summary>
        public WorkOrderNoteCollection GetWorkOrderNotes(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            WorkOrderNoteCollection notes = Collect<WorkOrderNoteCollection, WorkOrderNote>(ids.Select(id => WorkOrderNoteDAO.Instance().Find(session, id)).Where(note => note != null));
            DemandView(credentials, notes.Select(note => note.WorkOrderId));
            return notes;
        }

        public WorkOrderNoteCollection GetQueuedMessageNotes(SecurityCredentials credentials, DBSession session)
        {
            WorkOrderNoteCollection notes = Collect<WorkOrderNoteCollection, WorkOrderNote>(WorkOrderNoteDAO.Instance().FindAll(session, note => note is EmailMessageWorkOrderNote && ((EmailMessageWorkOrderNote)note).IsMessageQueued));
            DemandView(credentials, notes.Select(note => note.WorkOrderId));
            return notes;
        }

        /// <summary>
        /// Adds the work order's stored notes that its Notes do not hold yet, oldest first.
        /// </summary>
        public void RefreshWorkOrderNotes(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            DemandView(credentials, new[] { workOrder.Id });
            if (!workOrder.IsNew)
            {
                workOrder.Notes.AddRange(StoredNotes(dbSession, workOrder.Id).Where(note => !workOrder.Notes.Any(known => known.Id == note.Id)));
            }
        }

        /// <summary>
        /// The first issue description note, or null.
        /// </summary>
        public WorkOrderNoteInfo FindWorkOrderDescription(SecurityCredentials credentials, DBSession dbSession, int workOrderId)
        {
            DemandView(credentials, new[] { FindWorkOrder<WorkOrder>(dbSession, workOrderId).Id });
            WorkOrderNote note = StoredNotes(dbSession, workOrderId).OfType<IssueDescriptionWorkOrderNote>().FirstOrDefault();
            return note == null ? null : new WorkOrderNoteInfo(note);
        }

        /// <summary>
        /// The latest note of any kind, or null.
        /// </summary>
        public WorkOrderNoteInfo FindLastWorkOrderNote(SecurityCredentials credentials, DBSession dbSession, int workOrderId)
        {
            DemandView(credentials, new[] { FindWorkOrder<WorkOrder>(dbSession, workOrderId).Id });
            WorkOrderNote note = StoredNotes(dbSession, workOrderId).LastOrDefault();
            return note == null ? null : new WorkOrderNoteInfo(note);
        }

        public WorkOrderAutoLogEntryCollection GetAllAutoLogEntries(SecurityCredentials credentials, DBSession session)
        {
            WorkOrderAutoLogEntryCollection entries = Collect<WorkOrderAutoLogEntryCollection, WorkOrderAutoLogEntry>(WorkOrderAutoLogEntryDAO.Instance().FindAll(session));
            DemandView(credentials, entries.Select(entry => entry.WorkOrderId));
            return entries;
        }

        /// <summary>
        /// The work order's entries, newest first.
        /// </summary>
        public AutoLogEntryCollection GetAllWorkOrderAutoLogEntries(SecurityCredentials credentials, DBSession session, int workOrderId)
        {
            DemandView(credentials, new[] { workOrderId });
            return Collect<AutoLogEntryCollection, AutoLogEntry>(WorkOrderAutoLogEntryDAO.Instance().FindAll(session, entry => entry.WorkOrderId == workOrderId)
                .OrderByDescending(entry => entry.CreatedOn).ThenByDescending(entry => entry.Id));
        }

        #endregion Notes and the work order log

        #region Note and log helpers

        /// <summary>
        /// WorkOrderViewPermissionError naming the work orders when the caller may not view work
        /// orders.
        /// </summary>
        private static void DemandView(SecurityCredentials credentials, IEnumerable<int> workOrderIds)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, string.Join(", ", workOrderIds.Distinct()));
        }

        /// <summary>
        /// The stored notes of the work order, oldest first.
        /// </summary>
        private static List<WorkOrderNote> StoredNotes(DBSession session, int workOrderId)
        {
            return WorkOrderNoteDAO.Instance().FindAll(session, note => note.WorkOrderId == workOrderId)
                .OrderBy(note => note.CreatedDate).ThenBy(note => note.Id).ToList();
        }

        /// <summary>
        /// Stores the work order's notes under its id; a new note without an author or date is
        /// written by the session's user now.
        /// </summary>
        private static void PersistNotes(DBSession session, WorkOrder workOrder)
        {
            DateTime now = DateTime.Now;
            foreach (WorkOrderNote note in workOrder.Notes)
            {
                note.WorkOrderId = workOrder.Id;
                if (note.IsNew)
                {
                    note.CreatedBy = note.CreatedBy ?? session.UserName;
                    note.CreatedDate = note.CreatedDate == default(DateTime) ? now : note.CreatedDate;
                    note.LastModifiedBy = note.LastModifiedBy ?? note.CreatedBy;
                    note.LastModifiedDate = note.LastModifiedDate == default(DateTime) ? note.CreatedDate : note.LastModifiedDate;
                }
                WorkOrderNoteDAO.Instance().Persist(session, note);
            }
        }

        /// <summary>
        /// Records an auto log entry for the work order, by the session's user, now.
        /// </summary>
        private static void AddAutoLogEntry(DBSession session, int workOrderId, string description)
        {
            WorkOrderAutoLogEntry entry = new WorkOrderAutoLogEntry();
            entry.WorkOrderId = workOrderId;
            entry.Description = description;
            entry.CreatedBy = session.UserName;
            entry.CreatedOn = DateTime.Now;
            WorkOrderAutoLogEntryDAO.Instance().Persist(session, entry);
        }

        #endregion Note and log helpers
    }
}
