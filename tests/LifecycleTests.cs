/*
 * Checks lifecycle policies, overdue notices and skill routing. Each instance draws a GUID type
 * name and uses it as policy name, policy type and, in the overdue test, the work order summary,
 * so policies and messages from other tests do not match. The overdue test switches the shared
 * notification setting and puts Immediate back in a finally block. The routing tests check when a
 * matched technician is assigned and when an existing assignment is kept.
 */
using System;
using System.IO;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Lifecycle policies, the overdue notification and skill routing through the HelpDesk from
    /// the factory. Each test's policies match on a type name of its own.
    /// </summary>
    public class LifecycleTests
    {
        private readonly SecurityCredentials _credentials = new SecurityCredentials("lifecycle",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk;
        private readonly DBSession _session;
        private readonly string _type = "Type-" + Guid.NewGuid().ToString("N");

        public LifecycleTests()
        {
            _helpDesk = HelpDeskFactory.GetInstance(_credentials);
            _session = DBSession.OpenNew(_credentials).Connect();
        }

        private Technician NewTechnician()
        {
            // The name includes this test's type, so a policy can name this technician. The
            // address gives the overdue notice a recipient.
            Technician technician = new Technician { Name = "Tech " + _type, Email = new EmailAddress { Address = "tech@example.com" } };
            TechnicianDAO.Instance().Persist(_session, technician);
            return technician;
        }

        /// <summary>
        /// The messages in the folder about this test's work order (its summary is the test's type).
        /// </summary>
        private int CountMessages(string folder)
        {
            // A folder never created counts as zero. Only files whose subject ends with this
            // test's type are counted, since other tests write to the same folders.
            return !Directory.Exists(folder) ? 0 : Directory.GetFiles(folder, "*.txt").Count(path => Email.ReadMessageFile(path).Subject.EndsWith(_type));
        }

        [Fact]
        public void LifecyclePoliciesAreSavedReadAndDeleted()
        {
            WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy { Name = _type, Type = _type };
            _helpDesk.PersistWorkOrderLifecyclePolicy(_session, policy);
            WorkOrder workOrder = new Incident { WorkOrderLifecyclePolicyName = _type };
            WorkOrderDAO.Instance().Persist(_session, workOrder);

            Assert.Same(policy, _helpDesk.GetWorkOrderLifecyclePolicy(_session, policy.Id));
            Assert.Contains(policy, _helpDesk.GetAllWorkOrderLifecyclePolicies(_session));
            _helpDesk.DeleteWorkOrderLifecyclePolicy(_session, policy);

            Assert.Null(_helpDesk.GetWorkOrderLifecyclePolicy(_session, policy.Id));
            // Deleting the policy clears its name from work orders that used it.
            Assert.Null(WorkOrderDAO.Instance().Find(_session, workOrder.Id).WorkOrderLifecyclePolicyName);
        }

        [Theory]
        [InlineData(NotificationType.Immediate)]
        [InlineData(NotificationType.Queued)]
        public void OverdueWorkOrderIsNotifiedOnceUnderSingleFrequency(NotificationType notificationType)
        {
            WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy { Name = _type, Type = _type };
            _helpDesk.PersistWorkOrderLifecyclePolicy(_session, policy);
            // Due an hour ago, so the policy finds the work order overdue.
            WorkOrder workOrder = new Incident { Summary = _type, WorkOrderLifecyclePolicyName = _type, PolicyDueDate = DateTime.Now.AddHours(-1) };
            workOrder.AssignedTechnician = new TechnicianInfo(NewTechnician());
            WorkOrderDAO.Instance().Persist(_session, workOrder);

            // The setting is shared, so it is reset to Immediate in finally even if executing the
            // policy throws.
            using (ConfigurationFactory.GetInstance())
            {
                WorkOrderLifecycleConfiguration configuration = HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration;
                configuration.MessageNotificationType = notificationType;
                configuration.SaveChanges();
                try
                {
                    _helpDesk.ExecuteWorkOrderLifecyclePolicy(_session, workOrder);
                    // A second run under single frequency must not send again. The counts below
                    // expect one message, and the state records the last overdue notification.
                    _helpDesk.ExecuteWorkOrderLifecyclePolicy(_session, workOrder);
                }
                finally
                {
                    configuration.MessageNotificationType = NotificationType.Immediate;
                    configuration.SaveChanges();
                }
            }

            // Queued mode leaves the message in the queue folder and nothing in the outbox;
            // immediate mode does the reverse.
            bool isQueued = notificationType == NotificationType.Queued;
            Assert.Equal(isQueued ? 1 : 0, CountMessages(Email.QueueFolder));
            Assert.Equal(isQueued ? 0 : 1, CountMessages(Email.OutboxFolder));
            Assert.NotNull(_helpDesk.GetWorkOrderLifecycleState(_session, workOrder.Id).LastOverdueNotificationDate);
        }

        [Fact]
        public void SkillRoutingAssignsTheMatchedTechnician()
        {
            Technician technician = NewTechnician();
            SkillRoutingPolicy policy = new SkillRoutingPolicy { Name = _type, Type = _type, Technician = technician.Name };
            _helpDesk.PersistSkillRoutingPolicy(_session, policy);
            // Not persisted: routing matches the type name and sets the technician on the object
            // in memory.
            WorkOrder workOrder = new Incident { Type = new WorkOrderType { Name = _type } };

            _helpDesk.ExecuteSkillRoutingPolicy(_session, workOrder);

            Assert.Equal(technician.Id, workOrder.AssignedTechnician.Id);
            Assert.Same(policy, _helpDesk.GetSkillRoutingPolicy(_session, policy.Id));
            _helpDesk.DeleteSkillRoutingPolicy(_session, policy);
            Assert.Null(_helpDesk.GetSkillRoutingPolicy(_session, policy.Id));
        }

        /// <summary>
        /// Routing applies when no technician is assigned, or on a new work order whose technician
        /// is the one routing chose last time. It does not apply over a manual choice, on an
        /// existing work order already routed, or when the policy's technician is already assigned.
        /// </summary>
        [Theory]
        [InlineData(null, false, false, null, true)]
        [InlineData("Manual", true, false, null, false)]
        [InlineData("Routed before", true, true, "Routed before", true)]
        [InlineData("Routed before", false, true, "Routed before", false)]
        [InlineData("Router", false, false, null, false)]
        public void SkillRoutingAppliesOnlyWhereNoOneChoseTheTechnician(string assigned, bool isNew, bool hasExecuted, string lastRouted, bool expected)
        {
            _helpDesk.PersistSkillRoutingPolicy(_session, new SkillRoutingPolicy { Name = _type, Type = _type, Category = "Printers", Technician = "Router" });
            string technician;

            // The category 'printers' matches the policy's 'Printers', so matching ignores case.
            // The out parameter names the policy's technician in every row, whether or not routing
            // applies.
            bool apply = _helpDesk.ShouldApplySkillRoutingPolicy(_session, null, null, null, _type, null, "printers", null, isNew, hasExecuted, lastRouted, assigned, out technician);

            Assert.Equal(expected, apply);
            Assert.Equal("Router", technician);
            // A category that no policy names yields false and a null technician.
            Assert.False(_helpDesk.TryGetSkillRoutingTechnician(_session, null, null, null, _type, null, "Scanners", null, out technician));
            Assert.Null(technician);
        }
    }
}
