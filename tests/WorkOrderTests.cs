/*
 * Tests the help desk's work-order API against a live database session: building, saving, reading
 * with and without a lock, unlocking, permission checks, not-found handling, parent lookup and
 * paged browsing. Each test gets a desk and a connected session for the Technician credentials,
 * and most tests first save an incident through SavedIncident. A second or rights-less identity
 * gets its own desk and session, so locks and permissions can be checked from two sides.
 */
using System;
using System.Collections;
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
    /// Building, saving, reading, locking and browsing work orders through the factory's HelpDesk.
    /// </summary>
    public class WorkOrderTests
    {
        /// <summary>
        /// Technician may add, view and modify; Other may only view and modify, which is enough to
        /// take a lock that Technician then runs into.
        /// </summary>
        private static readonly SecurityCredentials Technician = new SecurityCredentials("wo.tech",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder,
            HelpDeskSecurableOperations.ModifyWorkOrder);
        private static readonly SecurityCredentials Other = new SecurityCredentials("wo.other",
            HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test opens its own session
        /// rather than sharing one.
        /// </summary>
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Technician);
        private readonly DBSession _session = DBSession.OpenNew(Technician).Connect();

        /// <summary>
        /// A brand-new incident is saved without any lock, and after saving its Id is set, which
        /// callers rely on.
        /// </summary>
        private Incident SavedIncident(string summary)
        {
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = summary }, null);
            _helpDesk.PersistWorkOrder(_session, incident);
            return incident;
        }

        /// <summary>
        /// Assert.Same compares references, so the thrown code must be the same instance as the
        /// expected one. ThrowsAny also accepts subclasses such as WorkOrderLockingException.
        /// </summary>
        private static void AssertError(HelpDeskErrorCode code, Action action)
        {
            Assert.Same(code, Assert.ThrowsAny<HelpDeskException>(action).ErrorCode);
        }

        [Fact]
        public void BuildsSavesGetsLockedAndUnlocks()
        {
            TechnicianInfo technician = new TechnicianInfo { Id = 7, Name = "Dana" };
            // A technician passed to BuildWorkOrder becomes the assigned technician, as the check
            // on read.AssignedTechnician shows.
            WorkOrder incident = _helpDesk.BuildWorkOrder(new Incident { Summary = "VPN down" }, technician);
            _helpDesk.PersistWorkOrder(_session, incident);

            // Passing true reads and locks in one call, and PersistWorkOrder on an existing order
            // needs that lock.
            WorkOrder locked = _helpDesk.GetWorkOrder(_session, incident.Id, true);
            // Lowercase "closed" is accepted and the saved status reads "Closed". An unknown name
            // answers false instead of throwing and keeps the status already set.
            Assert.True(_helpDesk.TrySetWorkOrderStatusByLocalizedName(_session, locked, "closed"));
            Assert.False(_helpDesk.TrySetWorkOrderStatusByLocalizedName(_session, locked, "no such status"));
            _helpDesk.PersistWorkOrder(_session, locked);
            Assert.True(_helpDesk.UnlockWorkOrder(_session, locked));

            WorkOrder read = _helpDesk.GetWorkOrder(_session, incident.Id);
            Assert.Equal("VPN down", read.Summary);
            Assert.Equal("Closed", read.Status.Name);
            Assert.Equal("Dana", read.AssignedTechnician.Name);
            Assert.IsType<IncidentInfo>(_helpDesk.GetWorkOrderInfo(_session, incident.Id));
            Assert.Contains("VPN down", _helpDesk.GetWorkOrderPreview(_session, incident.Id));
        }

        /// <summary>
        /// With no technician given, the order's own assignment is cleared when metadata defaults
        /// are off and kept when they are on. In both cases the status comes out as "Open".
        /// </summary>
        [Theory]
        [InlineData(false, null)]
        [InlineData(true, "Kept")]
        public void BuildWithoutTechnicianClearsOrKeepsTheWorkOrdersOwn(bool useMetadataDefaultValues, string expected)
        {
            WorkOrder workOrder = new Incident { AssignedTechnician = new TechnicianInfo { Name = "Kept" } };

            _helpDesk.BuildWorkOrder(workOrder, null, useMetadataDefaultValues);

            Assert.Equal(expected, workOrder.AssignedTechnician == null ? null : workOrder.AssignedTechnician.Name);
            Assert.Equal("Open", workOrder.Status.Name);
        }

        [Fact]
        public void UnlockingWhatHoldsNoLockAnswersFalse()
        {
            Incident incident = SavedIncident("Unlocked twice");
            _helpDesk.LockIncident(_session, incident);

            // The first unlock releases the lock and answers true. The second finds no lock and
            // answers false.
            Assert.True(_helpDesk.UnlockIncident(_session, incident));
            Assert.False(_helpDesk.UnlockIncident(_session, incident));
        }

        [Fact]
        public void SavingWithoutTheLockFails()
        {
            Incident incident = SavedIncident("No lock");
            incident.Summary = "Changed";

            // Changing and saving an existing incident without first locking it fails with
            // PersistWorkOrder.
            AssertError(HelpDeskErrorCode.PersistWorkOrder, () => _helpDesk.PersistWorkOrder(_session, incident));
        }

        [Fact]
        public void AnotherUsersLockRefusesLockingAndSavingAndNamesTheHolder()
        {
            Incident incident = SavedIncident("Held");
            HelpDesk otherDesk = HelpDeskFactory.GetInstance(Other);
            DBSession otherSession = DBSession.OpenNew(Other).Connect();
            Assert.True(otherDesk.LockWorkOrder(otherSession, incident));

            // The lock error's message carries the holder's user name, "wo.other".
            WorkOrderLockingException exception = Assert.Throws<WorkOrderLockingException>(() => _helpDesk.GetWorkOrder(_session, incident.Id, true));
            Assert.Same(HelpDeskErrorCode.LockWorkOrderError, exception.ErrorCode);
            Assert.Contains("wo.other", exception.Message);
            AssertError(HelpDeskErrorCode.LockWorkOrderError, () => _helpDesk.PersistWorkOrder(_session, incident));
            // A user cannot release a lock it does not hold.
            Assert.False(_helpDesk.UnlockWorkOrder(_session, incident));
            // BatchLockWorkOrders returns the ids it could not lock, here the one held by Other.
            // CanModify is false while the other user holds the lock.
            Assert.Equal(new[] { incident.Id }, _helpDesk.BatchLockWorkOrders(_session, new IdCollection { incident.Id }));
            Assert.False(_helpDesk.GetWorkOrderPermission(_session, incident.Id).CanModify);

            // An empty result means every id was unlocked, so the next batch lock succeeds and
            // also returns nothing.
            Assert.Empty(otherDesk.BatchUnlockWorkOrders(otherSession, new IdCollection { incident.Id }));
            Assert.Empty(_helpDesk.BatchLockWorkOrders(_session, new IdCollection { incident.Id }));
        }

        [Fact]
        public void UserWithoutRightsIsRefused()
        {
            Incident incident = SavedIncident("Secret");
            // Credentials with no operations at all.
            SecurityCredentials nobody = new SecurityCredentials("wo.nobody");
            HelpDesk desk = HelpDeskFactory.GetInstance(nobody);
            DBSession session = DBSession.OpenNew(nobody).Connect();
            OpenWorkOrderFailureReason reason;

            AssertError(HelpDeskErrorCode.WorkOrderViewPermissionError, () => desk.GetWorkOrder(session, incident.Id));
            Assert.False(desk.VerifyOpenWorkOrderAction(session, incident.Id, out reason));
            Assert.Equal(OpenWorkOrderFailureReason.InsufficientRights, reason);
            Assert.False(desk.GetWorkOrderPermission(session, incident.Id).CanView);
            // Saving a new incident needs the add right and fails with CreateWorkOrder. Saving an
            // existing one needs modify and fails with WorkOrderModifyPermissionError.
            AssertError(HelpDeskErrorCode.CreateWorkOrder, () => desk.PersistWorkOrder(session, new Incident()));
            AssertError(HelpDeskErrorCode.WorkOrderModifyPermissionError, () => desk.PersistWorkOrder(session, incident));
            // Even Technician fails when the new incident carries a status named "Waiting", with
            // AddOnTheFlyPermissionError. Its credentials grant only add, view and modify.
            AssertError(HelpDeskErrorCode.AddOnTheFlyPermissionError, () => _helpDesk.PersistWorkOrder(_session, new Incident { Status = new WorkOrderStatus { Name = "Waiting" } }));
        }

        [Fact]
        public void AnIdThatDoesNotExistIsNotFound()
        {
            // Adds 100000 to the newest saved id, so a saved id of 42 gives 100042, far past any
            // saved row.
            int missing = SavedIncident("Highest id").Id + 100000;
            OpenWorkOrderFailureReason reason;

            AssertError(HelpDeskErrorCode.WorkOrderNotFoundError, () => _helpDesk.GetWorkOrder(_session, missing));
            Assert.False(_helpDesk.VerifyOpenWorkOrderAction(_session, missing, out reason));
            Assert.Equal(OpenWorkOrderFailureReason.NotFound, reason);
            // Info lookup skips a missing id silently, while batch locking reports it back as not
            // locked.
            Assert.Empty(_helpDesk.GetWorkOrderInfos(_session, new IdCollection { missing }));
            Assert.Equal(new[] { missing }, _helpDesk.BatchLockWorkOrders(_session, new IdCollection { missing }));
        }

        [Fact]
        public void ParentIncidentsOfIncidentsAndAssignments()
        {
            Incident incident = SavedIncident("Parent");
            Assignment assignment = new Assignment { ParentIncidentId = incident.Id };
            _helpDesk.PersistWorkOrder(_session, assignment);

            // The assignment points to the incident, and the two ids asked about give the
            // incident's id exactly once.
            IdCollection parents = _helpDesk.GetParentIncidents(_session, new IdCollection { assignment.Id, incident.Id });

            Assert.Equal(new[] { incident.Id }, parents);
        }

        [Fact]
        public void BrowseViewsFilterOrderAndPage()
        {
            // A unique Guid tag keeps the summary filter from matching rows left over from other
            // runs.
            string tag = "Browse " + Guid.NewGuid();
            int[] ids = Enumerable.Range(0, 5).Select(i => SavedIncident(tag).Id).ToArray();
            // The count covers every browse view, not only this test's, hence at least 5.
            Assert.True(_helpDesk.GetTaskBrowseViewCount(_session) >= 5);

            // Pages are numbered from 1 with two rows each, newest id first. Five rows in
            // descending order give ids[4], ids[3] on page 1, ids[2], ids[1] on page 2, ids[0] on
            // page 3, and nothing on page 4.
            int[][] pages = Enumerable.Range(1, 4)
                .Select(page => _helpDesk.GetTaskBrowseViews(_session, new ArrayList { "Summary=" + tag }, new ArrayList { "Id DESC" }, 2, page)
                    .Cast<TaskBrowseView>().Select(view => view.Id).ToArray())
                .ToArray();

            Assert.Equal(new[] { ids[4], ids[3] }, pages[0]);
            Assert.Equal(new[] { ids[2], ids[1] }, pages[1]);
            Assert.Equal(new[] { ids[0] }, pages[2]);
            Assert.Empty(pages[3]);
        }
    }
}
