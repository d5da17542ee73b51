/*
 * Tests closing and reopening incidents and their assignments, and how each side affects the
 * other. It also covers locks held by a second user and the need for the modify right. Each test
 * instance gets an instance and session for the full credentials, a second session for view-only
 * credentials, and the open and closed statuses read in the constructor. NewIncident saves an
 * incident with unlocked open assignments, and Stored reloads any work order by id so the
 * assertions see what was saved. Assignment ids go through the same GetWorkOrder call as
 * incidents.
 */
using System;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Closing and reopening incidents and assignments through the HelpDesk a caller gets from the
    /// factory.
    /// </summary>
    public class StatusTests
    {
        /// <summary>
        /// Only these credentials may modify. The view-only credentials serve both as the second
        /// lock holder and as the refused caller.
        /// </summary>
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("closer",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        private static readonly SecurityCredentials OtherCredentials = new SecurityCredentials("other-closer", HelpDeskSecurableOperations.ViewWorkOrder);
        /// <summary>
        /// A shared technician is passed as the acting person. The close test checks that its name
        /// is recorded on the resolution note.
        /// </summary>
        private static readonly TechnicianInfo Pat = new TechnicianInfo { Name = "Pat" };
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Credentials);
        private readonly DBSession _session = DBSession.OpenNew(Credentials).Connect();
        private readonly DBSession _otherSession = DBSession.OpenNew(OtherCredentials).Connect();
        private readonly WorkOrderStatus _open;
        private readonly WorkOrderStatus _closed;

        public StatusTests()
        {
            // These statuses are fetched once per test instance and compared with Assert.Same, so
            // reloaded work orders are expected to hold these same objects.
            _open = _helpDesk.GetOpenWorkOrderStatus(_session);
            _closed = _helpDesk.GetClosedWorkOrderStatus(_session);
        }

        /// <summary>
        /// A saved open incident with the number of open assignments, none of them locked.
        /// </summary>
        private Incident NewIncident(int assignments)
        {
            // The issue note is added before the first save, so it is the first note of every
            // incident built here.
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = "No network" }, Pat);
            incident.Notes.Add(new IssueDescriptionWorkOrderNote { Text = "Cable unplugged?" });
            _helpDesk.PersistWorkOrder(_session, incident);
            // Assignments are only queued in PendingAssignments. PersistPendingAssignments stores
            // them after the incident itself has been saved.
            for (int i = 0; i < assignments; i++)
            {
                incident.PendingAssignments.Add(_helpDesk.BuildAssignment(incident));
            }
            _helpDesk.PersistPendingAssignments(_session, incident);
            return incident;
        }

        private WorkOrder Stored(int id)
        {
            return _helpDesk.GetWorkOrder(_session, id);
        }

        [Fact]
        public void ClosingIncidentClosesItsOpenAssignmentsAndKeepsNotes()
        {
            Incident incident = NewIncident(2);
            DateTime entered = new DateTime(2024, 3, 1, 9, 30, 0);

            // Closes with an explicit date and a resolution note. The note is expected to follow
            // the existing one, and each assignment is expected to close with the incident.
            _helpDesk.CloseIncident(_session, incident.Id, _closed, entered, Pat, new ResolutionWorkOrderNote { Text = "Plugged in" });

            WorkOrder closed = Stored(incident.Id);
            Assert.Same(_closed, closed.Status);
            Assert.Equal(entered, closed.CompletedStatusDate);
            Assert.Equal(new[] { "Cable unplugged?", "Plugged in" }, closed.Notes.Select(note => note.Text));
            Assert.Equal("Pat", closed.Notes[1].CreatedBy);
            Assert.All(_helpDesk.FindAllAssignments(_session, incident.Id), assignment => Assert.Same(_closed, assignment.Status));
            Assert.Equal(0, _helpDesk.GetOpenAssignmentsCount(_session, incident.Id));
            // An empty result from the other session's batch lock, as in the locked-row theory's
            // setup, shows that the close left no lock behind.
            Assert.Empty(_helpDesk.BatchLockWorkOrders(_otherSession, new IdCollection { incident.Id }));
        }

        [Fact]
        public void ChangingStatusToClosedWithoutDateCompletesNowAndOpenStatusReopens()
        {
            Incident incident = NewIncident(0);
            DateTime before = DateTime.Now;

            // A close with a null date stamps the current time, checked as falling between
            // readings taken before and after. Setting the open status again clears the completion
            // date.
            _helpDesk.ChangeWorkOrderStatus(_session, incident.Id, Pat, _closed, null, null);

            DateTime? completed = Stored(incident.Id).CompletedStatusDate;
            Assert.InRange(completed.Value, before, DateTime.Now);
            _helpDesk.ChangeWorkOrderStatus(_session, incident.Id, Pat, _open, null, null);
            Assert.Same(_open, Stored(incident.Id).Status);
            Assert.Null(Stored(incident.Id).CompletedStatusDate);
        }

        [Fact]
        public void OpenStatusDoesNotCloseAndClosedStatusDoesNotReopen()
        {
            Incident incident = NewIncident(1);
            int assignmentId = _helpDesk.GetAllOpenAssignmentIds(incident.Id).Single();

            // CloseAssignment refuses a status that is not a closed one, and ReopenIncident
            // refuses one that is not open. Both throw WorkOrderStatusChangeException with their
            // own codes, and the assignment stays open.
            HelpDeskException close = Assert.Throws<WorkOrderStatusChangeException>(() => _helpDesk.CloseAssignment(_session, assignmentId, _open, null, Pat, null, false));
            HelpDeskException reopen = Assert.Throws<WorkOrderStatusChangeException>(() => _helpDesk.ReopenIncident(_session, incident.Id, _closed, null, false));

            Assert.Same(HelpDeskErrorCode.InvalidClosedWorkOrderStatusError, close.ErrorCode);
            Assert.Same(HelpDeskErrorCode.InvalidOpenWorkOrderStatusError, reopen.ErrorCode);
            Assert.Same(_open, Stored(assignmentId).Status);
        }

        /// <summary>
        /// With one assignment, closeParent decides whether the incident closes too. With two open
        /// assignments and closeParent set, the call throws instead.
        /// </summary>
        [Theory]
        [InlineData(1, true, true)]
        [InlineData(1, false, false)]
        [InlineData(2, true, false)]
        public void ClosingLastOpenAssignmentClosesParentOnlyWhenAsked(int assignments, bool closeParent, bool parentClosed)
        {
            Incident incident = NewIncident(assignments);
            int assignmentId = _helpDesk.GetAllOpenAssignmentIds(incident.Id).First();

            Action close = () => _helpDesk.CloseAssignment(_session, assignmentId, _closed, null, Pat, null, closeParent);

            // Only the two-assignment row expects the refusal, after which the number of open
            // assignments is unchanged.
            if (assignments > 1)
            {
                HelpDeskException error = Assert.Throws<CloseWorkOrderException>(close);
                Assert.Same(HelpDeskErrorCode.ParentIncidentContainsMultipleOpenAssignmentsError, error.ErrorCode);
                Assert.Equal(assignments, _helpDesk.GetOpenAssignmentsCount(_session, incident.Id));
                return;
            }
            close();
            Assert.Same(_closed, Stored(assignmentId).Status);
            Assert.Equal(parentClosed, Stored(incident.Id).Status == _closed);
        }

        /// <summary>
        /// Another user locks the incident (0) or its assignment (1): neither is closed.
        /// </summary>
        [Theory]
        [InlineData(0, false)]
        [InlineData(1, false)]
        [InlineData(0, true)]
        public void WorkOrderLockedByAnotherUserIsNotClosed(int lockedRow, bool fromAssignment)
        {
            Incident incident = NewIncident(1);
            int assignmentId = _helpDesk.GetAllOpenAssignmentIds(incident.Id).Single();
            int lockedId = lockedRow == 0 ? incident.Id : assignmentId;
            // The other session takes the lock first. An empty result means no id failed to lock.
            Assert.Empty(_helpDesk.BatchLockWorkOrders(_otherSession, new IdCollection { lockedId }));

            HelpDeskException error = Assert.Throws<CloseWorkOrderException>(() =>
            {
                if (fromAssignment)
                {
                    _helpDesk.CloseAssignment(_session, assignmentId, _closed, null, Pat, null, true);
                }
                else
                {
                    _helpDesk.CloseIncident(_session, incident.Id, _closed, null, Pat, null);
                }
            });

            // Closing through the assignment always reports the parent incident's lock. Closing
            // the incident reports whichever row is held, the incident or its assignment. In every
            // case both rows keep the open status.
            Assert.Same(fromAssignment ? HelpDeskErrorCode.ParentIncidentLockingError
                : lockedRow == 0 ? HelpDeskErrorCode.IncidentCouldNotBeLockedError : HelpDeskErrorCode.AssignmentCouldNotBeLockedError, error.ErrorCode);
            Assert.Same(_open, Stored(incident.Id).Status);
            Assert.Same(_open, Stored(assignmentId).Status);
        }

        [Fact]
        public void ReopeningIncidentReopensOnlyAssignmentsClosedWithItAndClosedParentKeepsAssignmentClosed()
        {
            Incident incident = NewIncident(2);
            int[] ids = _helpDesk.GetAllOpenAssignmentIds(incident.Id).ToArray();
            // ids[0] is closed on its own before the incident. ids[1] is still open when the
            // incident closes, so it closes with the incident.
            _helpDesk.CloseAssignment(_session, ids[0], _closed, new DateTime(2024, 1, 1), Pat, null, false);
            _helpDesk.CloseIncident(_session, incident.Id, _closed, null, Pat, null);

            // An assignment cannot be reopened while its incident is closed.
            HelpDeskException error = Assert.Throws<WorkOrderStatusChangeException>(() => _helpDesk.ReopenAssignment(_session, ids[1], _open, null));
            Assert.Same(HelpDeskErrorCode.AssignmentCouldNotBeReopenedError, error.ErrorCode);

            // Reopening the incident with the flag set reopens only the assignment that closed
            // along with it. ids[0], closed earlier on its own, stays closed.
            _helpDesk.ReopenIncident(_session, incident.Id, _open, null, true);
            Assert.Same(_open, Stored(incident.Id).Status);
            Assert.Same(_closed, Stored(ids[0]).Status);
            Assert.Same(_open, Stored(ids[1]).Status);
        }

        [Fact]
        public void StatusChangeNeedsModifyRight()
        {
            Incident incident = NewIncident(0);
            HelpDesk viewer = HelpDeskFactory.GetInstance(OtherCredentials);

            // The view-only instance is refused with the modify-permission code, and the incident
            // stays open.
            HelpDeskException error = Assert.ThrowsAny<HelpDeskException>(() => viewer.CloseIncident(_otherSession, incident.Id, _closed, null, Pat, null));

            Assert.Same(HelpDeskErrorCode.WorkOrderModifyPermissionError, error.ErrorCode);
            Assert.Same(_open, Stored(incident.Id).Status);
        }
    }
}
