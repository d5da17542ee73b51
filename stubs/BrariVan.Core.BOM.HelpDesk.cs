using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    public class AssignToIncidentResult { }
    public class Assignment { }
    public class AssignmentCollection : List<Assignment> { }
    public class AssignmentInfo { }
    public class AssignmentInfoCollection : List<AssignmentInfo> { }
    public class AssignmentTemplate { }
    public class AssignmentTemplateCollection : List<AssignmentTemplate> { }
    public class AssignmentTemplateInfo { }
    public class AssignmentTemplateInfoCollection : List<AssignmentTemplateInfo> { }
    public class AutoLogEntryCollection { }
    public class EmailMessageWorkOrderNote { }
    public class EmailMonitorAddress { }
    public class EmailMonitorAddressCollection : List<EmailMonitorAddress> { }
    public class EmailMonitorAddressInfo { }
    public class EmailMonitorAddressInfoCollection : List<EmailMonitorAddressInfo> { }
    public class EmailRequestPolicy { }
    public class EmailRequestPolicyCollection : List<EmailRequestPolicy> { }
    public interface IWorkOrderPolicyFields { }
    public class Incident { }
    public class IncidentInfo { }
    public class IncidentTemplate { }
    public class IncidentTemplateCollection : List<IncidentTemplate> { }
    public class IncidentTemplateInfo { }
    public class IncidentTemplateInfoCollection : List<IncidentTemplateInfo> { }
    public class IssueDescriptionWorkOrderNoteCategory { }
    public class IssueDescriptionWorkOrderNoteCategoryCollection : List<IssueDescriptionWorkOrderNoteCategory> { }
    public class IssueDescriptionWorkOrderNoteCategoryInfo { }
    public class KnowledgeBaseType { }
    public class KnowledgeBaseTypeCollection : List<KnowledgeBaseType> { }
    public class KnowledgeBaseTypeInfo { }
    public class ResolutionWorkOrderNoteCategory { }
    public class ResolutionWorkOrderNoteCategoryCollection : List<ResolutionWorkOrderNoteCategory> { }
    public class ResolutionWorkOrderNoteCategoryInfo { }
    public class ServiceLevelAgreement { }
    public class ServiceLevelAgreementCollection : List<ServiceLevelAgreement> { }
    public class ServiceLevelAgreementInfo { }
    public class ServiceLevelAgreementInfoCollection : List<ServiceLevelAgreementInfo> { }
    public class SkillRoutingPolicy { }
    public class Solution { }
    public class SolutionCollection : List<Solution> { }
    public class SolutionInfo { }
    public class SolutionInfoCollection : List<SolutionInfo> { }
    public enum SolutionStateType {  }
    public class TechnicianWorkOrderNoteCategory { }
    public class TechnicianWorkOrderNoteCategoryCollection : List<TechnicianWorkOrderNoteCategory> { }
    public class TechnicianWorkOrderNoteCategoryInfo { }
    public class WorkOrder { }
    public class WorkOrderAssetInfo { }
    public class WorkOrderAutoLogEntryCollection { }
    public class WorkOrderInfo { }
    public class WorkOrderInfoCollection : List<WorkOrderInfo> { }
    public class WorkOrderLifecyclePolicy { }
    public class WorkOrderLifecyclePolicyCollection : List<WorkOrderLifecyclePolicy> { }
    public class WorkOrderLifecycleState { }
    public class WorkOrderNote { }
    public class WorkOrderNoteCategory { }
    public class WorkOrderNoteCategoryCollection : List<WorkOrderNoteCategory> { }
    public class WorkOrderNoteCategoryInfo { }
    public class WorkOrderNoteCollection : List<WorkOrderNote> { }
    public class WorkOrderNoteInfo { }
    public class WorkOrderPermission { }
    public class WorkOrderPermissionCollection : List<WorkOrderPermission> { }
    public class WorkOrderSchedule { }
    public class WorkOrderScheduleCollection : List<WorkOrderSchedule> { }
    public class WorkOrderStatus { }
    public class WorkOrderStatusCollection : List<WorkOrderStatus> { }
    public class WorkOrderStatusInfo { }
    public class WorkOrderStatusInfoCollection : List<WorkOrderStatusInfo> { }
    public class WorkOrderType { }
    public class WorkOrderTypeCollection : List<WorkOrderType> { }
    public class WorkOrderTypeInfo { }
    public class WorkOrderTypeInfoCollection : List<WorkOrderTypeInfo> { }
}
