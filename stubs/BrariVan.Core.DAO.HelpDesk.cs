// Stand-in for the product's help desk data access objects (BrariVan.Core.DAO.HelpDesk): tables of
// the in-memory store. Incidents and assignments are rows of the one WorkOrder table.
using System.Linq;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.HelpDesk
{
    /// <summary>
    /// The WorkOrder table: incidents and assignments, sharing one sequence of ids.
    /// </summary>
    public class WorkOrderDAO : DAO<WorkOrder>
    {
        private static readonly WorkOrderDAO _instance = new WorkOrderDAO();

        public static WorkOrderDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The infos of the assignments of the incident, by id.
        /// </summary>
        public WorkOrderInfoCollection FindAllInfos(DBSession session, int parentIncidentId)
        {
            WorkOrderInfoCollection infos = new WorkOrderInfoCollection();
            infos.AddRange(this.FindAll(session, row => row is Assignment && ((Assignment)row).ParentIncidentId == parentIncidentId)
                .Select(row => new WorkOrderInfo(row)));
            return infos;
        }
    }

    /// <summary>
    /// The Solution table of the knowledge base.
    /// </summary>
    public class SolutionDAO : DAO<Solution>
    {
        private static readonly SolutionDAO _instance = new SolutionDAO();

        public static SolutionDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The KnowledgeBaseType table: the knowledge base topics.
    /// </summary>
    public class KnowledgeBaseTypeDAO : DAO<KnowledgeBaseType>
    {
        private static readonly KnowledgeBaseTypeDAO _instance = new KnowledgeBaseTypeDAO();

        public static KnowledgeBaseTypeDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderLifecycleState table; a work order's state is kept under its id.
    /// </summary>
    public class WorkOrderLifecycleStateDAO : DAO<WorkOrderLifecycleState>
    {
        private static readonly WorkOrderLifecycleStateDAO _instance = new WorkOrderLifecycleStateDAO();

        public static WorkOrderLifecycleStateDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderStatus table.
    /// </summary>
    public class WorkOrderStatusDAO : DAO<WorkOrderStatus>
    {
        private static readonly WorkOrderStatusDAO _instance = new WorkOrderStatusDAO();

        public static WorkOrderStatusDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderNote table: the notes of every kind, each with its work order's id.
    /// </summary>
    public class WorkOrderNoteDAO : DAO<WorkOrderNote>
    {
        private static readonly WorkOrderNoteDAO _instance = new WorkOrderNoteDAO();

        public static WorkOrderNoteDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderAutoLogEntry table: what the saves of the work orders recorded.
    /// </summary>
    public class WorkOrderAutoLogEntryDAO : DAO<WorkOrderAutoLogEntry>
    {
        private static readonly WorkOrderAutoLogEntryDAO _instance = new WorkOrderAutoLogEntryDAO();

        public static WorkOrderAutoLogEntryDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderType table: types, subtypes and categories.
    /// </summary>
    public class WorkOrderTypeDAO : DAO<WorkOrderType>
    {
        private static readonly WorkOrderTypeDAO _instance = new WorkOrderTypeDAO();

        public static WorkOrderTypeDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderNoteCategory table: the note categories of every kind.
    /// </summary>
    public class WorkOrderNoteCategoryDAO : DAO<WorkOrderNoteCategory>
    {
        private static readonly WorkOrderNoteCategoryDAO _instance = new WorkOrderNoteCategoryDAO();

        public static WorkOrderNoteCategoryDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The IncidentTemplate table.
    /// </summary>
    public class IncidentTemplateDAO : DAO<IncidentTemplate>
    {
        private static readonly IncidentTemplateDAO _instance = new IncidentTemplateDAO();

        public static IncidentTemplateDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The AssignmentTemplate table: the assignment templates of every incident template.
    /// </summary>
    public class AssignmentTemplateDAO : DAO<AssignmentTemplate>
    {
        private static readonly AssignmentTemplateDAO _instance = new AssignmentTemplateDAO();

        public static AssignmentTemplateDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The ServiceLevelAgreement table.
    /// </summary>
    public class ServiceLevelAgreementDAO : DAO<ServiceLevelAgreement>
    {
        private static readonly ServiceLevelAgreementDAO _instance = new ServiceLevelAgreementDAO();

        public static ServiceLevelAgreementDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The WorkOrderSchedule table: the schedules of recurring work orders.
    /// </summary>
    public class WorkOrderScheduleDAO : DAO<WorkOrderSchedule>
    {
        private static readonly WorkOrderScheduleDAO _instance = new WorkOrderScheduleDAO();

        public static WorkOrderScheduleDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The EmailMonitorAddress table: the mailboxes the mail monitor reads.
    /// </summary>
    public class EmailMonitorAddressDAO : DAO<EmailMonitorAddress>
    {
        private static readonly EmailMonitorAddressDAO _instance = new EmailMonitorAddressDAO();

        public static EmailMonitorAddressDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The EmailRequestPolicy table.
    /// </summary>
    public class EmailRequestPolicyDAO : DAO<EmailRequestPolicy>
    {
        private static readonly EmailRequestPolicyDAO _instance = new EmailRequestPolicyDAO();

        public static EmailRequestPolicyDAO Instance()
        {
            return _instance;
        }
    }
}
