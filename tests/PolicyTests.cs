/*
 * Exercises lifecycle policy matching, duplicate policy checks, billing and the modify-permission
 * check through a HelpDesk from the factory. Each test instance draws a unique type name, and
 * NewPolicy saves a lifecycle policy for that type with an optional priority and an agreement of
 * the given response hours. The tests run the HelpDesk's change handlers on in-memory work orders
 * and check the chosen policy, SLA name and due date, the duplicate lookups and the invoice line
 * they produce.
 */
using System;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Event policies, duplicate policies and billing through the HelpDesk from the factory. Each
    /// test's policies match on a type name of its own, so other tests' policies never fit.
    /// </summary>
    public class PolicyTests
    {
        private readonly SecurityCredentials _credentials = new SecurityCredentials("policies",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskSecurableOperations.ModifyWorkOrder);
        private readonly HelpDesk _helpDesk;
        private readonly DBSession _session;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own type name.
        /// </summary>
        private readonly string _type = "Type-" + Guid.NewGuid().ToString("N");

        public PolicyTests()
        {
            _helpDesk = HelpDeskFactory.GetInstance(_credentials);
            _session = DBSession.OpenNew(_credentials).Connect();
        }

        private WorkOrderLifecyclePolicy NewPolicy(string name, string priority, int hours)
        {
            // The agreement is only attached to the policy; the test never saves it separately.
            ServiceLevelAgreement agreement = new ServiceLevelAgreement { Name = name + " SLA", ResponseHours = hours };
            // A null priority leaves the priority criterion unset, which the first test shows
            // still matches a work order with no priority.
            WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy { Name = name, Type = _type, Priority = priority, ServiceLevelAgreement = agreement };
            _helpDesk.PersistWorkOrderLifecyclePolicy(_session, policy);
            return policy;
        }

        [Fact]
        public void FieldChangeAppliesTheBestMatchingPolicyAndItsDueDate()
        {
            NewPolicy(_type + " any priority", null, 4);
            // Two policies for the same type: a 4-hour one for any priority and a 1-hour one for
            // Urgent.
            NewPolicy(_type + " urgent", "Urgent", 1);
            DateTime created = new DateTime(2024, 3, 4, 9, 0, 0);
            // The upper-cased type name only matches if type matching ignores case; CreatedDate is
            // the base of the due date.
            WorkOrder workOrder = new Incident { CreatedDate = created, Type = new WorkOrderType { Name = _type.ToUpperInvariant() } };

            _helpDesk.HandleTypeChanged(_session, workOrder);
            // With no priority only the any-priority policy fits, and its name is reported as
            // "policy / SLA".
            Assert.Equal(_type + " any priority / " + _type + " any priority SLA", _helpDesk.GetEventPolicyAndSlaName(_session, workOrder));
            // Due date is creation plus the SLA's response hours: 09:00 plus 4 hours gives 13:00.
            Assert.Equal(created.AddHours(4), workOrder.PolicyDueDate);

            // Lower-case "urgent" still fits the "Urgent" policy; with both policies fitting, the
            // priority-specific one is expected to win, giving 09:00 plus 1 hour, 10:00.
            workOrder.Priority = new PriorityInfo { Name = "urgent" };
            _helpDesk.HandlePriorityChanged(_session, (IWorkOrderPolicyFields)workOrder);
            Assert.Equal(_type + " urgent", workOrder.WorkOrderLifecyclePolicyName);
            Assert.Equal(created.AddHours(1), workOrder.PolicyDueDate);

            workOrder.Type = new WorkOrderType { Name = "Other" };
            // A type no policy names clears the policy name, SLA name and due date together.
            _helpDesk.HandlePolicyMatchingCriteriaChanged(_session, workOrder);
            Assert.Null(workOrder.WorkOrderLifecyclePolicyName);
            Assert.Null(workOrder.SLAName);
            Assert.Null(workOrder.PolicyDueDate);
        }

        [Fact]
        public void DuplicatePolicyNameAndCriteriaAreFoundAndRefused()
        {
            WorkOrderLifecyclePolicy first = NewPolicy(_type, "High", 2);
            // Never saved; it differs from the first policy only in the case of its name, type and
            // priority.
            WorkOrderLifecyclePolicy copy = new WorkOrderLifecyclePolicy { Name = _type.ToUpperInvariant(), Type = _type.ToLowerInvariant(), Priority = "HIGH" };

            RulesPolicy duplicate;
            // Criteria compare without case, and the out argument is expected to be the very same
            // saved policy object.
            Assert.True(_helpDesk.IsDuplicatePolicyCriteria(_session, copy, out duplicate));
            Assert.Same(first, duplicate);
            Assert.True(_helpDesk.IsDuplicatePolicyName(_session, copy));
            // A saved policy is not counted as a duplicate of its own name.
            Assert.False(_helpDesk.IsDuplicatePolicyName(_session, first));
            // Searching the first policy's context by the upper-cased name finds only the first
            // policy.
            Assert.Same(first, Assert.Single(_helpDesk.FindRulesPolicies(_session, first.Context, copy.Name)));
            // Saving a policy whose criteria match an existing one is refused with this exception.
            Assert.Throws<WorkOrderPolicyDuplicateMatchingCriteriaException>(() => _helpDesk.PersistWorkOrderLifecyclePolicy(_session, copy));

            SkillRoutingPolicy routing = new SkillRoutingPolicy { Name = _type, Type = _type, Priority = "High" };
            // A skill routing policy with the same name and criteria is not reported as a
            // duplicate, so both checks stay within one policy class.
            Assert.False(_helpDesk.IsDuplicatePolicyCriteria(_session, routing, out duplicate));
            Assert.False(_helpDesk.IsDuplicatePolicyName(_session, routing));
        }

        /// <summary>
        /// With 4 hours, a rate of 30 charges 120; with no technician rate the charge is 160, that
        /// is 40 an hour.
        /// </summary>
        [Theory]
        [InlineData(30.0, 120.0)]
        [InlineData(null, 160.0)]
        public void BillingCountsEveryHoursEntryAtTheTechniciansOrDefaultRate(double? rate, double charge)
        {
            Technician technician = new Technician { Name = "Biller " + _type, Rate = rate };
            TechnicianDAO.Instance().Persist(_session, technician);
            WorkOrder workOrder = new Incident();
            workOrder.EstimatedHours.Add(1.5);
            // Estimated 1.5 plus actual 2.0 and 0.5 makes the 4.0 hours expected on the invoice
            // line, so estimated entries are billed too.
            workOrder.ActualHours.AddRange(new[] { 2.0, 0.5 });
            workOrder.AssignedTechnician = new TechnicianInfo(technician);

            // Changing the assigned technician is expected to recalculate billing at that
            // technician's rate and to set AssignedDate.
            _helpDesk.HandleAssignedTechnicianChanged(_session, workOrder);

            Assert.Equal(4.0, workOrder.Invoice.LineItems[0].Hours);
            Assert.Equal(charge, workOrder.Invoice.LineItems[0].Charge);
            Assert.NotNull(workOrder.AssignedDate);
        }

        [Fact]
        public void ChangingASavedWorkOrderNeedsModifyPermission()
        {
            WorkOrder workOrder = new Incident();
            // Saved through the DAO directly, bypassing HelpDesk permission checks, so the work
            // order gets an id.
            WorkOrderDAO.Instance().Persist(_session, workOrder);
            // Credentials that may add work orders but not modify them.
            SecurityCredentials addOnly = new SecurityCredentials("adder", HelpDeskSecurableOperations.AddWorkOrder);
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(addOnly);

            // ThrowsAny accepts HelpDeskException or any subclass.
            HelpDeskException exception = Assert.ThrowsAny<HelpDeskException>(() => helpDesk.CalculateBilling(DBSession.OpenNew(addOnly).Connect(), workOrder));

            // Assert.Same requires the very error code instance, not just an equal one.
            Assert.Same(HelpDeskErrorCode.WorkOrderModifyPermissionError, exception.ErrorCode);
            // No assertion: the call passes if it does not throw, showing an unsaved work order
            // needs no modify right.
            helpDesk.CalculateBilling(DBSession.OpenNew(addOnly).Connect(), new Incident());
        }
    }
}
