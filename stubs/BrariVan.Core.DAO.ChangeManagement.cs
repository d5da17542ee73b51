// Stand-in for the product's change management data access objects
// (BrariVan.Core.DAO.ChangeManagement): tables of the in-memory store.
using BrariVan.Core.BOM.ChangeManagement;

namespace BrariVan.Core.DAO.ChangeManagement
{
    /// <summary>
    /// The RequestForChange table: the requests for change raised for work orders.
    /// </summary>
    public class RequestForChangeDAO : DAO<RequestForChange>
    {
        private static readonly RequestForChangeDAO _instance = new RequestForChangeDAO();

        public static RequestForChangeDAO Instance()
        {
            return _instance;
        }
    }
}
