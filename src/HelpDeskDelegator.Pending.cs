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
        public void DeleteWorkOrderType(SecurityCredentials credentials, DBSession dbSession, WorkOrderType workOrderType)
        {
            throw new NotImplementedException();
        }

        public void ApplyIncidentTemplate(SecurityCredentials credentials, DBSession session, Incident lockedIncident, IncidentTemplate incidentTemplate, TechnicianInfo loggedInTechnician, bool applyAllTemplateFields)
        {
            throw new NotImplementedException();
        }

        public bool IsValidTypeCombination(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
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

        public void DeleteServiceLevelAgreement(SecurityCredentials credentials, DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement)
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

        public IList GetAssignmentsForTemplateList(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            throw new NotImplementedException();
        }

        public WorkOrderStatus GetWorkOrderStatus(SecurityCredentials credentials, DBSession session, object id)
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

        public OperatingSchedule GetMasterSchedule(SecurityCredentials credentials, DBSession session)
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
