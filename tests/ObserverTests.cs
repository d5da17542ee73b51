/*
 * Checks that a mocked AbstractHelpDeskObserver set as the HelpDesk's Observer is called before
 * and after persisting, fetching and verifying work orders. The first test records each hook call
 * in a list together with what it saw of the incident's Id, which shows the Pre persist hook runs
 * before an id is assigned and the Post hook after, and that the get hooks receive the caller's id
 * and lock flag. The second test has the hooks set an out value and checks the HelpDesk's own out
 * result is what the caller gets.
 */
using System.Collections.Generic;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Moq;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// The observer set on a HelpDesk sees a Pre hook before and a Post hook after each call.
    /// </summary>
    public class ObserverTests
    {
        /// <summary>
        /// Credentials with add, view and modify rights, enough for persisting and fetching a work
        /// order.
        /// </summary>
        private static readonly SecurityCredentials Technician = new SecurityCredentials("observed.tech",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder,
            HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Technician);
        private readonly DBSession _session = DBSession.OpenNew(Technician).Connect();

        [Fact]
        public void SaveAndGetCallPreBeforeAndPostAfterWithTheCallersArguments()
        {
            List<string> calls = new List<string>();
            Mock<AbstractHelpDeskObserver> observer = new Mock<AbstractHelpDeskObserver>();
            Incident incident = new Incident { Summary = "Observed" };
            // This setup matches only calls with this session and this incident; the callback
            // reads incident.Id at call time, so a zero Id means the hook ran before the save
            // assigned one.
            observer.Setup(o => o.PrePersistWorkOrder(_session, incident))
                .Callback(() => calls.Add("PrePersistWorkOrder saved=" + (incident.Id != 0)));
            observer.Setup(o => o.PostPersistWorkOrder(_session, incident))
                .Callback(() => calls.Add("PostPersistWorkOrder saved=" + (incident.Id != 0)));
            // The id is matched with It.IsAny because it is unknown until the save; the lock flag
            // must be true, and the callback compares the received id with the saved Id.
            observer.Setup(o => o.PreGetWorkOrder(_session, It.IsAny<int>(), true))
                .Callback((DBSession s, int id, bool l) => calls.Add("PreGetWorkOrder " + (id == incident.Id)));
            observer.Setup(o => o.PostGetWorkOrder(_session, It.IsAny<int>(), true))
                .Callback((DBSession s, int id, bool l) => calls.Add("PostGetWorkOrder " + (id == incident.Id)));
            // Hooks are only reached once the mock is set as the observer.
            _helpDesk.Observer = observer.Object;

            _helpDesk.PersistWorkOrder(_session, incident);
            WorkOrder locked = _helpDesk.GetWorkOrder(_session, incident.Id, true);

            Assert.Equal("Observed", locked.Summary);
            // Assert.Equal on the sequence checks both order and count, so a missing, extra or
            // reordered hook call fails.
            Assert.Equal(new[]
            {
                "PrePersistWorkOrder saved=False", "PostPersistWorkOrder saved=True",
                "PreGetWorkOrder True", "PostGetWorkOrder True"
            }, calls);
        }

        [Fact]
        public void AHookCannotReplaceAnOutResult()
        {
            // Deliberately unlike the expected NotFound, so a hook's out value leaking into the
            // caller's result would show.
            OpenWorkOrderFailureReason hookReason = OpenWorkOrderFailureReason.InsufficientRights;
            Mock<AbstractHelpDeskObserver> observer = new Mock<AbstractHelpDeskObserver>();
            // Moq assigns hookReason to the out argument whenever the hook is called with id -1.
            observer.Setup(o => o.PreVerifyOpenWorkOrderAction(_session, -1, out hookReason));
            observer.Setup(o => o.PostVerifyOpenWorkOrderAction(_session, -1, out hookReason));
            _helpDesk.Observer = observer.Object;
            OpenWorkOrderFailureReason reason;

            // -1 is an id that finds no work order, so verification is expected to fail with
            // NotFound.
            Assert.False(_helpDesk.VerifyOpenWorkOrderAction(_session, -1, out reason));

            Assert.Equal(OpenWorkOrderFailureReason.NotFound, reason);
            // Proves the Post hook did run with its out value, yet the caller still saw NotFound.
            observer.Verify(o => o.PostVerifyOpenWorkOrderAction(_session, -1, out hookReason), Times.Once());
        }
    }
}
