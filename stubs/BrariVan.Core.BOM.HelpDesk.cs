// Stand-in for the product's help desk business objects (BrariVan.Core.BOM.HelpDesk): work orders
// (incidents and their assignments), their notes, statuses, types and the help desk's other rows,
// each a BusinessObject kept in the in-memory store; Info types are light views of an object.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A help desk request: an incident or one of its assignments. Both live in the WorkOrder
    /// table and share its ids.
    /// </summary>
    [Serializable]
    public class WorkOrder : BusinessObject
    {
        /// <summary>
        /// A new work order: created now, an invoice with one line item, no notes, and every
        /// user defined field (8 lookups, 6 texts, 4 dates, 1 numeric, 1 integer) empty.
        /// </summary>
        public WorkOrder()
        {
            this.CreatedDate = DateTime.Now;
            this.Invoice = new Invoice();
            this.Notes = new BindingCollection<WorkOrderNote>();
            this.Attachments = new List<string>();
            this.UserDefinedFields = new UserDefinedFieldCollection();
            this.UserDefinedFields.AddFields(UserDefinedFieldType.Lookups, 8);
            this.UserDefinedFields.AddFields(UserDefinedFieldType.Text, 6);
            this.UserDefinedFields.AddFields(UserDefinedFieldType.DateTime, 4);
            this.UserDefinedFields.AddFields(UserDefinedFieldType.Numeric, 1);
            this.UserDefinedFields.AddFields(UserDefinedFieldType.Integer, 1);
        }

        public string Summary { get; set; }

        public Requestor Requestor { get; set; }

        public WorkOrderStatus Status { get; set; }

        /// <summary>
        /// The classification: a type, a subtype whose parent is the type, a category whose
        /// parent is the subtype.
        /// </summary>
        public WorkOrderType Type { get; set; }

        public WorkOrderType SubType { get; set; }

        public WorkOrderType Category { get; set; }

        public PriorityInfo Priority { get; set; }

        public TechnicianInfo AssignedTechnician { get; set; }

        /// <summary>
        /// The id of the inventory asset the request is about, or null.
        /// </summary>
        public int? AssetId { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime? AssignedDate { get; set; }

        public DateTime? PolicyDueDate { get; set; }

        public DateTime? ExpectedCompletionDate { get; set; }

        /// <summary>
        /// The completion date the technician entered.
        /// </summary>
        public DateTime? EnteredCompletionDate { get; set; }

        /// <summary>
        /// When the work order reached a closed status; null while it is open.
        /// </summary>
        public DateTime? CompletedStatusDate { get; set; }

        public string WorkOrderLifecyclePolicyName { get; set; }

        public string SLAName { get; set; }

        /// <summary>
        /// The billing of the work order; it always has at least one line item.
        /// </summary>
        public Invoice Invoice { get; set; }

        /// <summary>
        /// All notes of the work order; add notes here. The typed note lists below are read-only
        /// views of it.
        /// </summary>
        public BindingCollection<WorkOrderNote> Notes { get; set; }

        public BindingCollection<IssueDescriptionWorkOrderNote> IssueDescriptionNotes
        {
            get { return this.NotesOf<IssueDescriptionWorkOrderNote>(); }
        }

        public BindingCollection<ResolutionWorkOrderNote> ResolutionNotes
        {
            get { return this.NotesOf<ResolutionWorkOrderNote>(); }
        }

        public BindingCollection<TechnicianWorkOrderNote> TechnicianNotes
        {
            get { return this.NotesOf<TechnicianWorkOrderNote>(); }
        }

        public BindingCollection<EmailMessageWorkOrderNote> EmailMessageNotes
        {
            get { return this.NotesOf<EmailMessageWorkOrderNote>(); }
        }

        /// <summary>
        /// The names of the work order's attachments in the attachment store.
        /// </summary>
        public List<string> Attachments { get; set; }

        public UserDefinedFieldCollection UserDefinedFields { get; set; }

        private BindingCollection<T> NotesOf<T>() where T : WorkOrderNote
        {
            BindingCollection<T> notes = new BindingCollection<T>();
            notes.AddRange(this.Notes.OfType<T>());
            return notes;
        }
    }

    [Serializable]
    public class Incident : WorkOrder
    {
    }

    /// <summary>
    /// A piece of work of an incident.
    /// </summary>
    [Serializable]
    public class Assignment : WorkOrder
    {
        public int ParentIncidentId { get; set; }
    }

    /// <summary>
    /// A light view of a work order.
    /// </summary>
    public class WorkOrderInfo
    {
        public WorkOrderInfo()
        {
        }

        public WorkOrderInfo(WorkOrder workOrder)
        {
            this.Identifier = workOrder.IsNew ? (int?)null : workOrder.Id;
            this.Summary = workOrder.Summary;
        }

        /// <summary>
        /// The work order's id; null for a work order not saved yet.
        /// </summary>
        public int? Identifier { get; set; }

        public string Summary { get; set; }
    }

    /// <summary>
    /// The person who asked for the work.
    /// </summary>
    [Serializable]
    public class Requestor : Person
    {
    }

    /// <summary>
    /// The billing of a work order.
    /// </summary>
    [Serializable]
    public class Invoice
    {
        public Invoice()
        {
            this.LineItems = new List<InvoiceLineItem>();
            this.LineItems.Add(new InvoiceLineItem());
        }

        public List<InvoiceLineItem> LineItems { get; set; }
    }

    /// <summary>
    /// One billed part of a work order: where and for whom, hours and charge.
    /// </summary>
    [Serializable]
    public class InvoiceLineItem
    {
        public LocationInfo Location { get; set; }

        public DepartmentInfo Department { get; set; }

        public DepartmentNumberInfo DepartmentNumber { get; set; }

        public double Hours { get; set; }

        public double Charge { get; set; }
    }

    /// <summary>
    /// A status; the parent statuses (Open, Closed) have no parent, every other status has one
    /// of them as its parent.
    /// </summary>
    [Serializable]
    public class WorkOrderStatus : BusinessObject
    {
        public string Name { get; set; }

        public WorkOrderStatus Parent { get; set; }

        public bool IsParent
        {
            get { return this.Parent == null; }
        }
    }

    /// <summary>
    /// A type, subtype or category: a type has no parent, a subtype's parent is a type, a
    /// category's parent is a subtype.
    /// </summary>
    [Serializable]
    public class WorkOrderType : BusinessObject
    {
        public string Name { get; set; }

        public WorkOrderType Parent { get; set; }
    }

    /// <summary>
    /// A note of a work order.
    /// </summary>
    [Serializable]
    public class WorkOrderNote : BusinessObject
    {
        public int WorkOrderId { get; set; }

        public string Text { get; set; }

        public WorkOrderNoteCategory Category { get; set; }

        /// <summary>
        /// A private note is not shown to assignees or requestors.
        /// </summary>
        public bool IsPrivate { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedDate { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime LastModifiedDate { get; set; }
    }

    [Serializable]
    public class IssueDescriptionWorkOrderNote : WorkOrderNote
    {
    }

    [Serializable]
    public class ResolutionWorkOrderNote : WorkOrderNote
    {
    }

    [Serializable]
    public class TechnicianWorkOrderNote : WorkOrderNote
    {
    }

    /// <summary>
    /// A note that is an e-mail message sent about the work order.
    /// </summary>
    [Serializable]
    public class EmailMessageWorkOrderNote : WorkOrderNote
    {
    }

    /// <summary>
    /// A category of notes.
    /// </summary>
    [Serializable]
    public class WorkOrderNoteCategory : BusinessObject
    {
        public string Description { get; set; }

        /// <summary>
        /// The description in the current language; categories are kept in one language.
        /// </summary>
        public string LocalizedDescription
        {
            get { return this.Description; }
        }
    }

    [Serializable]
    public class IssueDescriptionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
    }

    [Serializable]
    public class ResolutionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
    }

    [Serializable]
    public class TechnicianWorkOrderNoteCategory : WorkOrderNoteCategory
    {
    }

    /// <summary>
    /// How e-mail sent to a monitored mailbox becomes incidents; the default policy takes the
    /// messages no other enabled policy matches.
    /// </summary>
    [Serializable]
    public class EmailRequestPolicy : BusinessObject
    {
        public string Name { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsDefault { get; set; }
    }

    public class AssignToIncidentResult { }
    public class AssignmentCollection : List<Assignment> { }
    public class AssignmentInfo { }
    public class AssignmentInfoCollection : List<AssignmentInfo> { }
    public class AssignmentTemplate : BusinessObject { }
    public class AssignmentTemplateCollection : List<AssignmentTemplate> { }
    public class AssignmentTemplateInfo { }
    public class AssignmentTemplateInfoCollection : List<AssignmentTemplateInfo> { }
    public class AutoLogEntryCollection { }
    public class EmailMonitorAddress : BusinessObject { }
    public class EmailMonitorAddressCollection : List<EmailMonitorAddress> { }
    public class EmailMonitorAddressInfo { }
    public class EmailMonitorAddressInfoCollection : List<EmailMonitorAddressInfo> { }
    public class EmailRequestPolicyCollection : List<EmailRequestPolicy> { }
    public interface IWorkOrderPolicyFields { }
    public class IncidentInfo { }
    public class IncidentTemplate : BusinessObject { }
    public class IncidentTemplateCollection : List<IncidentTemplate> { }
    public class IncidentTemplateInfo { }
    public class IncidentTemplateInfoCollection : List<IncidentTemplateInfo> { }
    public class IssueDescriptionWorkOrderNoteCategoryCollection : List<IssueDescriptionWorkOrderNoteCategory> { }
    public class IssueDescriptionWorkOrderNoteCategoryInfo { }
    public class KnowledgeBaseType : BusinessObject { }
    public class KnowledgeBaseTypeCollection : List<KnowledgeBaseType> { }
    public class KnowledgeBaseTypeInfo { }
    public class ResolutionWorkOrderNoteCategoryCollection : List<ResolutionWorkOrderNoteCategory> { }
    public class ResolutionWorkOrderNoteCategoryInfo { }
    public class ServiceLevelAgreement : BusinessObject { }
    public class ServiceLevelAgreementCollection : List<ServiceLevelAgreement> { }
    public class ServiceLevelAgreementInfo { }
    public class ServiceLevelAgreementInfoCollection : List<ServiceLevelAgreementInfo> { }
    public class SkillRoutingPolicy : BusinessObject { }
    public class Solution : BusinessObject { }
    public class SolutionCollection : List<Solution> { }
    public class SolutionInfo { }
    public class SolutionInfoCollection : List<SolutionInfo> { }
    public enum SolutionStateType {  }
    public class TechnicianWorkOrderNoteCategoryCollection : List<TechnicianWorkOrderNoteCategory> { }
    public class TechnicianWorkOrderNoteCategoryInfo { }
    public class WorkOrderAssetInfo { }
    public class WorkOrderAutoLogEntryCollection { }
    public class WorkOrderInfoCollection : List<WorkOrderInfo> { }
    public class WorkOrderLifecyclePolicy : BusinessObject { }
    public class WorkOrderLifecyclePolicyCollection : List<WorkOrderLifecyclePolicy> { }
    public class WorkOrderLifecycleState : BusinessObject { }
    public class WorkOrderNoteCategoryCollection : List<WorkOrderNoteCategory> { }
    public class WorkOrderNoteCategoryInfo { }
    public class WorkOrderNoteCollection : List<WorkOrderNote> { }
    public class WorkOrderNoteInfo { }
    public class WorkOrderPermission { }
    public class WorkOrderPermissionCollection : List<WorkOrderPermission> { }
    public class WorkOrderSchedule : BusinessObject { }
    public class WorkOrderScheduleCollection : List<WorkOrderSchedule> { }
    public class WorkOrderStatusCollection : List<WorkOrderStatus> { }
    public class WorkOrderStatusInfo { }
    public class WorkOrderStatusInfoCollection : List<WorkOrderStatusInfo> { }
    public class WorkOrderTypeCollection : List<WorkOrderType> { }
    public class WorkOrderTypeInfo { }
    public class WorkOrderTypeInfoCollection : List<WorkOrderTypeInfo> { }
}
