using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DAO.Rules;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Policies and billing: the event (lifecycle) policies a work order's policy fields match,
    /// which give it its service level agreement and policy due date, and its billing.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Billing

        /// <summary>
        /// Bills all of the work order's estimated and actual hours at its technician's rate, on
        /// the first invoice line item.
        /// </summary>
        public void CalculateBilling(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            DemandChange(credentials, workOrderPolicyFields);
            double hours = workOrderPolicyFields.EstimatedHours.Sum() + workOrderPolicyFields.ActualHours.Sum();
            double? rate = this.GetTechnicianRate(credentials, session, workOrderPolicyFields.AssignedTechnician);
            InvoiceLineItem lineItem = workOrderPolicyFields.Invoice.LineItems[0];
            lineItem.Hours = hours;
            lineItem.Charge = hours * rate.GetValueOrDefault();
        }

        public void CalculateBilling(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder)
        {
            this.CalculateBilling(credentials, session, (IWorkOrderPolicyFields)lockedWorkOrder);
        }

        /// <summary>
        /// The technician's rate, else the defaultTechnicianRate setting; null when neither is set.
        /// </summary>
        public double? GetTechnicianRate(SecurityCredentials credentials, DBSession session, TechnicianInfo technicianInfo)
        {
            Technician technician = technicianInfo == null ? null : TechnicianDAO.Instance().Find(session, technicianInfo.Id);
            if (technician != null && technician.Rate.HasValue)
            {
                return technician.Rate;
            }
            string defaultRate = HelpDesk.ConfigurationManager.GetSetting("defaultTechnicianRate");
            return string.IsNullOrEmpty(defaultRate) ? (double?)null : double.Parse(defaultRate, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dates the assignment and bills the work order at the new technician's rate.
        /// </summary>
        public void HandleAssignedTechnicianChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            DemandChange(credentials, workOrder);
            workOrder.AssignedDate = workOrder.AssignedTechnician == null ? (DateTime?)null : DateTime.Now;
            this.CalculateBilling(credentials, session, workOrder);
        }

        public void HandleHoursChange(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            this.CalculateBilling(credentials, session, workOrder);
        }

        public void HandleAssignmentBillingChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            this.CalculateBilling(credentials, session, workOrder);
        }

        #endregion Billing

        #region Policy fields changed

        public void HandleWorkOrderRequestorChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, session, workOrder);
        }

        public void HandleWorkOrderRequestorChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, session, workOrderPolicyFields);
        }

        public void HandleWorkOrderAssetChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, session, workOrder);
        }

        public void HandleWorkOrderAssetChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, session, workOrderPolicyFields);
        }

        public void HandleWorkOrderDepartmentChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            this.HandleWorkOrderDepartmentChanged(credentials, session, (IWorkOrderPolicyFields)workOrder, department, departmentInfos, departmentNumberInfos);
        }

        /// <summary>
        /// Sets the department; a department number the requestor's numbers do not hold gives way
        /// to the only one they hold, or to none.
        /// </summary>
        public void HandleWorkOrderDepartmentChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            DemandChange(credentials, workOrderPolicyFields);
            InvoiceLineItem lineItem = workOrderPolicyFields.Invoice.LineItems[0];
            lineItem.Department = department;
            lineItem.DepartmentNumber = KeepOrOnly(lineItem.DepartmentNumber, departmentNumberInfos);
            this.ApplyLifecyclePolicy(credentials, session, workOrderPolicyFields);
        }

        public void HandleWorkOrderDepartmentNumberChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            this.HandleWorkOrderDepartmentNumberChanged(credentials, session, (IWorkOrderPolicyFields)workOrder, departmentNumberInfo, departmentInfos, departmentNumberInfos);
        }

        /// <summary>
        /// Sets the department number; a department that the company's and building's departments
        /// do not hold gives way to the only one they hold, or to none.
        /// </summary>
        public void HandleWorkOrderDepartmentNumberChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            DemandChange(credentials, workOrderPolicyFields);
            InvoiceLineItem lineItem = workOrderPolicyFields.Invoice.LineItems[0];
            lineItem.DepartmentNumber = departmentNumberInfo;
            lineItem.Department = KeepOrOnly(lineItem.Department, departmentInfos);
            this.ApplyLifecyclePolicy(credentials, session, workOrderPolicyFields);
        }

        public void HandlePriorityChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandlePriorityChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        public void HandleLocationChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandleLocationChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        public void HandleTypeChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandleTypeChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        public void HandleSubTypeChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandleSubTypeChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        public void HandleCategoryChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandleCategoryChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        public void HandleExpectedCompletionDateChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandleExpectedCompletionDateChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        public void HandlePolicyMatchingCriteriaChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrder);
        }

        public void HandlePolicyMatchingCriteriaChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            this.ApplyLifecyclePolicy(credentials, dbSession, workOrderPolicyFields);
        }

        /// <summary>
        /// The work order's event policy and service level agreement, "policy / agreement", each
        /// left out when the work order has none.
        /// </summary>
        public string GetEventPolicyAndSlaName(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, workOrder.Id);
            return string.Join(" / ", new string[] { workOrder.WorkOrderLifecyclePolicyName, workOrder.SLAName }.Where(name => !string.IsNullOrEmpty(name)));
        }

        #endregion Policy fields changed

        #region RulesPolicy Methods

        public RulesPolicyCollection FindRulesPolicies(SecurityCredentials credentials, DBSession session, string context, string name)
        {
            return Collect<RulesPolicyCollection, RulesPolicy>(RulesPolicyDAO.Instance().FindAll(session, policy => policy.Context == context && IsSameName(policy.Name, name)));
        }

        /// <summary>
        /// True when another policy of the context has the policy's name, ignoring case.
        /// </summary>
        public bool IsDuplicatePolicyName(SecurityCredentials credentials, DBSession dbSession, RulesPolicy policy)
        {
            return this.FindRulesPolicies(credentials, dbSession, policy.Context, policy.Name).Any(other => other.Id != policy.Id);
        }

        /// <summary>
        /// True, with the other policy, when another policy of the context has the same matching
        /// criteria.
        /// </summary>
        public bool IsDuplicatePolicyCriteria(SecurityCredentials credentials, DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy)
        {
            string[] criteria = GetCriteria(policy);
            duplicatePolicy = RulesPolicyDAO.Instance().FindAll(dbSession, other => other.Id != policy.Id && other.Context == policy.Context
                && IsMatch(criteria, GetCriteria(other)) && IsMatch(GetCriteria(other), criteria)).FirstOrDefault();
            return duplicatePolicy != null;
        }

        #endregion RulesPolicy Methods

        #region Policy helpers

        /// <summary>
        /// Raises WorkOrderModifyPermissionError unless the caller may add (a new work order) or
        /// modify (a saved one) the work order.
        /// </summary>
        private static void DemandChange(SecurityCredentials credentials, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            Demand(credentials, workOrderPolicyFields.IsNew ? HelpDeskSecurableOperations.AddWorkOrder : HelpDeskSecurableOperations.ModifyWorkOrder,
                HelpDeskErrorCode.WorkOrderModifyPermissionError, workOrderPolicyFields.Id);
        }

        /// <summary>
        /// Gives the work order the lifecycle policy its fields match (none when none matches),
        /// that policy's service level agreement and the due date its response time sets from the
        /// work order's creation.
        /// </summary>
        private void ApplyLifecyclePolicy(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            DemandChange(credentials, workOrderPolicyFields);
            WorkOrderLifecyclePolicy policy = FindMatchingPolicy<WorkOrderLifecyclePolicy>(session, GetCriteria(workOrderPolicyFields));
            ServiceLevelAgreement agreement = policy == null ? null : policy.ServiceLevelAgreement;
            workOrderPolicyFields.WorkOrderLifecyclePolicyName = policy == null ? null : policy.Name;
            workOrderPolicyFields.SLAName = agreement == null ? null : agreement.Name;
            workOrderPolicyFields.PolicyDueDate = agreement == null ? (DateTime?)null : this.AddTimeToDateTime(credentials, session, workOrderPolicyFields.CreatedDate,
                agreement.ResponseDays, agreement.ResponseHours, agreement.ResponseMinutes, agreement.ShouldObeyOperatingSchedule);
        }

        /// <summary>
        /// The stored policy of the kind that the values fit and that has the most criteria; the
        /// oldest one among equals.
        /// </summary>
        private static T FindMatchingPolicy<T>(DBSession session, string[] values) where T : RulesPolicy
        {
            return RulesPolicyDAO.Instance().FindAll(session).OfType<T>()
                .Where(policy => IsMatch(GetCriteria(policy), values))
                .OrderByDescending(policy => GetCriteria(policy).Count(criterion => !string.IsNullOrEmpty(criterion)))
                .ThenBy(policy => policy.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// True when each criterion is empty or equals its value, ignoring case.
        /// </summary>
        private static bool IsMatch(string[] criteria, string[] values)
        {
            for (int i = 0; i < criteria.Length; i++)
            {
                if (!string.IsNullOrEmpty(criteria[i]) && !string.Equals(criteria[i], values[i], StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The policy's criteria in the order: requestor, department, department number, location,
        /// asset, type, subtype, category, priority.
        /// </summary>
        private static string[] GetCriteria(RulesPolicy policy)
        {
            return new string[]
            {
                policy.Requestor, policy.Department, policy.DepartmentNumber, policy.Location, ToText(policy.AssetId),
                policy.Type, policy.SubType, policy.Category, policy.Priority
            };
        }

        /// <summary>
        /// The work order's policy field values, in the order of the policy criteria.
        /// </summary>
        private static string[] GetCriteria(IWorkOrderPolicyFields fields)
        {
            InvoiceLineItem lineItem = fields.Invoice.LineItems[0];
            return new string[]
            {
                fields.Requestor == null ? null : fields.Requestor.Name,
                lineItem.Department == null ? null : lineItem.Department.Name,
                lineItem.DepartmentNumber == null ? null : lineItem.DepartmentNumber.Number,
                lineItem.Location == null ? null : lineItem.Location.Name,
                ToText(fields.AssetId),
                fields.Type == null ? null : fields.Type.Name,
                fields.SubType == null ? null : fields.SubType.Name,
                fields.Category == null ? null : fields.Category.Name,
                fields.Priority == null ? null : fields.Priority.Name
            };
        }

        private static string ToText(int? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : null;
        }

        /// <summary>
        /// The current item when the offered ones hold it (or none are offered), else the only
        /// one offered, else null.
        /// </summary>
        private static T KeepOrOnly<T>(T current, List<T> offered) where T : BusinessObject
        {
            if (offered == null || (current != null && offered.Any(item => item.Id == current.Id)))
            {
                return current;
            }
            return offered.Count == 1 ? offered[0] : null;
        }

        #endregion Policy helpers
    }
}
