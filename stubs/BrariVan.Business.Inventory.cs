// Stand-in for the product's inventory component (BrariVan.Business.Inventory): the asset look-ups
// the help desk makes, over the in-memory store.
using System;
using System.Globalization;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Inventory
{
    /// <summary>
    /// Creates the inventory component for a caller.
    /// </summary>
    public static class InventoryFactory
    {
        public static Inventory GetInstance(SecurityCredentials credentials)
        {
            return new Inventory();
        }
    }

    /// <summary>
    /// The inventory component as one caller sees it; dispose it after use.
    /// </summary>
    public class Inventory : IDisposable
    {
        private bool _disposed;

        /// <summary>
        /// The asset with the id; ObjectNotFoundException when there is none.
        /// </summary>
        public Asset GetAsset(DBSession session, object id)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            Asset asset = DataStore.Find<Asset>(Convert.ToInt32(id, CultureInfo.InvariantCulture));
            if (asset == null)
            {
                throw new ObjectNotFoundException("No asset " + id + ".");
            }
            return asset;
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }
}
