// Stand-in for the product's administration data access objects (BrariVan.Core.DAO.Administration):
// tables of the in-memory store.
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// The Technician table.
    /// </summary>
    public class TechnicianDAO : DAO<Technician>
    {
        private static readonly TechnicianDAO _instance = new TechnicianDAO();

        public static TechnicianDAO Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// The OperatingSchedule table; the master schedule is a row of the data file.
    /// </summary>
    public class OperatingScheduleDAO : DAO<OperatingSchedule>
    {
        private static readonly OperatingScheduleDAO _instance = new OperatingScheduleDAO();

        public static OperatingScheduleDAO Instance()
        {
            return _instance;
        }
    }
}
