// Stand-in for the product's system health service (BrariVan.Core.SystemHealth): the hook it calls
// when a health item's status changed.
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.SystemHealth
{
    /// <summary>
    /// Handles a health item after its status changed, inside the caller's session.
    /// </summary>
    public interface IHealthItemStatusChangedHandler
    {
        void HandleHealthItemStatusChanged(DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType);
    }
}
