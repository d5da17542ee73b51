using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Search;
using BrariVan.Framework.Component;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The members of the areas not written yet.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        public WorkOrder GetWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId, bool lockWorkOrder)
        {
            throw new NotImplementedException();
        }

        public WorkOrder GetWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId)
        {
            throw new NotImplementedException();
        }

        public WorkOrder BuildWorkOrder(SecurityCredentials credentials, WorkOrder workOrder, TechnicianInfo technicianInfo)
        {
            throw new NotImplementedException();
        }

        public WorkOrder BuildWorkOrder(SecurityCredentials credentials, WorkOrder workOrder, TechnicianInfo technicianInfo, bool useMetadataDefaultValues)
        {
            throw new NotImplementedException();
        }

        public bool TrySetWorkOrderStatusByLocalizedName(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, string localizedStatusName)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder, ChangeManagementPolicy changeManagementPolicy)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder)
        {
            throw new NotImplementedException();
        }

        public void DeleteWorkOrderType(SecurityCredentials credentials, DBSession dbSession, WorkOrderType workOrderType)
        {
            throw new NotImplementedException();
        }

        public bool TryCopyWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder sourceWorkOrder, int numberOfCopies, bool copyAssignments, bool copyAttachments, ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            throw new NotImplementedException();
        }

        public bool TryCopyWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId, int numberOfCopies, bool copyAssignments, bool copyAttachments, out IdCollection newWorkOrderIds, out CopyWorkOrderResult copyWorkOrderResult)
        {
            throw new NotImplementedException();
        }

        public void DeleteWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome)
        {
            throw new NotImplementedException();
        }

        public void DeleteWorkOrdersInBatch(SecurityCredentials credentials, DBSession session, IdCollection workOrderIdsToDelete, bool acquireLockFirst, out IdCollection failedToLockIds)
        {
            throw new NotImplementedException();
        }

        public Incident PromoteAssignment(SecurityCredentials credentials, DBSession session, int assignmentId)
        {
            throw new NotImplementedException();
        }

        public bool IsLastOpenAssignment(SecurityCredentials credentials, DBSession session, Assignment assignment)
        {
            throw new NotImplementedException();
        }

        public IdCollection GetAllOpenAssignmentIds(SecurityCredentials credentials, int parentIncidentId)
        {
            throw new NotImplementedException();
        }

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder, Technician technician, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            throw new NotImplementedException();
        }

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, int workOrderId, Technician technician, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            throw new NotImplementedException();
        }

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder, TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            throw new NotImplementedException();
        }

        public void ChangeWorkOrderStatus(SecurityCredentials credentials, DBSession session, int workOrderId, TechnicianInfo technicianInfo, WorkOrderStatus newStatus, WorkOrderNote note, DateTime? enteredCompletionDate)
        {
            throw new NotImplementedException();
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, Incident lockedIncident, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, int incidentId, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, Incident lockedIncident, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public void CloseIncident(SecurityCredentials credentials, DBSession session, int incidentId, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note, bool closeParent)
        {
            throw new NotImplementedException();
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, int assignmentId, WorkOrderStatus status, DateTime? enteredCompletionDate, Technician technician, WorkOrderNote note, bool closeParent)
        {
            throw new NotImplementedException();
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note, bool closeParent)
        {
            throw new NotImplementedException();
        }

        public void CloseAssignment(SecurityCredentials credentials, DBSession session, int assignmentId, WorkOrderStatus status, DateTime? enteredCompletionDate, TechnicianInfo technicianInfo, WorkOrderNote note, bool closeParent)
        {
            throw new NotImplementedException();
        }

        public void ReopenIncident(SecurityCredentials credentials, DBSession session, Incident lockedIncident, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            throw new NotImplementedException();
        }

        public void ReopenIncident(SecurityCredentials credentials, DBSession session, int incidentId, WorkOrderStatus status, WorkOrderNote note, bool reopenAssignments)
        {
            throw new NotImplementedException();
        }

        public void ReopenAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment, WorkOrderStatus status, WorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public void ReopenAssignment(SecurityCredentials credentials, DBSession session, int assignmentId, WorkOrderStatus status, WorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public string GetAssignToIncidentSummary(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            throw new NotImplementedException();
        }

        public AssignToIncidentResult AssignToIncident(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds, int parentIncidentId, TechnicianInfo technicianInfo)
        {
            throw new NotImplementedException();
        }

        public Assignment ConvertIncidentToAssignment(SecurityCredentials credentials, DBSession session, Incident lockedIncident, Incident parentIncident)
        {
            throw new NotImplementedException();
        }

        public Incident CreateIncidentFromAssignment(SecurityCredentials credentials, DBSession session, Assignment lockedAssignment)
        {
            throw new NotImplementedException();
        }

        public Assignment BuildAssignment(SecurityCredentials credentials, Incident parentIncident)
        {
            throw new NotImplementedException();
        }

        public void ApplyIncidentTemplate(SecurityCredentials credentials, DBSession session, Incident lockedIncident, IncidentTemplate incidentTemplate, TechnicianInfo loggedInTechnician, bool applyAllTemplateFields)
        {
            throw new NotImplementedException();
        }

        public void PersistPendingAssignments(SecurityCredentials credentials, DBSession session, Incident lockedIncident)
        {
            throw new NotImplementedException();
        }

        public void CalculateBilling(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void CalculateBilling(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder)
        {
            throw new NotImplementedException();
        }

        public void DeleteSolution(SecurityCredentials credentials, DBSession session, int solutionId)
        {
            throw new NotImplementedException();
        }

        public void DeleteSolution(SecurityCredentials credentials, DBSession session, Solution lockedSolution)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderRequestorChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderRequestorChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleAssignedTechnicianChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleHoursChange(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleAssignmentBillingChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderAssetChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderAssetChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderDepartmentChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderDepartmentChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentInfo department, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderDepartmentNumberChanged(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            throw new NotImplementedException();
        }

        public void HandleWorkOrderDepartmentNumberChanged(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields, DepartmentNumberInfo departmentNumberInfo, DepartmentInfoCollection departmentInfos, DepartmentNumberInfoCollection departmentNumberInfos)
        {
            throw new NotImplementedException();
        }

        public void HandlePriorityChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandlePriorityChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleLocationChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleLocationChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleTypeChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleTypeChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleSubTypeChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleSubTypeChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleCategoryChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleCategoryChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandleExpectedCompletionDateChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandleExpectedCompletionDateChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void HandlePolicyMatchingCriteriaChanged(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void HandlePolicyMatchingCriteriaChanged(SecurityCredentials credentials, DBSession dbSession, IWorkOrderPolicyFields workOrderPolicyFields)
        {
            throw new NotImplementedException();
        }

        public void ExecuteWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void ExecuteSkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void RefreshWorkOrderNotes(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public bool IsValidTypeCombination(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public Message BuildManualNotificationMessageFromTemplate(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public Template GetManualNotificationTemplate(SecurityCredentials credentials, DBSession session, RecipientType recipientType)
        {
            throw new NotImplementedException();
        }

        public void SendWorkOrderMessageNoteNotification(SecurityCredentials credentials, DBSession session, EmailMessageWorkOrderNote note)
        {
            throw new NotImplementedException();
        }

        public SearchHandler SearchHelpDesk(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw new NotImplementedException();
        }

        public DataSet GetHelpDeskSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw new NotImplementedException();
        }

        public SearchHandler SearchIncidents(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw new NotImplementedException();
        }

        public DataSet GetIncidentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw new NotImplementedException();
        }

        public SearchHandler SearchSolutions(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSolutionSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw new NotImplementedException();
        }

        public DataSet GetEndUserSolutionSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw new NotImplementedException();
        }

        public bool DeleteTopicsInBatch(SecurityCredentials credentials, DBSession dbSession, KnowledgeBaseType topic)
        {
            throw new NotImplementedException();
        }

        public bool EnumerateTopicsChildren(SecurityCredentials credentials, DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions)
        {
            throw new NotImplementedException();
        }

        public bool SetSolutionStateForTopic(SecurityCredentials credentials, DBSession dbSession, int topicId, SolutionStateType solutionStateType)
        {
            throw new NotImplementedException();
        }

        public void SetSolutionState(SecurityCredentials credentials, DBSession dbSession, int solutionId, SolutionStateType solutionStateType)
        {
            throw new NotImplementedException();
        }

        public void SendRequestorManualEmail(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            throw new NotImplementedException();
        }

        public void SendTechnicianManualEmail(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            throw new NotImplementedException();
        }

        public void SendTechnicianManualTextMessage(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            throw new NotImplementedException();
        }

        public void AddWorkOrderAttachment(SecurityCredentials credentials, DBSession dbSession, int workOrderId, string attachmentName, FileContent fileContent)
        {
            throw new NotImplementedException();
        }

        public FileContent GetWorkOrderAttachment(SecurityCredentials credentials, DBSession dbSession, int workOrderId, string attachmentName)
        {
            throw new NotImplementedException();
        }

        public FileContent GetSolutionAttachment(SecurityCredentials credentials, DBSession dbSession, int solutionId, string attachmentName)
        {
            throw new NotImplementedException();
        }

        public void StoreAttachmentsFromTemplate(SecurityCredentials credentials, Incident incident, AssignmentCollection assignments)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            throw new NotImplementedException();
        }

        public void DeleteWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession dbSession, WorkOrderLifecyclePolicy workOrderLifecyclePolicy)
        {
            throw new NotImplementedException();
        }

        public void PersistSkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            throw new NotImplementedException();
        }

        public void DeleteSkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, SkillRoutingPolicy skillRoutingPolicy)
        {
            throw new NotImplementedException();
        }

        public bool TryGetSkillRoutingTechnician(SecurityCredentials credentials, DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, out string skillRoutingTechnician)
        {
            throw new NotImplementedException();
        }

        public bool ShouldApplySkillRoutingPolicy(SecurityCredentials credentials, DBSession dbSession, string requestor, string department, string location, string type, string subType, string category, string priority, bool isWorkOrderNewAndUnsaved, bool hasSkillRoutingExecuted, string lastSkillRoutingTechnician, string assignedTechnician, out string newSkillRoutingTechnician)
        {
            throw new NotImplementedException();
        }

        public double? GetTechnicianRate(SecurityCredentials credentials, DBSession session, TechnicianInfo technicianInfo)
        {
            throw new NotImplementedException();
        }

        public bool IsDuplicatePolicyCriteria(SecurityCredentials credentials, DBSession dbSession, RulesPolicy policy, out RulesPolicy duplicatePolicy)
        {
            throw new NotImplementedException();
        }

        public bool IsDuplicatePolicyName(SecurityCredentials credentials, DBSession dbSession, RulesPolicy policy)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseSearchHandler SearchKnowledgeBase(SecurityCredentials credentials, string searchTerms, bool isTechnician)
        {
            throw new NotImplementedException();
        }

        public object GetKnowledgeBaseSearchResults(SecurityCredentials credentials, KnowledgeBaseSearchHandler searchHandler)
        {
            throw new NotImplementedException();
        }

        public bool TryGetPolicy(SecurityCredentials credentials, DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy)
        {
            throw new NotImplementedException();
        }

        public void ExecuteEmailRequestPolicy(SecurityCredentials credentials, DBSession session, Message message)
        {
            throw new NotImplementedException();
        }

        public string BuildLocalizedEmailSummary(SecurityCredentials credentials, DBSession session, Message message)
        {
            throw new NotImplementedException();
        }

        public void CheckEmailRequestMessages(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public void PersistEmailRequestPolicy(SecurityCredentials credentials, DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            throw new NotImplementedException();
        }

        public void DeleteEmailRequestPolicy(SecurityCredentials credentials, DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            throw new NotImplementedException();
        }

        public void StopAndWaitForMailMonitorToCompleteIfRunning(SecurityCredentials credentials)
        {
            throw new NotImplementedException();
        }

        public DateTime AddTimeToDateTime(SecurityCredentials credentials, DBSession dbSession, DateTime dateTime, int days, int hours, int minutes, bool shouldObeyOperatingSchedule)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeInfoCollection GetAllParentWorkOrderTypeInfos(SecurityCredentials credentials, DBSession dbSession)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeInfoCollection GetAllWorkOrderSubTypeInfos(SecurityCredentials credentials, DBSession dbSession)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeInfoCollection GetAllWorkOrderCategoryInfos(SecurityCredentials credentials, DBSession dbSession)
        {
            throw new NotImplementedException();
        }

        public IdCollection GetParentIncidents(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds)
        {
            throw new NotImplementedException();
        }

        public void DeleteServiceLevelAgreement(SecurityCredentials credentials, DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement)
        {
            throw new NotImplementedException();
        }

        public void HandleHealthItemStatusChanged(SecurityCredentials credentials, DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteInfo FindWorkOrderDescription(SecurityCredentials credentials, DBSession dbSession, int workOrderId)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteInfo FindLastWorkOrderNote(SecurityCredentials credentials, DBSession dbSession, int workOrderId)
        {
            throw new NotImplementedException();
        }

        public bool VerifyOpenWorkOrderAction(SecurityCredentials credentials, DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason)
        {
            throw new NotImplementedException();
        }

        public string GetWorkOrderPreview(SecurityCredentials credentials, DBSession dbSession, int workOrderId)
        {
            throw new NotImplementedException();
        }

        public string GetSolutionPreview(SecurityCredentials credentials, DBSession dbSession, int solutionId)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseSearchHandler SearchKnowledgeBase2(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw new NotImplementedException();
        }

        public DataSet GetKnowledgeBaseSearchResults2(SecurityCredentials credentials, DBSession session, KnowledgeBaseSearchHandler searchHandler)
        {
            throw new NotImplementedException();
        }

        public string GetEventPolicyAndSlaName(SecurityCredentials credentials, DBSession session, WorkOrder workOrder)
        {
            throw new NotImplementedException();
        }

        public void DeleteIncident(SecurityCredentials credentials, DBSession session, Incident o)
        {
            throw new NotImplementedException();
        }

        public Incident GetIncident(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public Incident GetIncident(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw new NotImplementedException();
        }

        public bool LockIncident(SecurityCredentials credentials, DBSession session, Incident lockableObject)
        {
            throw new NotImplementedException();
        }

        public bool UnlockIncident(SecurityCredentials credentials, DBSession session, Incident lockableObject)
        {
            throw new NotImplementedException();
        }

        public Incident Convert(SecurityCredentials credentials, DBSession session, IncidentInfo info)
        {
            throw new NotImplementedException();
        }

        public int GetAssignmentsCount(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            throw new NotImplementedException();
        }

        public int GetOpenAssignmentsCount(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            throw new NotImplementedException();
        }

        public AssignmentCollection FindOpenAssignments(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            throw new NotImplementedException();
        }

        public IList FindAssignmentSummaries(SecurityCredentials credentials, DBSession session, int parentId)
        {
            throw new NotImplementedException();
        }

        public void DeleteAssignment(SecurityCredentials credentials, DBSession session, Assignment o)
        {
            throw new NotImplementedException();
        }

        public Assignment GetAssignment(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public Assignment GetAssignment(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw new NotImplementedException();
        }

        public bool LockAssignment(SecurityCredentials credentials, DBSession session, Assignment lockableObject)
        {
            throw new NotImplementedException();
        }

        public AssignmentInfo GetAssignmentInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public bool UnlockAssignment(SecurityCredentials credentials, DBSession session, Assignment lockableObject)
        {
            throw new NotImplementedException();
        }

        public Assignment Convert(SecurityCredentials credentials, DBSession session, AssignmentInfo info)
        {
            throw new NotImplementedException();
        }

        public AssignmentCollection FindAllAssignments(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            throw new NotImplementedException();
        }

        public AssignmentInfoCollection FindAllAssignmentInfos(SecurityCredentials credentials, DBSession session, int incidentId)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplate CreateIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o)
        {
            throw new NotImplementedException();
        }

        public void PersistIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o)
        {
            throw new NotImplementedException();
        }

        public void DeleteIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplate GetIncidentTemplate(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplate GetIncidentTemplate(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplateInfo GetIncidentTemplateInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public bool LockIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate lockableObject)
        {
            throw new NotImplementedException();
        }

        public bool UnlockIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate lockableObject)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplate ConvertTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplateInfo info)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplateCollection GetAllIncidentTemplates(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public IncidentTemplateInfoCollection GetAllIncidentTemplateInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplate CreateAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o)
        {
            throw new NotImplementedException();
        }

        public void PersistAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o)
        {
            throw new NotImplementedException();
        }

        public void DeleteAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplate GetAssignmentTemplate(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplate GetAssignmentTemplate(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw new NotImplementedException();
        }

        public bool LockAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate lockableObject)
        {
            throw new NotImplementedException();
        }

        public bool UnlockAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate lockableObject)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplate ConvertTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplateInfo info)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplateCollection GetAllAssignmentTemplates(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplateInfoCollection GetAllAssignmentTemplateInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public AssignmentTemplateCollection FindAllAssignmentTemplates(SecurityCredentials credentials, DBSession session, int incidentTemplateId)
        {
            throw new NotImplementedException();
        }

        public int GetAssignmentTemplateCount(SecurityCredentials credentials, DBSession session, int incidentTemplateId)
        {
            throw new NotImplementedException();
        }

        public int GetOpenAssignmentTemplateCount(SecurityCredentials credentials, DBSession session, int incidentTemplateId)
        {
            throw new NotImplementedException();
        }

        public WorkOrderInfo GetWorkOrderInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderInfoCollection GetWorkOrderInfos(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public WorkOrder Convert(SecurityCredentials credentials, DBSession session, WorkOrderInfo info)
        {
            throw new NotImplementedException();
        }

        public bool LockWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockableObject)
        {
            throw new NotImplementedException();
        }

        public bool UnlockWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockableObject)
        {
            throw new NotImplementedException();
        }

        public IList GetAssignmentsForIncidentList(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public IList GetAssignmentsForTemplateList(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public IdCollection BatchUnlockWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public IdCollection BatchLockWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public WorkOrderPermission GetWorkOrderPermission(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderPermissionCollection GetWorkOrderPermissions(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatus GetWorkOrderStatus(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatus GetClosedWorkOrderStatus(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatus GetOpenWorkOrderStatus(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderType CreateWorkOrderType(SecurityCredentials credentials, DBSession session, WorkOrderType o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeCollection GetAllWorkOrderTypes(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeInfoCollection GetAllWorkOrderTypeInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrderType(SecurityCredentials credentials, DBSession session, WorkOrderType o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderType Convert(SecurityCredentials credentials, DBSession session, WorkOrderTypeInfo info)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeInfo GetWorkOrderTypeInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeCollection GetAllTypes(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeCollection FindWorkOrderTypesByNameAndParent(SecurityCredentials credentials, DBSession session, string name, object parent)
        {
            throw new NotImplementedException();
        }

        public WorkOrderTypeCollection FindWorkOrderTypesByNameAndNullParent(SecurityCredentials credentials, DBSession session, string name)
        {
            throw new NotImplementedException();
        }

        public WorkOrderType GetWorkOrderType(SecurityCredentials credentials, DBSession session, string name)
        {
            throw new NotImplementedException();
        }

        public Solution CreateSolution(SecurityCredentials credentials, DBSession session, Solution o)
        {
            throw new NotImplementedException();
        }

        public void PersistSolution(SecurityCredentials credentials, DBSession session, Solution o)
        {
            throw new NotImplementedException();
        }

        public Solution GetSolution(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public Solution GetSolution(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw new NotImplementedException();
        }

        public SolutionInfo GetSolutionInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public Solution Convert(SecurityCredentials credentials, DBSession session, SolutionInfo info)
        {
            throw new NotImplementedException();
        }

        public SolutionInfoCollection GetAllSolutionInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public SolutionCollection GetAllSolutions(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public bool LockSolution(SecurityCredentials credentials, DBSession session, Solution lockableObject)
        {
            throw new NotImplementedException();
        }

        public bool UnlockSolution(SecurityCredentials credentials, DBSession session, Solution lockableObject)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreement CreateServiceLevelAgreement(SecurityCredentials credentials, DBSession session, ServiceLevelAgreement o)
        {
            throw new NotImplementedException();
        }

        public void PersistServiceLevelAgreement(SecurityCredentials credentials, DBSession session, ServiceLevelAgreement o)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreement GetServiceLevelAgreement(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreement Convert(SecurityCredentials credentials, DBSession session, ServiceLevelAgreementInfo info)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreementCollection GetAllServiceLevelAgreements(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreementInfoCollection GetAllServiceLevelAgreementInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreementInfo GetServiceLevelAgreementInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public ServiceLevelAgreementCollection FindSlaByName(SecurityCredentials credentials, DBSession session, string slaName)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseType CreateKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o)
        {
            throw new NotImplementedException();
        }

        public void PersistKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o)
        {
            throw new NotImplementedException();
        }

        public void DeleteKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseType GetKnowledgeBaseType(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseType GetKnowledgeBaseType(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseType Convert(SecurityCredentials credentials, DBSession session, KnowledgeBaseTypeInfo info)
        {
            throw new NotImplementedException();
        }

        public KnowledgeBaseTypeCollection GetAllKnowledgeBaseTypes(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public bool LockKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType lockableObject)
        {
            throw new NotImplementedException();
        }

        public bool UnlockKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType lockableObject)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatus CreateWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatusCollection GetAllWorkOrderStatuses(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatusInfoCollection GetAllWorkOrderStatusInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatusCollection GetAllWorkOrderStatusParents(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o)
        {
            throw new NotImplementedException();
        }

        public void DeleteWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatus Convert(SecurityCredentials credentials, DBSession session, WorkOrderStatusInfo info)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatusInfo GetWorkOrderStatusInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatusCollection FindWorkOrderStatusByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrderLifecycleState(SecurityCredentials credentials, DBSession session, WorkOrderLifecycleState o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderLifecycleState GetWorkOrderLifecycleState(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderLifecyclePolicy GetWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderLifecyclePolicyCollection GetAllWorkOrderLifecyclePolicies(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public SkillRoutingPolicy GetSkillRoutingPolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderAutoLogEntryCollection GetAllAutoLogEntries(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public AutoLogEntryCollection GetAllWorkOrderAutoLogEntries(SecurityCredentials credentials, DBSession session, int workOrderId)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNote GetWorkOrderNote(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCollection GetWorkOrderNotes(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCollection GetQueuedMessageNotes(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCategory CreateWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategory o)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategory o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCategoryCollection GetAllWorkOrderNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCategory GetWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategoryInfo info)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCategoryCollection FindWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            throw new NotImplementedException();
        }

        public WorkOrderNoteCategoryInfo GetWorkOrderNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public IssueDescriptionWorkOrderNoteCategoryCollection GetIssueDescriptionNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public IssueDescriptionWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info)
        {
            throw new NotImplementedException();
        }

        public IssueDescriptionWorkOrderNoteCategoryInfo GetIssueDescriptionNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public IssueDescriptionWorkOrderNoteCategory GetIssueDescriptionNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public IssueDescriptionWorkOrderNoteCategoryCollection FindIssueDescriptionWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            throw new NotImplementedException();
        }

        public void DeleteIssueDescriptionWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, IssueDescriptionWorkOrderNoteCategory o)
        {
            throw new NotImplementedException();
        }

        public TechnicianWorkOrderNoteCategoryCollection GetTechnicianNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public TechnicianWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, TechnicianWorkOrderNoteCategoryInfo info)
        {
            throw new NotImplementedException();
        }

        public TechnicianWorkOrderNoteCategoryInfo GetTechnicianNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public TechnicianWorkOrderNoteCategory GetTechnicianNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public TechnicianWorkOrderNoteCategoryCollection FindTechnicianWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            throw new NotImplementedException();
        }

        public void DeleteTechnicianWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, TechnicianWorkOrderNoteCategory o)
        {
            throw new NotImplementedException();
        }

        public ResolutionWorkOrderNoteCategoryCollection GetResolutionNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public ResolutionWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, ResolutionWorkOrderNoteCategoryInfo info)
        {
            throw new NotImplementedException();
        }

        public ResolutionWorkOrderNoteCategoryInfo GetResolutionNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public ResolutionWorkOrderNoteCategory GetResolutionNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public ResolutionWorkOrderNoteCategoryCollection FindResolutionWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            throw new NotImplementedException();
        }

        public void DeleteResolutionWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, ResolutionWorkOrderNoteCategory o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderAssetInfo GetWorkOrderAssetInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddress GetEmailMonitorAddress(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddressInfo GetEmailMonitorAddressInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddress Convert(SecurityCredentials credentials, DBSession session, EmailMonitorAddressInfo info)
        {
            throw new NotImplementedException();
        }

        public void PersistEmailMonitorAddress(SecurityCredentials credentials, DBSession session, EmailMonitorAddress o)
        {
            throw new NotImplementedException();
        }

        public void DeleteEmailMonitorAddress(SecurityCredentials credentials, DBSession session, EmailMonitorAddress o)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddressCollection GetAllEmailMonitorAddresses(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddressInfoCollection GetAllEmailMonitorAddressInfos(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddressCollection FindEmailMonitorAddressesByEmailAddress(SecurityCredentials credentials, DBSession session, string emailAddress)
        {
            throw new NotImplementedException();
        }

        public EmailMonitorAddressCollection FindEmailMonitorAddressesByDisplayName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw new NotImplementedException();
        }

        public EmailRequestPolicy GetEmailRequestPolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public EmailRequestPolicyCollection FindEmailRequestPoliciesByName(SecurityCredentials credentials, DBSession session, string policyName)
        {
            throw new NotImplementedException();
        }

        public EmailRequestPolicyCollection FindAllEnabledEmailRequestPolicies(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public OperatingSchedule GetMasterSchedule(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public Template GetTemplate(SecurityCredentials credentials, DBSession session, string templateName, int recipientType)
        {
            throw new NotImplementedException();
        }

        public RulesPolicyCollection FindRulesPolicies(SecurityCredentials credentials, DBSession session, string context, string name)
        {
            throw new NotImplementedException();
        }

        public int GetTaskBrowseViewCount(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }

        public IList GetTaskBrowseViews(SecurityCredentials credentials, DBSession session, IList parameters, IList orders, int pageSize, int pageNum)
        {
            throw new NotImplementedException();
        }

        public WorkOrderSchedule GetWorkOrderSchedule(SecurityCredentials credentials, DBSession session, object id)
        {
            throw new NotImplementedException();
        }

        public void DeleteWorkOrderSchedule(SecurityCredentials credentials, DBSession session, WorkOrderSchedule o)
        {
            throw new NotImplementedException();
        }

        public void PersistWorkOrderSchedule(SecurityCredentials credentials, DBSession session, WorkOrderSchedule o)
        {
            throw new NotImplementedException();
        }

        public WorkOrderScheduleCollection GetAllEnabledWorkOrderSchedules(SecurityCredentials credentials, DBSession session)
        {
            throw new NotImplementedException();
        }
    }
}
