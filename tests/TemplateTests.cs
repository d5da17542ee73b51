/*
 * Tests incident templates and their assignment templates: storing, counting and listing them,
 * deleting them together, locks held by other users, and applying a template to an incident. One
 * instance and session per test instance use credentials that may add, view and modify work
 * orders. NewTemplate creates an incident template and two assignment templates, one with the Open
 * status and one with Closed, and unlocks each after creation. That pair is where the counts of
 * two in all and one open come from.
 */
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
    /// Incident and assignment templates through the HelpDesk a caller gets from the factory.
    /// </summary>
    public class TemplateTests
    {
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("tmpl.author",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Credentials);
        private readonly DBSession _session = DBSession.OpenNew(Credentials).Connect();

        /// <summary>
        /// A stored, unlocked incident template with an open and a closed assignment template.
        /// </summary>
        private IncidentTemplate NewTemplate(string summary, WorkOrderType type, PriorityInfo priority)
        {
            // Type and priority may be null. The apply theory passes real values so that a full
            // apply has something to copy.
            IncidentTemplate template = _helpDesk.CreateIncidentTemplate(_session, new IncidentTemplate { Name = "Printer", Summary = summary, Type = type, Priority = priority });
            _helpDesk.UnlockIncidentTemplate(_session, template);
            // Each status is found by name and the first match is taken, so statuses named Open
            // and Closed are expected to exist.
            foreach (string status in new[] { "Open", "Closed" })
            {
                AssignmentTemplate assignment = _helpDesk.CreateAssignmentTemplate(_session, new AssignmentTemplate
                {
                    IncidentTemplateId = template.Id, Summary = "Order toner", Status = _helpDesk.FindWorkOrderStatusByName(_session, status)[0]
                });
                _helpDesk.UnlockAssignmentTemplate(_session, assignment);
            }
            return template;
        }

        [Fact]
        public void TemplatesAreStoredCountedListedAndDeletedTogether()
        {
            IncidentTemplate template = NewTemplate("Printer jam", null, null);

            // Converting the info object returns the same template object.
            Assert.Same(template, _helpDesk.ConvertTemplate(_session, _helpDesk.GetIncidentTemplateInfo(_session, template.Id)));
            Assert.Contains(_helpDesk.GetAllIncidentTemplateInfos(_session), info => info.Id == template.Id && info.Name == "Printer");
            // Two assignment templates in all, and only the one with the Open status counts as
            // open.
            Assert.Equal(2, _helpDesk.GetAssignmentTemplateCount(_session, template.Id));
            Assert.Equal(1, _helpDesk.GetOpenAssignmentTemplateCount(_session, template.Id));
            IdCollection ids = new IdCollection { template.Id };
            // The list lookup takes a collection of template ids. The result is cast to
            // AssignmentTemplateInfo and filtered to this template.
            Assert.Equal(2, _helpDesk.GetAssignmentsForTemplateList(_session, ids).Cast<AssignmentTemplateInfo>().Count(info => info.IncidentTemplateId == template.Id));
            AssignmentTemplate first = _helpDesk.FindAllAssignmentTemplates(_session, template.Id)[0];

            // Deleting the incident template is expected to remove its assignment templates too.
            // The null lookup for the first one and the zero count confirm it.
            _helpDesk.DeleteIncidentTemplate(_session, template);

            Assert.Null(_helpDesk.GetIncidentTemplate(_session, template.Id));
            Assert.Null(_helpDesk.GetAssignmentTemplate(_session, first.Id));
            Assert.Equal(0, _helpDesk.GetAssignmentTemplateCount(_session, template.Id));
        }

        [Fact]
        public void TemplateLockedByAnotherUserIsNotChanged()
        {
            IncidentTemplate template = NewTemplate("Locked", null, null);
            // Reading with the lock flag locks the template for this user and returns the same
            // object.
            Assert.Same(template, _helpDesk.GetIncidentTemplate(_session, template.Id, true));
            SecurityCredentials other = new SecurityCredentials("tmpl.other");
            HelpDesk otherDesk = HelpDeskFactory.GetInstance(other);
            DBSession otherSession = DBSession.OpenNew(other).Connect();

            // Persist, a locked read and delete by another user all throw. The persist message
            // names the user who holds the lock.
            HelpDeskException error = Assert.ThrowsAny<HelpDeskException>(() => otherDesk.PersistIncidentTemplate(otherSession, template));
            Assert.Equal("WorkOrder could not be locked.  Locked by tmpl.author.", error.Message);
            Assert.ThrowsAny<HelpDeskException>(() => otherDesk.GetIncidentTemplate(otherSession, template.Id, true));
            Assert.ThrowsAny<HelpDeskException>(() => otherDesk.DeleteIncidentTemplate(otherSession, template));

            // Once the holder unlocks, the other user can take the lock.
            Assert.True(_helpDesk.UnlockIncidentTemplate(_session, template));
            Assert.True(otherDesk.LockIncidentTemplate(otherSession, template));
        }

        [Fact]
        public void IncidentTemplateIsNotDeletedWhileAnotherUserHoldsOneOfItsAssignmentTemplates()
        {
            IncidentTemplate template = NewTemplate("Held assignment", null, null);
            AssignmentTemplate held = _helpDesk.FindAllAssignmentTemplates(_session, template.Id)[1];
            SecurityCredentials other = new SecurityCredentials("tmpl.holder");
            // A third user locks only the second assignment template. Deleting the incident
            // template is then refused with a message naming that holder, and the template and
            // both of its assignment templates remain.
            Assert.True(HelpDeskFactory.GetInstance(other).LockAssignmentTemplate(DBSession.OpenNew(other).Connect(), held));

            HelpDeskException error = Assert.ThrowsAny<HelpDeskException>(() => _helpDesk.DeleteIncidentTemplate(_session, template));

            Assert.Equal("WorkOrder could not be locked.  Locked by tmpl.holder.", error.Message);
            Assert.Equal(2, _helpDesk.GetAssignmentTemplateCount(_session, template.Id));
            Assert.NotNull(_helpDesk.GetIncidentTemplate(_session, template.Id));
        }

        /// <summary>
        /// With applyAll, the template's summary and type replace the incident's own. Without it,
        /// the incident keeps its summary and type. Either way the priority, technician, template
        /// id and the two pending assignments are set.
        /// </summary>
        [Theory]
        [InlineData(true, "Printer jam", "Hardware")]
        [InlineData(false, "My printer", "Network")]
        public void TemplateIsAppliedInFullOrAsDefaults(bool applyAll, string summary, string typeName)
        {
            WorkOrderType hardware = _helpDesk.CreateWorkOrderType(_session, new WorkOrderType { Name = "Hardware" });
            WorkOrderType network = _helpDesk.CreateWorkOrderType(_session, new WorkOrderType { Name = "Network" });
            PriorityInfo high = new PriorityInfo { Name = "High" };
            IncidentTemplate template = NewTemplate("Printer jam", hardware, high);
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = "My printer", Type = network }, null);
            TechnicianInfo technician = new TechnicianInfo { Id = 7, Name = "Kim" };

            _helpDesk.ApplyIncidentTemplate(_session, incident, template, technician, applyAll);

            Assert.Equal(summary, incident.Summary);
            Assert.Equal(typeName, incident.Type.Name);
            Assert.Same(high, incident.Priority);
            Assert.Same(technician, incident.AssignedTechnician);
            Assert.Equal(template.Id, incident.TemplateId);
            Assert.Equal(2, incident.PendingAssignments.Count);
            Assert.All(incident.PendingAssignments, assignment => Assert.Equal("Order toner", assignment.Summary));
            _helpDesk.PersistWorkOrder(_session, incident);
            _helpDesk.PersistPendingAssignments(_session, incident);
            // After saving, only the assignment copied from the Open template counts as open.
            Assert.Equal(1, _helpDesk.GetOpenAssignmentsCount(_session, incident.Id));
        }

        [Fact]
        public void TemplateIsNotAppliedToASavedIncidentWithoutModifyRightOrLock()
        {
            IncidentTemplate template = NewTemplate("Printer jam", null, null);
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = "Mine" }, null);
            _helpDesk.PersistWorkOrder(_session, incident);
            SecurityCredentials viewer = new SecurityCredentials("tmpl.viewer", HelpDeskSecurableOperations.ViewWorkOrder);
            HelpDesk viewerDesk = HelpDeskFactory.GetInstance(viewer);
            SecurityCredentials modifier = new SecurityCredentials("tmpl.modifier", HelpDeskSecurableOperations.ModifyWorkOrder);
            HelpDesk modifierDesk = HelpDeskFactory.GetInstance(modifier);
            // The author locks the saved incident. The user with only the modify right meets that
            // lock, while the view-only user is refused first for lacking the right.
            _helpDesk.LockWorkOrder(_session, incident);

            HelpDeskException refused = Assert.ThrowsAny<HelpDeskException>(() => viewerDesk.ApplyIncidentTemplate(DBSession.OpenNew(viewer).Connect(), incident, template, null, true));
            Assert.Same(HelpDeskErrorCode.WorkOrderModifyPermissionError, refused.ErrorCode);
            HelpDeskException locked = Assert.ThrowsAny<HelpDeskException>(() => modifierDesk.ApplyIncidentTemplate(DBSession.OpenNew(modifier).Connect(), incident, template, null, true));
            Assert.Same(HelpDeskErrorCode.LockWorkOrderError, locked.ErrorCode);
            // Both refusals leave the incident as it was: the same summary and no pending
            // assignments.
            Assert.Equal("Mine", incident.Summary);
            Assert.Empty(incident.PendingAssignments);
        }
    }
}
