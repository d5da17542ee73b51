// Stand-in for the product's change management business objects
// (BrariVan.Core.BOM.ChangeManagement): change management policies and the requests for change
// raised for work orders, kept in the in-memory store.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// A request for change of a work order, decided by approvers under a change management
    /// policy.
    /// </summary>
    [Serializable]
    public class RequestForChange : BusinessObject
    {
        public int WorkOrderId { get; set; }

        public string PolicyName { get; set; }

        /// <summary>
        /// The status (pending, approved, rejected ...) in the current language.
        /// </summary>
        public string LocalizedStatus { get; set; }

        /// <summary>
        /// The policy's approval workflow in the current language.
        /// </summary>
        public string LocalizedApprovalWorkflow { get; set; }

        public string Instructions { get; set; }

        public int RequiredNumberOfApprovals { get; set; }

        /// <summary>
        /// When the decision is due, or null.
        /// </summary>
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// When the decision was made; null until then.
        /// </summary>
        public DateTime? FinalDecisionDate { get; set; }
    }

    /// <summary>
    /// How changes to a work order are approved: a request for change raised under the policy
    /// needs its number of approvals.
    /// </summary>
    [Serializable]
    public class ChangeManagementPolicy : BusinessObject
    {
        public string Name { get; set; }

        public string Instructions { get; set; }

        public int RequiredNumberOfApprovals { get; set; }
    }

    /// <summary>
    /// The change management policy to apply for each work order, by the work order's id.
    /// </summary>
    public class ChangeManagementPoliciesByWorkOrder : Dictionary<int, ChangeManagementPolicy>
    {
    }
}
