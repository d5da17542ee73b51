/*
 * Checks notes saved as part of their work order. The tests cover adding a note under a lock and
 * saving again, and reading notes by id, as the description and as the last note. They also cover
 * the auto log of creates and saves, refreshing a stale copy without duplicating notes, and
 * listing queued e-mail notes. SavedIncident persists a new incident with the given notes, which
 * gives the notes their ids.
 */
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Notes saved with their work order and read back, and the auto log of its saves.
    /// </summary>
    public class NoteTests
    {
        private static readonly SecurityCredentials Writer = new SecurityCredentials("notes.writer",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder,
            HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Writer);
        private readonly DBSession _session = DBSession.OpenNew(Writer).Connect();

        private Incident SavedIncident(params WorkOrderNote[] notes)
        {
            Incident incident = new Incident { Summary = "Mail bounces" };
            incident.Notes.AddRange(notes);
            _helpDesk.PersistWorkOrder(_session, incident);
            return incident;
        }

        [Fact]
        public void NotesAreSavedWithTheWorkOrderAndReadBack()
        {
            Incident incident = SavedIncident(new IssueDescriptionWorkOrderNote { Text = "Every mail bounces" });
            // The second save of the existing work order happens between lock and unlock.
            _helpDesk.LockWorkOrder(_session, incident);
            TechnicianWorkOrderNote last = new TechnicianWorkOrderNote { Text = "Checked the relay" };
            incident.Notes.Add(last);
            _helpDesk.PersistWorkOrder(_session, incident);
            _helpDesk.UnlockWorkOrder(_session, incident);

            WorkOrderNote read = _helpDesk.GetWorkOrderNote(_session, last.Id);
            // CreatedBy is the credentials' user name.
            Assert.Equal("notes.writer", read.CreatedBy);
            Assert.Equal(incident.Id, read.WorkOrderId);
            Assert.Equal(2, _helpDesk.GetWorkOrderNotes(_session, new IdCollection { incident.Notes[0].Id, last.Id }).Count);
            Assert.Equal("Every mail bounces", _helpDesk.FindWorkOrderDescription(_session, incident.Id).Text);
            Assert.Equal("Checked the relay", _helpDesk.FindLastWorkOrderNote(_session, incident.Id).Text);

            AutoLogEntryCollection log = _helpDesk.GetAllWorkOrderAutoLogEntries(_session, incident.Id);
            // Newest entry first: the save, then the create. Only the text before the first colon
            // is compared.
            Assert.Equal(new[] { "Saved", "Created" }, log.Select(entry => entry.Description.Split(':')[0]));
            Assert.Contains(_helpDesk.GetAllAutoLogEntries(_session), entry => entry.WorkOrderId == incident.Id);
        }

        [Fact]
        public void RefreshAddsTheStoredNotesTheWorkOrderLacks()
        {
            Incident incident = SavedIncident(new TechnicianWorkOrderNote { Text = "First" }, new ResolutionWorkOrderNote { Text = "Fixed" });
            // A copy that has only the id and no notes.
            Incident stale = new Incident { Id = incident.Id };

            _helpDesk.RefreshWorkOrderNotes(_session, stale);
            // Refreshing twice still gives two notes, because only stored notes the copy lacks are
            // added.
            _helpDesk.RefreshWorkOrderNotes(_session, stale);

            Assert.Equal(new[] { "First", "Fixed" }, stale.Notes.Select(note => note.Text));
        }

        [Fact]
        public void QueuedMessageNotesAreTheUnsentOnes()
        {
            EmailMessageWorkOrderNote queued = new EmailMessageWorkOrderNote { Text = "Queued", IsMessageQueued = true };
            EmailMessageWorkOrderNote sent = new EmailMessageWorkOrderNote { Text = "Sent" };
            SavedIncident(queued, sent);

            // Only the queued note is expected in the result, not the sent one.
            WorkOrderNoteCollection notes = _helpDesk.GetQueuedMessageNotes(_session);

            Assert.Contains(queued, notes);
            Assert.DoesNotContain(sent, notes);
        }
    }
}
