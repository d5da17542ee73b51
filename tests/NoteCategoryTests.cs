/*
 * Checks that issue-description, technician and resolution note categories are told apart by kind.
 * The general lookups see all three kinds, each kind's lookups see only its own, and info objects
 * convert back to the same category instances. Deleting a technician category that is in use keeps
 * its notes and clears their category.
 */
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// The three kinds of note categories through the factory's HelpDesk.
    /// </summary>
    public class NoteCategoryTests
    {
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("categories.admin",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Credentials);
        private readonly DBSession _session = DBSession.OpenNew(Credentials).Connect();

        [Fact]
        public void EachKindSeesOnlyItsOwnCategories()
        {
            // All three share one description, so only their kind tells them apart.
            WorkOrderNoteCategory issue = _helpDesk.CreateWorkOrderNoteCategory(_session, new IssueDescriptionWorkOrderNoteCategory { Description = "Category Phone" });
            WorkOrderNoteCategory technician = _helpDesk.CreateWorkOrderNoteCategory(_session, new TechnicianWorkOrderNoteCategory { Description = "Category Phone" });
            WorkOrderNoteCategory resolution = _helpDesk.CreateWorkOrderNoteCategory(_session, new ResolutionWorkOrderNoteCategory { Description = "Category Phone" });

            // Given in lower case, the general search still finds all three, in the order they
            // were created.
            Assert.Equal(new[] { issue, technician, resolution }, _helpDesk.FindWorkOrderNoteCategoriesByName(_session, "category phone"));
            Assert.Equal(new[] { issue }, _helpDesk.FindIssueDescriptionWorkOrderNoteCategoriesByName(_session, "Category Phone"));
            Assert.Equal(new[] { technician }, _helpDesk.FindTechnicianWorkOrderNoteCategoriesByName(_session, "Category Phone"));
            Assert.Equal(new[] { resolution }, _helpDesk.FindResolutionWorkOrderNoteCategoriesByName(_session, "Category Phone"));
            Assert.Contains(resolution, _helpDesk.GetResolutionNoteCategories(_session));
            Assert.DoesNotContain(_helpDesk.GetTechnicianNoteCategories(_session), row => row.Id == issue.Id);
            // Looking up an issue category's id as a technician category gives null instead of
            // throwing.
            Assert.Null(_helpDesk.GetTechnicianNoteCategory(_session, issue.Id));
            // Convert returns the very instance created above, not a copy.
            Assert.Same(issue, _helpDesk.Convert(_session, _helpDesk.GetIssueDescriptionNoteCategoryInfo(_session, issue.Id)));
            Assert.Same(technician, _helpDesk.Convert(_session, _helpDesk.GetTechnicianNoteCategoryInfo(_session, technician.Id)));
            Assert.Same(resolution, _helpDesk.Convert(_session, _helpDesk.GetResolutionNoteCategoryInfo(_session, resolution.Id)));
            Assert.Equal("Category Phone", _helpDesk.GetWorkOrderNoteCategoryInfo(_session, resolution.Id).Description);
            // The general info of an issue category converts to the issue category itself.
            Assert.Same(issue, _helpDesk.Convert(_session, _helpDesk.GetWorkOrderNoteCategoryInfo(_session, issue.Id)));
        }

        [Fact]
        public void DeletingACategoryInUseLeavesItsNotesWithout()
        {
            TechnicianWorkOrderNoteCategory category = (TechnicianWorkOrderNoteCategory)_helpDesk.CreateWorkOrderNoteCategory(_session, new TechnicianWorkOrderNoteCategory { Description = "Category Visit" });
            Incident incident = new Incident { Summary = "Noted" };
            incident.Notes.Add(new TechnicianWorkOrderNote { Text = "Went on site", Category = category });
            _helpDesk.PersistWorkOrder(_session, incident);
            // The note's id is assigned when the incident is persisted.
            int noteId = incident.Notes[0].Id;

            _helpDesk.DeleteTechnicianWorkOrderNoteCategory(_session, category);

            Assert.Null(_helpDesk.GetWorkOrderNoteCategory(_session, category.Id));
            Assert.Empty(_helpDesk.FindTechnicianWorkOrderNoteCategoriesByName(_session, "Category Visit"));
            // The note outlives its category, which is now null.
            Assert.Null(_helpDesk.GetWorkOrderNote(_session, noteId).Category);
        }
    }
}
