// Stand-in for the product's rules data access (BrariVan.Core.DAO.Rules): the rules policies'
// table in the in-memory store. Policies of every context (lifecycle, skill routing) share it
// and its ids.
using BrariVan.Core.BOM.Rules;

namespace BrariVan.Core.DAO.Rules
{
    /// <summary>
    /// The RulesPolicy table.
    /// </summary>
    public class RulesPolicyDAO : DAO<RulesPolicy>
    {
        private static readonly RulesPolicyDAO _instance = new RulesPolicyDAO();

        public static RulesPolicyDAO Instance()
        {
            return _instance;
        }
    }
}
