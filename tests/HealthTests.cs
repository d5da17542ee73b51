/*
 * Saves an open incident, moves it through named statuses, and links a health item to it. The test
 * then calls the handler with the item's old status and reads the stored status back. The rows
 * cover closing, canceling and reopening against each old item status, with and without the item
 * possibly being in the system log.
 */
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Health items follow their work order's status, reached the way the health service reaches
    /// the help desk: through HealthItemStatusChangedHandler with its own session.
    /// </summary>
    public class HealthTests
    {
        private readonly SecurityCredentials _credentials = new SecurityCredentials("health",
            HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk;
        private readonly DBSession _session;

        public HealthTests()
        {
            _helpDesk = HelpDeskFactory.GetInstance(_credentials);
            _session = DBSession.OpenNew(_credentials).Connect();
        }

        /// <summary>
        /// Open and Closed come from the help desk. Any other name must match exactly one child of
        /// the closed status, so Canceled is looked up there.
        /// </summary>
        private WorkOrderStatus Status(string name)
        {
            WorkOrderStatus closed = _helpDesk.GetClosedWorkOrderStatus(_session);
            return name == "Open" ? _helpDesk.GetOpenWorkOrderStatus(_session)
                : name == "Closed" ? closed
                : WorkOrderStatusDAO.Instance().FindAll(_session, status => status.Parent == closed && status.Name == name).Single();
        }

        /// <summary>
        /// Moves a new open incident through the statuses, then hands its health item, with the
        /// old status, to the handler and returns the item's stored status.
        /// </summary>
        private HealthStatusType Handle(string moves, HealthStatusType oldStatus, bool inSystemLog)
        {
            Incident incident = new Incident { Summary = "Disk full", Status = Status("Open") };
            WorkOrderDAO.Instance().Persist(_session, incident);
            foreach (string move in moves.Split(','))
            {
                // Each move calls ChangeWorkOrderStatus with no technician, so the work order ends
                // on the last status named. For example, 'Canceled,Open' ends open.
                _helpDesk.ChangeWorkOrderStatus(_session, incident, (TechnicianInfo)null, Status(move), null, null);
            }
            HealthItem item = new HealthItem { Name = "Disk C:", Status = oldStatus, WorkOrderId = incident.Id, IsPotentiallyInSystemLog = inSystemLog };
            // The item is saved only after the moves, so the handler sees the work order's final
            // status.
            DataStore.Persist(item);

            new HealthItemStatusChangedHandler().HandleHealthItemStatusChanged(DBSession.OpenNew(_credentials).Connect(), item, oldStatus);
            // Reads the item back from the store, so the result is what the handler saved, not the
            // in-memory object.
            return DataStore.Find<HealthItem>(item.Id).Status;
        }

        [Fact]
        public void ClosingTheWorkOrderMakesTheOpenHealthItemClosurePending()
        {
            Assert.Equal(HealthStatusType.ClosurePending, Handle("Closed", HealthStatusType.Open, true));
        }

        /// <summary>
        /// Canceling with an open item closes it outright, unless it may be in the system log; then
        /// it waits as ClosurePending. A pending item stays pending on Closed when not in the log,
        /// and closes on Canceled when it is. A closed item stays closed, and an open work order
        /// leaves an open item open.
        /// </summary>
        [Theory]
        [InlineData("Canceled", HealthStatusType.Open, false, HealthStatusType.Closed)]
        [InlineData("Canceled", HealthStatusType.Open, true, HealthStatusType.ClosurePending)]
        [InlineData("Closed", HealthStatusType.ClosurePending, false, HealthStatusType.ClosurePending)]
        [InlineData("Canceled", HealthStatusType.ClosurePending, true, HealthStatusType.Closed)]
        [InlineData("Closed", HealthStatusType.Closed, true, HealthStatusType.Closed)]
        [InlineData("Open", HealthStatusType.Open, false, HealthStatusType.Open)]
        public void ClosedOrCanceledWorkOrderClosesOrHoldsTheHealthItem(string moves, HealthStatusType oldStatus, bool inSystemLog, HealthStatusType expected)
        {
            Assert.Equal(expected, Handle(moves, oldStatus, inSystemLog));
        }

        /// <summary>
        /// Canceling then reopening the work order brings the item back to Open from either closed
        /// state.
        /// </summary>
        [Theory]
        [InlineData(HealthStatusType.Closed)]
        [InlineData(HealthStatusType.ClosurePending)]
        public void ReopenedWorkOrderReopensTheHealthItem(HealthStatusType oldStatus)
        {
            Assert.Equal(HealthStatusType.Open, Handle("Canceled,Open", oldStatus, true));
        }
    }
}
