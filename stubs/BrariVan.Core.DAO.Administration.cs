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
}
