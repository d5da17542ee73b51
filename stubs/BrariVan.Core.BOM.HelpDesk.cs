// Stand-in for the product's help desk business objects (BrariVan.Core.BOM.HelpDesk): work orders
// (incidents and their assignments), their notes, statuses, types and the help desk's other rows,
// each a BusinessObject kept in the in-memory store; Info types are light views of an object.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Rules;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A help desk request: an incident or one of its assignments. Both live in the WorkOrder
    /// table and share its ids.
    /// </summary>
    [Serializable]
    public class WorkOrder : BusinessObject, IWorkOrderPolicyFields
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
            this.EstimatedHours = new List<double>();
            this.ActualHours = new List<double>();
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

        /// <summary>
        /// The knowledge base solution that answered the request, or null.
        /// </summary>
        public Solution Solution { get; set; }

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

        /// <summary>
        /// The hours entries of the work: the estimates and the hours actually worked.
        /// </summary>
        public List<double> EstimatedHours { get; set; }

        public List<double> ActualHours { get; set; }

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

        /// <summary>
        /// The id of the template the work order was made from (an incident template for an
        /// incident, an assignment template for an assignment), or null.
        /// </summary>
        public int? TemplateId { get; set; }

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
        public Incident()
        {
            this.PendingAssignments = new AssignmentCollection();
        }

        /// <summary>
        /// Assignments built for the incident and not saved yet; PersistPendingAssignments saves them.
        /// </summary>
        public AssignmentCollection PendingAssignments { get; set; }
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

        /// <summary>
        /// The name in the current language; statuses are kept in one language.
        /// </summary>
        public string LocalizedName
        {
            get { return this.Name; }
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

        /// <summary>
        /// The names from the type down to this one, joined by backslashes ("Hardware\Printer").
        /// </summary>
        public string FullName
        {
            get { return this.Parent == null ? this.Name : this.Parent.FullName + "\\" + this.Name; }
        }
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
        /// <summary>
        /// True while the message waits in the mail queue, not sent yet.
        /// </summary>
        public bool IsMessageQueued { get; set; }

        /// <summary>
        /// Who the message goes to: the requestor or the assigned technician.
        /// </summary>
        public Notification.RecipientType RecipientType { get; set; }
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

        /// <summary>
        /// The monitored mailbox whose messages the policy takes; the default policy has none.
        /// </summary>
        public EmailMonitorAddress EmailMonitorAddress { get; set; }

        /// <summary>
        /// The type and priority the policy gives the incidents it creates, or null.
        /// </summary>
        public WorkOrderType Type { get; set; }

        public PriorityInfo Priority { get; set; }
    }

    /// <summary>
    /// What AssignToIncident did: the work orders it could not assign, each with the error that stopped it.
    /// </summary>
    public class AssignToIncidentResult
    {
        public AssignToIncidentResult()
        {
            this.Failures = new Dictionary<int, BaseException>();
        }

        public Dictionary<int, BaseException> Failures { get; private set; }
    }
    public class AssignmentCollection : List<Assignment> { }
    /// <summary>
    /// A light view of an assignment.
    /// </summary>
    public class AssignmentInfo : WorkOrderInfo
    {
        public AssignmentInfo(Assignment assignment) : base(assignment)
        {
        }
    }
    public class AssignmentInfoCollection : List<AssignmentInfo> { }
    /// <summary>
    /// The fields a template gives the work orders made from it; a field left null gives nothing.
    /// </summary>
    [Serializable]
    public abstract class WorkOrderTemplate : BusinessObject
    {
        public string Name { get; set; }

        public string Summary { get; set; }

        public WorkOrderStatus Status { get; set; }

        public WorkOrderType Type { get; set; }

        public WorkOrderType SubType { get; set; }

        public WorkOrderType Category { get; set; }

        public PriorityInfo Priority { get; set; }

        public TechnicianInfo AssignedTechnician { get; set; }
    }

    /// <summary>
    /// One assignment of the incidents made from an incident template.
    /// </summary>
    [Serializable]
    public class AssignmentTemplate : WorkOrderTemplate
    {
        public int IncidentTemplateId { get; set; }
    }

    public class AssignmentTemplateCollection : List<AssignmentTemplate> { }
    /// <summary>
    /// A light view of an assignment template.
    /// </summary>
    public class AssignmentTemplateInfo
    {
        public AssignmentTemplateInfo(AssignmentTemplate template)
        {
            this.Id = template.Id;
            this.IncidentTemplateId = template.IncidentTemplateId;
        }

        public int Id { get; set; }

        public int IncidentTemplateId { get; set; }
    }

    public class AssignmentTemplateInfoCollection : List<AssignmentTemplateInfo> { }
    /// <summary>
    /// What one save of a work order recorded: who saved it, when, and what it held.
    /// </summary>
    [Serializable]
    public class AutoLogEntry : BusinessObject
    {
        public string Description { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }
    }

    /// <summary>
    /// An auto log entry kept with the id of its work order.
    /// </summary>
    [Serializable]
    public class WorkOrderAutoLogEntry : AutoLogEntry
    {
        public int WorkOrderId { get; set; }
    }

    public class AutoLogEntryCollection : List<AutoLogEntry> { }
    /// <summary>
    /// A mailbox the mail monitor reads for e-mail requests.
    /// </summary>
    [Serializable]
    public class EmailMonitorAddress : BusinessObject
    {
        public string EmailAddress { get; set; }

        public string DisplayName { get; set; }
    }

    public class EmailMonitorAddressCollection : List<EmailMonitorAddress> { }
    /// <summary>
    /// A light view of a monitored mailbox.
    /// </summary>
    public class EmailMonitorAddressInfo
    {
        public EmailMonitorAddressInfo(EmailMonitorAddress address)
        {
            this.Id = address.Id;
        }

        public int Id { get; set; }
    }

    public class EmailMonitorAddressInfoCollection : List<EmailMonitorAddressInfo> { }
    public class EmailRequestPolicyCollection : List<EmailRequestPolicy> { }
    /// <summary>
    /// The fields of a work order that its policies match on and its billing is worked out
    /// from; the location, department and department number are those of the first invoice
    /// line item.
    /// </summary>
    public interface IWorkOrderPolicyFields
    {
        int Id { get; }

        bool IsNew { get; }

        Requestor Requestor { get; }

        WorkOrderType Type { get; }

        WorkOrderType SubType { get; }

        WorkOrderType Category { get; }

        PriorityInfo Priority { get; }

        int? AssetId { get; }

        TechnicianInfo AssignedTechnician { get; }

        Invoice Invoice { get; }

        List<double> EstimatedHours { get; }

        List<double> ActualHours { get; }

        DateTime CreatedDate { get; }

        DateTime? PolicyDueDate { get; set; }

        string WorkOrderLifecyclePolicyName { get; set; }

        string SLAName { get; set; }
    }
    /// <summary>
    /// A light view of an incident.
    /// </summary>
    public class IncidentInfo : WorkOrderInfo
    {
        public IncidentInfo(Incident incident) : base(incident)
        {
        }
    }
    /// <summary>
    /// A template of incidents; its assignment templates name it by IncidentTemplateId.
    /// </summary>
    [Serializable]
    public class IncidentTemplate : WorkOrderTemplate
    {
    }

    public class IncidentTemplateCollection : List<IncidentTemplate> { }
    /// <summary>
    /// A light view of an incident template.
    /// </summary>
    public class IncidentTemplateInfo
    {
        public IncidentTemplateInfo(IncidentTemplate template)
        {
            this.Id = template.Id;
            this.Name = template.Name;
        }

        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class IncidentTemplateInfoCollection : List<IncidentTemplateInfo> { }
    public class IssueDescriptionWorkOrderNoteCategoryCollection : List<IssueDescriptionWorkOrderNoteCategory> { }
    public class IssueDescriptionWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
        public IssueDescriptionWorkOrderNoteCategoryInfo(IssueDescriptionWorkOrderNoteCategory category) : base(category)
        {
        }
    }

    /// <summary>
    /// A knowledge base topic: topics form a tree by Parent (null for a top topic) and hold
    /// solutions.
    /// </summary>
    [Serializable]
    public class KnowledgeBaseType : BusinessObject
    {
        public string Name { get; set; }

        public KnowledgeBaseType Parent { get; set; }
    }

    public class KnowledgeBaseTypeCollection : List<KnowledgeBaseType> { }
    /// <summary>
    /// Names a topic by its id.
    /// </summary>
    public class KnowledgeBaseTypeInfo
    {
        public int Id { get; set; }
    }

    public class ResolutionWorkOrderNoteCategoryCollection : List<ResolutionWorkOrderNoteCategory> { }
    public class ResolutionWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
        public ResolutionWorkOrderNoteCategoryInfo(ResolutionWorkOrderNoteCategory category) : base(category)
        {
        }
    }

    /// <summary>
    /// A service level agreement: the time within which work orders under it are due, counted
    /// in the master operating schedule's working hours when it says so.
    /// </summary>
    [Serializable]
    public class ServiceLevelAgreement : BusinessObject
    {
        public string Name { get; set; }

        public int ResponseDays { get; set; }

        public int ResponseHours { get; set; }

        public int ResponseMinutes { get; set; }

        public bool ShouldObeyOperatingSchedule { get; set; }
    }

    public class ServiceLevelAgreementCollection : List<ServiceLevelAgreement> { }
    /// <summary>
    /// A light view of a service level agreement.
    /// </summary>
    public class ServiceLevelAgreementInfo
    {
        public ServiceLevelAgreementInfo(ServiceLevelAgreement agreement)
        {
            this.Id = agreement.Id;
            this.Name = agreement.Name;
        }

        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class ServiceLevelAgreementInfoCollection : List<ServiceLevelAgreementInfo> { }
    /// <summary>
    /// Routes the work orders its criteria fit to a technician (by name).
    /// </summary>
    [Serializable]
    public class SkillRoutingPolicy : RulesPolicy
    {
        public SkillRoutingPolicy()
        {
            this.Context = "SkillRouting";
        }

        public string Technician { get; set; }
    }

    /// <summary>
    /// A knowledge base answer under a topic; end users see it only once it is published.
    /// </summary>
    [Serializable]
    public class Solution : BusinessObject
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public KnowledgeBaseType Topic { get; set; }

        public SolutionStateType State { get; set; }
    }

    public class SolutionCollection : List<Solution> { }
    /// <summary>
    /// A light view of a solution.
    /// </summary>
    public class SolutionInfo
    {
        public SolutionInfo(Solution solution)
        {
            this.Id = solution.Id;
        }

        public int Id { get; set; }
    }

    public class SolutionInfoCollection : List<SolutionInfo> { }
    /// <summary>
    /// A solution is written as a draft that only technicians see, then published for end users.
    /// </summary>
    public enum SolutionStateType
    {
        Draft,
        Published
    }

    public class TechnicianWorkOrderNoteCategoryCollection : List<TechnicianWorkOrderNoteCategory> { }
    public class TechnicianWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
        public TechnicianWorkOrderNoteCategoryInfo(TechnicianWorkOrderNoteCategory category) : base(category)
        {
        }
    }

    /// <summary>
    /// The inventory asset a work order is about, read live from the inventory.
    /// </summary>
    public class WorkOrderAssetInfo
    {
        public WorkOrderAssetInfo(Asset asset)
        {
            this.Id = asset.Id;
            this.Identifier = asset.Identifier;
            this.Name = asset.Name;
            this.TypeName = asset.Type == null ? null : asset.Type.LocalizedName;
        }

        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public string TypeName { get; set; }
    }

    public class WorkOrderAutoLogEntryCollection : List<WorkOrderAutoLogEntry> { }
    public class WorkOrderInfoCollection : List<WorkOrderInfo> { }
    /// <summary>
    /// An event policy: gives the work orders its criteria fit its service level agreement,
    /// whose response time sets their policy due date.
    /// </summary>
    [Serializable]
    public class WorkOrderLifecyclePolicy : RulesPolicy
    {
        public WorkOrderLifecyclePolicy()
        {
            this.Context = "WorkOrderLifecycle";
        }

        public ServiceLevelAgreement ServiceLevelAgreement { get; set; }
    }

    public class WorkOrderLifecyclePolicyCollection : List<WorkOrderLifecyclePolicy> { }
    /// <summary>
    /// Where a work order stands in its lifecycle, kept under the work order's id: when it was
    /// last notified as overdue.
    /// </summary>
    [Serializable]
    public class WorkOrderLifecycleState : BusinessObject
    {
        public DateTime? LastOverdueNotificationDate { get; set; }
    }

    public class WorkOrderNoteCategoryCollection : List<WorkOrderNoteCategory> { }
    /// <summary>
    /// A light view of a note category.
    /// </summary>
    public class WorkOrderNoteCategoryInfo
    {
        public WorkOrderNoteCategoryInfo(WorkOrderNoteCategory category)
        {
            this.Id = category.Id;
            this.Description = category.LocalizedDescription;
        }

        public int Id { get; set; }

        public string Description { get; set; }
    }

    public class WorkOrderNoteCollection : List<WorkOrderNote> { }
    /// <summary>
    /// A light view of a note.
    /// </summary>
    public class WorkOrderNoteInfo
    {
        public WorkOrderNoteInfo(WorkOrderNote note)
        {
            this.Text = note.Text;
        }

        public string Text { get; set; }
    }

    /// <summary>
    /// What the caller may do with one work order; modifying also needs that no other user
    /// holds its lock.
    /// </summary>
    public class WorkOrderPermission
    {
        public int WorkOrderId { get; set; }

        public bool CanView { get; set; }

        public bool CanModify { get; set; }

        public bool CanDelete { get; set; }
    }
    public class WorkOrderPermissionCollection : List<WorkOrderPermission> { }
    /// <summary>
    /// The schedule of a recurring work order; only enabled schedules run.
    /// </summary>
    [Serializable]
    public class WorkOrderSchedule : BusinessObject
    {
        public bool IsEnabled { get; set; }
    }

    public class WorkOrderScheduleCollection : List<WorkOrderSchedule> { }
    public class WorkOrderStatusCollection : List<WorkOrderStatus> { }
    /// <summary>
    /// A light view of a status.
    /// </summary>
    public class WorkOrderStatusInfo
    {
        public WorkOrderStatusInfo(WorkOrderStatus status)
        {
            this.Id = status.Id;
        }

        public int Id { get; set; }
    }

    public class WorkOrderStatusInfoCollection : List<WorkOrderStatusInfo> { }
    public class WorkOrderTypeCollection : List<WorkOrderType> { }
    /// <summary>
    /// A light view of a type, subtype or category.
    /// </summary>
    public class WorkOrderTypeInfo
    {
        public WorkOrderTypeInfo(WorkOrderType type)
        {
            this.Id = type.Id;
        }

        public int Id { get; set; }
    }

    public class WorkOrderTypeInfoCollection : List<WorkOrderTypeInfo> { }
}
