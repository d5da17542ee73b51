/*
 * Exercises copying and deleting work orders through a HelpDesk obtained from the factory for a
 * user with add, view, modify and delete rights. Incidents and assignments are created through the
 * HelpDesk and copied with TryCopyWorkOrder. They are then inspected through the DAOs and the file
 * repository on the same session. A second session for another user holds locks wherever a test
 * needs a work order locked by someone else. Refusals are checked both as false results carrying a
 * reason and as thrown WorkOrderExceptions, and the tests also check which locks are left behind.
 */
using System.Linq;
using System.Text;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.ChangeManagement;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Copying and deleting work orders through the HelpDesk a caller gets from the factory.
    /// </summary>
    public class CopyTests
    {
        private readonly SecurityCredentials _credentials = new SecurityCredentials("copier",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder,
            HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskSecurableOperations.DeleteWorkOrder);
        private readonly HelpDesk _helpDesk;
        private readonly DBSession _session;
        /// <summary>
        /// A connected session for the user other; locks taken through it make the work order
        /// appear locked by another user to the HelpDesk user.
        /// </summary>
        private readonly DBSession _otherSession = DBSession.OpenNew(new SecurityCredentials("other")).Connect();

        public CopyTests()
        {
            _helpDesk = HelpDeskFactory.GetInstance(_credentials);
            _session = DBSession.OpenNew(_credentials).Connect();
        }

        /// <summary>
        /// Saved with a summary and one technician note, so a copy's fields and notes can be
        /// compared with it.
        /// </summary>
        private Incident NewIncident()
        {
            Incident incident = new Incident { Summary = "Printer jam" };
            incident.Notes.Add(new TechnicianWorkOrderNote { Text = "Tray 2" });
            _helpDesk.PersistWorkOrder(_session, incident);
            return incident;
        }

        /// <summary>
        /// ParentIncidentId ties the assignment to the incident; a copy of the assignment is
        /// expected to keep that parent.
        /// </summary>
        private Assignment NewAssignment(Incident incident)
        {
            Assignment assignment = new Assignment { Summary = "Replace roller", ParentIncidentId = incident.Id };
            _helpDesk.PersistWorkOrder(_session, assignment);
            return assignment;
        }

        [Fact]
        public void CopiesIncidentWithAssignmentsAndAttachments()
        {
            Incident source = NewIncident();
            NewAssignment(source);
            _helpDesk.AddWorkOrderAttachment(_session, source.Id, "log.txt", new FileContent(Encoding.UTF8.GetBytes("jam at tray 2")));

            IdCollection newIds;
            CopyWorkOrderResult result;
            // Asks for two copies with both flags true; the checks below expect each copy to carry
            // the note, the child assignment and the attachment.
            Assert.True(_helpDesk.TryCopyWorkOrder(_session, source.Id, 2, true, true, out newIds, out result));

            Assert.Equal(CopyWorkOrderResultType.Success, result.CopyWorkOrderResultType);
            // Distinct makes sure the two ids name two separate new work orders.
            Assert.Equal(2, newIds.Distinct().Count());
            foreach (int id in newIds)
            {
                WorkOrder copy = WorkOrderDAO.Instance().Find(_session, id);
                Assert.IsType<Incident>(copy);
                Assert.Equal("Printer jam", copy.Summary);
                Assert.Equal("Tray 2", WorkOrderNoteDAO.Instance().FindAll(_session, note => note.WorkOrderId == id).Single().Text);
                Assert.Equal("Replace roller", Assert.Single(WorkOrderDAO.Instance().FindAllInfos(_session, id)).Summary);
                Assert.Equal("jam at tray 2", Encoding.UTF8.GetString(_helpDesk.GetWorkOrderAttachment(_session, id, "log.txt").Data));
            }
            // The source keeps its single assignment, so copying duplicates children rather than
            // moving them, and the source's lock is released afterwards.
            Assert.Single(WorkOrderDAO.Instance().FindAllInfos(_session, source.Id));
            Assert.Null(WorkOrderDAO.Instance().GetLockHolder(_session, source.Id));
        }

        [Fact]
        public void CopyOfAssignmentGoesUnderItsParentIncidentUnderTheGivenPolicyWithoutAttachmentsUnlessAsked()
        {
            Incident incident = NewIncident();
            Assignment source = NewAssignment(incident);
            _helpDesk.AddWorkOrderAttachment(_session, source.Id, "photo.png", new FileContent(new byte[] { 1, 2 }));
            ChangeManagementPoliciesByWorkOrder policies = new ChangeManagementPoliciesByWorkOrder();
            // Policies are keyed by the source work order's id; the copy is expected to get a
            // request for change naming this policy.
            policies[source.Id] = new ChangeManagementPolicy { Name = "CAB", RequiredNumberOfApprovals = 2 };

            IdCollection newIds;
            CopyWorkOrderResult result;
            // This overload takes the work order object and the policy map; with both flags false,
            // the copy is expected to carry no attachment.
            Assert.True(_helpDesk.TryCopyWorkOrder(_session, source, 1, false, false, policies, out newIds, out result));

            Assignment copy = Assert.IsType<Assignment>(WorkOrderDAO.Instance().Find(_session, Assert.Single(newIds)));
            Assert.Equal(incident.Id, copy.ParentIncidentId);
            Assert.Equal("CAB", RequestForChangeDAO.Instance().FindAll(_session, request => request.WorkOrderId == copy.Id).Single().PolicyName);
            Assert.Empty(copy.Attachments);
            Assert.Throws<AttachmentException>(() => _helpDesk.GetWorkOrderAttachment(_session, copy.Id, "photo.png"));
        }

        [Theory]
        [InlineData("NoModifyRight", CopyWorkOrderResultType.WorkOrderCannotBeModified)]
        [InlineData("SourceLocked", CopyWorkOrderResultType.WorkOrderIsLockedByOtherUser)]
        [InlineData("ParentLocked", CopyWorkOrderResultType.ParentIncidentIsLocked)]
        [InlineData("ParentClosed", CopyWorkOrderResultType.ParentIncidentIsClosed)]
        public void RefusedCopyReportsWhyAndLeavesNoLockOrCopy(string situation, CopyWorkOrderResultType expected)
        {
            // Each case sets up one reason for refusal before the copy: a user holding only the
            // add right, a lock by other on the assignment or on its parent, or a closed status on
            // the parent.
            Incident incident = NewIncident();
            Assignment source = NewAssignment(incident);
            HelpDesk helpDesk = _helpDesk;
            if (situation == "NoModifyRight")
            {
                helpDesk = HelpDeskFactory.GetInstance(new SecurityCredentials("copier", HelpDeskSecurableOperations.AddWorkOrder));
            }
            else if (situation == "SourceLocked")
            {
                WorkOrderDAO.Instance().Lock(_otherSession, source.Id);
            }
            else if (situation == "ParentLocked")
            {
                WorkOrderDAO.Instance().Lock(_otherSession, incident.Id);
            }
            else
            {
                // Picks the single parent status named Closed, and Single throws unless there is
                // exactly one; the status is set on the object only and is not saved here.
                incident.Status = WorkOrderStatusDAO.Instance().FindAll(_session, status => status.IsParent && status.Name == "Closed").Single();
            }

            IdCollection newIds;
            CopyWorkOrderResult result;
            Assert.False(helpDesk.TryCopyWorkOrder(_session, source.Id, 1, false, false, out newIds, out result));

            Assert.Equal(expected, result.CopyWorkOrderResultType);
            // Only the situations that lock a work order report it back, as the source or as the
            // parent incident; every other case leaves both null.
            Assert.Equal(situation == "SourceLocked" ? source : null, result.UnlockableSourceWorkOrder);
            Assert.Equal(situation == "ParentLocked" ? incident : null, result.UnlockableParentIncident);
            Assert.Empty(newIds);
            // Whatever the reason, the copier must not be left holding a lock on the source or on
            // the parent.
            Assert.NotEqual("copier", WorkOrderDAO.Instance().GetLockHolder(_session, source.Id));
            Assert.NotEqual("copier", WorkOrderDAO.Instance().GetLockHolder(_session, incident.Id));
        }

        /// <summary>
        /// Counts of 0 and 11 are expected to be refused, while counts of 1 and 2 succeed in the
        /// other tests here.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(11)]
        public void CopyCountOutsideTheRangeIsACopyError(int numberOfCopies)
        {
            Incident source = NewIncident();
            IdCollection newIds;
            CopyWorkOrderResult result;

            // An out-of-range count throws rather than returning false with a result.
            WorkOrderException exception = Assert.Throws<WorkOrderException>(() => _helpDesk.TryCopyWorkOrder(_session, source.Id, numberOfCopies, false, false, out newIds, out result));

            Assert.Same(HelpDeskErrorCode.CopyWorkOrderError, exception.ErrorCode);
        }

        [Fact]
        public void DeleteWorkOrdersDeletesWhatItMayAndSaysWhyNotForTheRest()
        {
            Incident deletable = NewIncident();
            Assignment assignment = NewAssignment(deletable);
            _helpDesk.AddWorkOrderAttachment(_session, assignment.Id, "a.txt", new FileContent(new byte[] { 7 }));
            Incident locked = NewIncident();
            Assignment lockedAssignment = NewAssignment(NewIncident());
            WorkOrderDAO.Instance().Lock(_otherSession, locked.Id);
            WorkOrderDAO.Instance().Lock(_otherSession, lockedAssignment.Id);
            // An id 100000 past a freshly made one, taken to belong to no work order.
            int missing = deletable.Id + 100000;

            DeleteWorkOrdersOutcome outcome;
            // Four ids: a free incident, a locked incident, an incident whose assignment is
            // locked, and one that does not exist.
            _helpDesk.DeleteWorkOrders(_session, new IdCollection { deletable.Id, locked.Id, lockedAssignment.ParentIncidentId, missing }, out outcome);

            // Only failures are recorded, so there are three entries and the deletable incident is
            // absent from the outcome.
            Assert.Equal(3, outcome.Count);
            Assert.Equal(DeleteWorkOrderFailureReason.Locked, outcome[locked.Id]);
            // A lock on a child assignment blocks deleting its parent and is reported as Locked
            // against the parent's id.
            Assert.Equal(DeleteWorkOrderFailureReason.Locked, outcome[lockedAssignment.ParentIncidentId]);
            Assert.Equal(DeleteWorkOrderFailureReason.NotFound, outcome[missing]);
            Assert.Null(WorkOrderDAO.Instance().Find(_session, deletable.Id));
            Assert.Null(WorkOrderDAO.Instance().Find(_session, assignment.Id));
            Assert.Empty(WorkOrderNoteDAO.Instance().FindAll(_session, note => note.WorkOrderId == deletable.Id));
            // Deleting an incident also removes its assignment, its notes and the assignment's
            // attachment folder, WorkOrder/ plus its id.
            Assert.Empty(new FileRepository(HelpDeskConstants.WorkOrderRepository).GetFileNames("WorkOrder/" + assignment.Id));
            Assert.NotNull(WorkOrderDAO.Instance().Find(_session, lockedAssignment.Id));

            HelpDesk viewer = HelpDeskFactory.GetInstance(new SecurityCredentials("viewer", HelpDeskSecurableOperations.ViewWorkOrder));
            // A user with only the view right gets InsufficientRights, even for an id that is also
            // locked.
            viewer.DeleteWorkOrders(_session, new IdCollection { locked.Id }, out outcome);
            Assert.Equal(DeleteWorkOrderFailureReason.InsufficientRights, outcome[locked.Id]);
        }

        [Fact]
        public void BatchDeleteLocksFirstAndReturnsTheIdsItCouldNotLock()
        {
            Incident free = NewIncident();
            Assignment assignment = NewAssignment(free);
            Incident locked = NewIncident();
            WorkOrderDAO.Instance().Lock(_otherSession, locked.Id);

            IdCollection failedToLockIds;
            // The ids that cannot be locked come back in failedToLockIds and are left alone; the
            // others are deleted along with their assignments.
            _helpDesk.DeleteWorkOrdersInBatch(_session, new IdCollection { free.Id, locked.Id }, true, out failedToLockIds);

            Assert.Equal(new[] { locked.Id }, failedToLockIds);
            Assert.Null(WorkOrderDAO.Instance().Find(_session, free.Id));
            Assert.Null(WorkOrderDAO.Instance().Find(_session, assignment.Id));
            Assert.NotNull(WorkOrderDAO.Instance().Find(_session, locked.Id));
            // The lock taken by other must still be in place after the batch.
            Assert.Equal("other", WorkOrderDAO.Instance().GetLockHolder(_session, locked.Id));
        }

        [Fact]
        public void BatchDeleteOfAMissingWorkOrderDeletesNothingAndReleasesItsLocks()
        {
            Incident incident = NewIncident();
            int missing = incident.Id + 100000;
            IdCollection failedToLockIds;

            WorkOrderException exception = Assert.Throws<WorkOrderException>(() => _helpDesk.DeleteWorkOrdersInBatch(_session, new IdCollection { incident.Id, missing }, true, out failedToLockIds));

            Assert.Same(HelpDeskErrorCode.UnexpectedBatchWorkOrderDeleteRowCount, exception.ErrorCode);
            // The parameters match the two ids asked for and the one work order that exists;
            // nothing is deleted, and the lock on the existing incident is released.
            Assert.Equal(new object[] { 2, 1 }, exception.Parameters);
            Assert.NotNull(WorkOrderDAO.Instance().Find(_session, incident.Id));
            Assert.Null(WorkOrderDAO.Instance().GetLockHolder(_session, incident.Id));
        }
    }
}
