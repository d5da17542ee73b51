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
}
