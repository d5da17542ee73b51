/*
 * Checks incidents and their assignments. The tests cover building assignments from a pending
 * list, promoting an assignment to an incident, and moving work orders under an incident with
 * failures reported per id. They also cover refusing to convert an incident that has assignments,
 * and deleting an incident together with its assignments. Each test makes its own incidents
 * through NewIncident, using one HelpDesk and session with add, view, modify and delete rights. A
 * missing record is expected to raise a HelpDeskException carrying WorkOrderNotFoundError.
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
    /// Incidents and their assignments through the HelpDesk a caller gets from the factory.
    /// </summary>
    public class IncidentTests
    {
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("dispatcher",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder,
            HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskSecurableOperations.DeleteWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Credentials);
        private readonly DBSession _session = DBSession.OpenNew(Credentials).Connect();

        /// <summary>
        /// A saved open incident with the number of saved assignments.
        /// </summary>
        private Incident NewIncident(string summary, int assignments)
        {
            // BuildWorkOrder returns a WorkOrder, hence the cast. The incident is persisted before
            // any assignment is built from it.
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = summary }, null);
            _helpDesk.PersistWorkOrder(_session, incident);
            for (int i = 0; i < assignments; i++)
            {
                incident.PendingAssignments.Add(_helpDesk.BuildAssignment(incident));
            }
            _helpDesk.PersistPendingAssignments(_session, incident);
            return incident;
        }

        /// <summary>
        /// ThrowsAny also accepts derived exception types, so any HelpDeskException subtype with
        /// the not-found code passes.
        /// </summary>
        private static void NotFound(System.Action action)
        {
            Assert.Same(HelpDeskErrorCode.WorkOrderNotFoundError, Assert.ThrowsAny<HelpDeskException>(action).ErrorCode);
        }

        [Fact]
        public void BuiltAssignmentsTakeParentFieldsAndArePersistedFromPendingList()
        {
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = "New laptop", Requestor = new Requestor { Name = "Sam" } }, null);
            _helpDesk.PersistWorkOrder(_session, incident);
            incident.PendingAssignments.Add(_helpDesk.BuildAssignment(incident));
            incident.PendingAssignments.Add(_helpDesk.BuildAssignment(incident));

            _helpDesk.PersistPendingAssignments(_session, incident);

            // Persisting drains the pending list.
            Assert.Empty(incident.PendingAssignments);
            AssignmentCollection assignments = _helpDesk.FindAllAssignments(_session, incident.Id);
            Assert.Equal(2, assignments.Count);
            Assert.All(assignments, assignment => Assert.Equal("Sam", assignment.Requestor.Name));
            Assert.All(_helpDesk.FindAllAssignmentInfos(_session, incident.Id), info => Assert.Equal("New laptop", info.Summary));
            // With two open assignments, neither one is the last open assignment.
            Assert.False(_helpDesk.IsLastOpenAssignment(_session, assignments[0]));
        }

        [Fact]
        public void PromotedAssignmentBecomesIncidentKeepingItsId()
        {
            Incident parent = NewIncident("Office move", 1);
            // Single also asserts that the incident has exactly one open assignment.
            int assignmentId = _helpDesk.GetAllOpenAssignmentIds(parent.Id).Single();

            Incident promoted = _helpDesk.PromoteAssignment(_session, assignmentId);

            // The new incident keeps the assignment's id and the parent's summary, and the parent
            // is left with no assignments.
            Assert.Equal(assignmentId, promoted.Id);
            Assert.Equal("Office move", _helpDesk.GetIncident(_session, assignmentId).Summary);
            Assert.Equal(0, _helpDesk.GetAssignmentsCount(_session, parent.Id));
            // The id no longer resolves as an assignment.
            NotFound(() => _helpDesk.GetAssignment(_session, assignmentId));
        }

        [Fact]
        public void AssignToIncidentMovesWorkOrdersAndReportsThoseItCannotAssign()
        {
            Incident parent = NewIncident("Outage", 0);
            Incident child = NewIncident("Mail down", 1);
            int childAssignment = _helpDesk.GetAllOpenAssignmentIds(child.Id).Single();
            int otherAssignment = _helpDesk.GetAllOpenAssignmentIds(NewIncident("Web down", 1).Id).Single();
            // Expected to match no stored work order, so it should come back as a not-found
            // failure.
            int missing = int.MaxValue;

            // The list mixes a child incident, the target itself, another incident's assignment
            // and a missing id. Failures are collected per id and do not stop the others from
            // moving.
            AssignToIncidentResult result = _helpDesk.AssignToIncident(_session, new IdCollection { child.Id, parent.Id, otherAssignment, missing }, parent.Id, null);

            // The parent ends up with the child, the child's own assignment and the other
            // assignment, so a moved incident's assignments come along under the parent.
            Assert.Equal(new[] { child.Id, childAssignment, otherAssignment }, _helpDesk.FindAllAssignments(_session, parent.Id).Select(a => a.Id).OrderBy(id => id));
            Assert.Equal(new[] { parent.Id, missing }, result.Failures.Keys.OrderBy(id => id));
            Assert.Same(HelpDeskErrorCode.AssignWorkOrderToItselfError, result.Failures[parent.Id].ErrorCode);
            Assert.Same(HelpDeskErrorCode.WorkOrderNotFoundError, result.Failures[missing].ErrorCode);

            // An assignment cannot be the target, and this gets its own error code.
            AssignToIncidentResult underAssignment = _helpDesk.AssignToIncident(_session, new IdCollection { NewIncident("Printer", 0).Id }, otherAssignment, null);
            Assert.Same(HelpDeskErrorCode.AssignWorkOrderToAssignmentError, underAssignment.Failures.Values.Single().ErrorCode);
        }

        [Fact]
        public void IncidentWithAssignmentsIsNotConvertedToAssignment()
        {
            Incident parent = NewIncident("Outage", 0);
            Incident child = NewIncident("VPN down", 1);

            // An incident with an assignment cannot be converted, and the child is still stored as
            // an Incident.
            HelpDeskException error = Assert.Throws<CreateAssignmentException>(() => _helpDesk.ConvertIncidentToAssignment(_session, child, parent));

            Assert.Same(HelpDeskErrorCode.IncidentHasAssignmentsError, error.ErrorCode);
            Assert.IsType<Incident>(_helpDesk.GetWorkOrder(_session, child.Id));
        }

        [Fact]
        public void DeletingIncidentDeletesItsAssignments()
        {
            Incident incident = NewIncident("Old ticket", 2);
            IdCollection assignmentIds = _helpDesk.GetAllOpenAssignmentIds(incident.Id);

            // Deleting the incident should make each of its former assignment ids unreadable.
            _helpDesk.DeleteIncident(_session, incident);

            NotFound(() => _helpDesk.GetIncident(_session, incident.Id));
            Assert.All(assignmentIds, id => NotFound(() => _helpDesk.GetWorkOrder(_session, id)));
        }
    }
}
