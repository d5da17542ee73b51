/*
 * Exercises attachments on work orders and solutions through a HelpDesk obtained from the factory
 * for a user holding view and modify rights. Work orders are saved directly through the DAO on a
 * session opened for the same credentials. Attachments are then added, read back and refused
 * through the HelpDesk. Where templates or solutions supply the files, the file repository is
 * filled by hand. xUnit builds a new instance for every test, so each test gets its own HelpDesk
 * and session.
 */
using System.Text;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Work order and solution attachments through the HelpDesk a caller gets from the factory.
    /// </summary>
    public class AttachmentTests
    {
        /// <summary>
        /// Holds only the view and modify rights; the refusal test builds other credentials that
        /// lack one or the other.
        /// </summary>
        private readonly SecurityCredentials _credentials = new SecurityCredentials("attacher",
            HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk;
        private readonly DBSession _session;

        public AttachmentTests()
        {
            _helpDesk = HelpDeskFactory.GetInstance(_credentials);
            // Opened for the same credentials as the HelpDesk; every HelpDesk and DAO call below
            // passes it explicitly.
            _session = DBSession.OpenNew(_credentials).Connect();
        }

        /// <summary>
        /// Persists through the DAO rather than the HelpDesk and hands back the same object, whose
        /// Id the tests then use.
        /// </summary>
        private T Saved<T>(T workOrder) where T : WorkOrder
        {
            WorkOrderDAO.Instance().Persist(_session, workOrder);
            return workOrder;
        }

        private static FileContent Text(string text)
        {
            return new FileContent(Encoding.UTF8.GetBytes(text));
        }

        [Fact]
        public void AddedAttachmentIsListedAndReadBack()
        {
            Incident incident = Saved(new Incident());

            _helpDesk.AddWorkOrderAttachment(_session, incident.Id, "notes.txt", Text("first"));
            // Adding the same name twice is expected to replace the content, so the name is listed
            // once and reads back as second.
            _helpDesk.AddWorkOrderAttachment(_session, incident.Id, "notes.txt", Text("second"));

            Assert.Equal(new[] { "notes.txt" }, incident.Attachments);
            Assert.Equal("second", Encoding.UTF8.GetString(_helpDesk.GetWorkOrderAttachment(_session, incident.Id, "notes.txt").Data));
            // No lock is expected to remain after the adds, so adding must release the lock it
            // takes.
            Assert.Null(WorkOrderDAO.Instance().GetLockHolder(_session, incident.Id));
        }

        [Fact]
        public void RefusedWithoutTheRightOrWhileAnotherUserHoldsTheLock()
        {
            Incident incident = Saved(new Incident());
            HelpDesk viewer = HelpDeskFactory.GetInstance(new SecurityCredentials("viewer", HelpDeskSecurableOperations.ViewWorkOrder));
            HelpDesk stranger = HelpDeskFactory.GetInstance(new SecurityCredentials("stranger"));

            // The viewer lacks the modify right and the stranger has no right at all, so each
            // fails on a different permission check.
            HelpDeskException notModify = Assert.Throws<HelpDeskException>(() => viewer.AddWorkOrderAttachment(_session, incident.Id, "a.txt", Text("a")));
            HelpDeskException notView = Assert.Throws<HelpDeskException>(() => stranger.GetWorkOrderAttachment(_session, incident.Id, "a.txt"));
            // A session for another user takes the lock, so the next add by attacher is refused
            // with a message naming that holder.
            WorkOrderDAO.Instance().Lock(DBSession.OpenNew(new SecurityCredentials("other")).Connect(), incident.Id);
            WorkOrderLockingException locked = Assert.Throws<WorkOrderLockingException>(() => _helpDesk.AddWorkOrderAttachment(_session, incident.Id, "a.txt", Text("a")));

            Assert.Same(HelpDeskErrorCode.WorkOrderModifyPermissionError, notModify.ErrorCode);
            Assert.Same(HelpDeskErrorCode.WorkOrderViewPermissionError, notView.ErrorCode);
            Assert.Equal("WorkOrder could not be locked.  Locked by other.", locked.Message);
            // None of the three refused calls may have added an attachment.
            Assert.Empty(incident.Attachments);
        }

        [Fact]
        public void GettingAnAttachmentNotOnTheWorkOrderFails()
        {
            Incident incident = Saved(new Incident());
            _helpDesk.AddWorkOrderAttachment(_session, incident.Id, "present.txt", Text("x"));

            AttachmentException exception = Assert.Throws<AttachmentException>(() => _helpDesk.GetWorkOrderAttachment(_session, incident.Id, "missing.txt"));

            Assert.Same(HelpDeskErrorCode.GetAttachmentContent, exception.ErrorCode);
        }

        [Fact]
        public void TemplateAttachmentsAreStoredOnTheIncidentAndItsAssignments()
        {
            FileRepository repository = new FileRepository(HelpDeskConstants.WorkOrderRepository);
            IncidentTemplate incidentTemplate = new IncidentTemplate();
            AssignmentTemplate assignmentTemplate = new AssignmentTemplate();
            DataStore.Persist(incidentTemplate);
            DataStore.Persist(assignmentTemplate);
            // Template files are placed by hand under IncidentTemplate/ or AssignmentTemplate/
            // plus the template's id in the work order repository.
            repository.Store("IncidentTemplate/" + incidentTemplate.Id, "form.pdf", Text("form"));
            repository.Store("AssignmentTemplate/" + assignmentTemplate.Id, "steps.txt", Text("steps"));
            Incident incident = Saved(new Incident { TemplateId = incidentTemplate.Id });
            AssignmentCollection assignments = new AssignmentCollection
            {
                Saved(new Assignment { ParentIncidentId = incident.Id, TemplateId = assignmentTemplate.Id }),
                Saved(new Assignment { ParentIncidentId = incident.Id })
            };

            // The checks read the lists from the objects passed in, and the assignment without a
            // TemplateId is expected to get nothing.
            _helpDesk.StoreAttachmentsFromTemplate(incident, assignments);

            Assert.Equal("form", Encoding.UTF8.GetString(_helpDesk.GetWorkOrderAttachment(_session, incident.Id, "form.pdf").Data));
            Assert.Equal("steps", Encoding.UTF8.GetString(_helpDesk.GetWorkOrderAttachment(_session, assignments[0].Id, "steps.txt").Data));
            Assert.Equal(new[] { "form.pdf" }, incident.Attachments);
            Assert.Empty(assignments[1].Attachments);
        }

        [Fact]
        public void SolutionAttachmentIsReadFromTheSolutionsFolder()
        {
            Solution solution = new Solution();
            SolutionDAO.Instance().Persist(_session, solution);
            int solutionId = solution.Id;
            // Solution files sit under Solution/ plus the solution's id, in the same repository
            // the work orders use.
            new FileRepository(HelpDeskConstants.WorkOrderRepository).Store("Solution/" + solutionId, "fix.txt", Text("reboot"));

            Assert.Equal("reboot", Encoding.UTF8.GetString(_helpDesk.GetSolutionAttachment(_session, solutionId, "fix.txt").Data));
            // A name not stored for the solution fails with the same error code as a missing work
            // order attachment.
            AttachmentException exception = Assert.Throws<AttachmentException>(() => _helpDesk.GetSolutionAttachment(_session, solutionId, "other.txt"));
            Assert.Same(HelpDeskErrorCode.GetAttachmentContent, exception.ErrorCode);
        }
    }
}
