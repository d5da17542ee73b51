using System;
using System.Linq;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DAO.Rules;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Lifecycle policies and states, the overdue notification, and skill routing.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Lifecycle policies

        public WorkOrderLifecyclePolicy GetWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            return RulesPolicyDAO.Instance().Find(session, ToId(id)) as WorkOrderLifecyclePolicy;
        }

        public WorkOrderLifecyclePolicyCollection GetAllWorkOrderLifecyclePolicies(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderLifecyclePolicyCollection, WorkOrderLifecyclePolicy>(RulesPolicyDAO.Instance().FindAll(session).OfType<WorkOrderLifecyclePolicy>());
        }

        /// <summary>
        /// Saves the policy; WorkOrderPolicyDuplicateMatchingCriteriaException when another
        /// lifecycle policy has the same matching criteria.
        /// </summary>
        public void PersistWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            this.PersistRulesPolicy(credentials, dbSession, workOrderLifecyclePolicy);
        }

        /// <summary>
        /// Deletes the policy; the work orders that name it keep no policy name.
        /// </summary>
        public void DeleteWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            RulesPolicyDAO.Instance().Delete(dbSession, workOrderLifecyclePolicy);
            foreach (WorkOrder workOrder in WorkOrderDAO.Instance().FindAll(dbSession, row => IsSameName(row.WorkOrderLifecyclePolicyName, workOrderLifecyclePolicy.Name)))
            {
                workOrder.WorkOrderLifecyclePolicyName = null;
                WorkOrderDAO.Instance().Persist(dbSession, workOrder);
            }
        }

        /// <summary>
        /// Saves the state; a work order's state is kept under the work order's id.
        /// </summary>
        public void PersistWorkOrderLifecycleState(SecurityCredentials credentials, DBSession session, WorkOrderLifecycleState o)
        {
            WorkOrderLifecycleStateDAO.Instance().Persist(session, o);
        }

        /// <summary>
        /// The lifecycle state of the work order with the id, or null when it has none yet.
        /// </summary>
        public WorkOrderLifecycleState GetWorkOrderLifecycleState(SecurityCredentials credentials, DBSession session, object id)
        {
            return WorkOrderLifecycleStateDAO.Instance().Find(session, ToId(id));
        }

        /// <summary>
        /// Sends the WorkOrderOverdue notification of an open work order past its policy due date
        /// to its assigned technician, when WorkOrderLifecycleConfiguration enables notifications:
        /// once under the Single (or Default) frequency, at most once a day under Daily; queued
        /// when the notification type is Queued, sent at once otherwise.
        /// </summary>
        public void ExecuteWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            WorkOrderLifecycleConfiguration configuration = HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration;
            WorkOrderLifecyclePolicy policy = RulesPolicyDAO.Instance().FindAll(dbSession).OfType<WorkOrderLifecyclePolicy>()
                .FirstOrDefault(row => IsSameName(row.Name, workOrder.WorkOrderLifecyclePolicyName));
            bool isOverdue = workOrder.CompletedStatusDate == null && workOrder.PolicyDueDate < DateTime.Now;
            if (policy == null || !isOverdue || !configuration.EnableNotifications)
            {
                return;
            }

            WorkOrderLifecycleState state = this.GetWorkOrderLifecycleState(credentials, dbSession, workOrder.Id) ?? new WorkOrderLifecycleState { Id = workOrder.Id };
            bool isDaily = configuration.GetNotificationFrequency(WorkOrderNotificationEventType.WorkOrderOverdue) == WorkOrderNotificationFrequency.Daily;
            if (state.LastOverdueNotificationDate.HasValue && !(isDaily && state.LastOverdueNotificationDate.Value.AddDays(1) <= DateTime.Now))
            {
                return;
            }

            WorkOrderOverdueNotifier notifier = new WorkOrderOverdueNotifier(dbSession, Email.DefaultFromAddress,
                configuration.MessageNotificationType == NotificationType.Queued, new Context(), policy, workOrder);
            notifier.Notify();
            if (notifier.IsNotified)
            {
                state.LastOverdueNotificationDate = DateTime.Now;
                this.PersistWorkOrderLifecycleState(credentials, dbSession, state);
            }
        }

        #endregion Lifecycle policies

        #region Skill routing

        public SkillRoutingPolicy GetSkillRoutingPolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            return RulesPolicyDAO.Instance().Find(session, ToId(id)) as SkillRoutingPolicy;
        }

        /// <summary>
        /// Saves the policy; WorkOrderPolicyDuplicateMatchingCriteriaException when another skill
        /// routing policy has the same matching criteria.
        /// </summary>
        public void PersistSkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            this.PersistRulesPolicy(credentials, dbSession, skillRoutingPolicy);
        }

        /// <summary>
        /// Deletes the policy; work orders keep the technicians it routed them to.
        /// </summary>
        public void DeleteSkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            RulesPolicyDAO.Instance().Delete(dbSession, skillRoutingPolicy);
        }

        /// <summary>
        /// The technician of the skill routing policy that the fields fit with the most criteria
        /// (the oldest among equals).
        /// </summary>
        public bool TryGetSkillRoutingTechnician(SecurityCredentials credentials, DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, out string skillRoutingTechnician)
        {
            SkillRoutingPolicy policy = FindMatchingPolicy<SkillRoutingPolicy>(dbSession,
                new string[] { requestor, department, null, location, null, type, subType, category, priority });
            skillRoutingTechnician = policy == null ? null : policy.Technician;
            return !string.IsNullOrEmpty(skillRoutingTechnician);
        }

        /// <summary>
        /// True when a policy routes the fields to a technician other than the assigned one, and
        /// the work order is free to take it: no technician is assigned, or the assigned one is
        /// the one skill routing chose for this new, unsaved work order.
        /// </summary>
        public bool ShouldApplySkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, bool isWorkOrderNewAndUnsaved, bool hasSkillRoutingExecuted, string lastSkillRoutingTechnician, string assignedTechnician, out string newSkillRoutingTechnician)
        {
            bool isRouted = this.TryGetSkillRoutingTechnician(credentials, dbSession, requestor, department, location, type, subType, category, priority, out newSkillRoutingTechnician);
            bool isFree = string.IsNullOrEmpty(assignedTechnician)
                || (isWorkOrderNewAndUnsaved && hasSkillRoutingExecuted && IsSameName(assignedTechnician, lastSkillRoutingTechnician));
            return isRouted && isFree && !IsSameName(newSkillRoutingTechnician, assignedTechnician);
        }

        /// <summary>
        /// Assigns the work order to the technician its skill routing policy names, dated and
        /// billed at that technician's rate; leaves it as it is when no policy matches.
        /// </summary>
        public void ExecuteSkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            DemandChange(credentials, workOrder);
            string[] values = GetCriteria(workOrder);
            string technicianName;
            if (!this.TryGetSkillRoutingTechnician(credentials, dbSession, values[0], values[1], values[3], values[5], values[6], values[7], values[8], out technicianName))
            {
                return;
            }
            using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(credentials))
            {
                workOrder.AssignedTechnician = new TechnicianInfo(administration.GetTechnicianByName(dbSession, technicianName));
            }
            this.HandleAssignedTechnicianChanged(credentials, dbSession, workOrder);
        }

        #endregion Skill routing

        /// <summary>
        /// Saves a lifecycle or skill routing policy unless another of its context has the same
        /// matching criteria.
        /// </summary>
        private void PersistRulesPolicy(SecurityCredentials credentials, DBSession dbSession, RulesPolicy policy)
        {
            RulesPolicy duplicatePolicy;
            if (this.IsDuplicatePolicyCriteria(credentials, dbSession, policy, out duplicatePolicy))
            {
                throw new WorkOrderPolicyDuplicateMatchingCriteriaException(HelpDeskErrorCode.DuplicateWorkOrderPolicyMatchingCriteria);
            }
            RulesPolicyDAO.Instance().Persist(dbSession, policy);
        }
    }
}
