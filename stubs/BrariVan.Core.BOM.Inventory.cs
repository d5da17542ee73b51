// Stand-in for the product's inventory business objects (BrariVan.Core.BOM.Inventory): the assets
// a work order can be about, kept in the in-memory store.
using System;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// An inventory asset (a computer, a device ...).
    /// </summary>
    [Serializable]
    public class Asset : BusinessObject
    {
        /// <summary>
        /// The asset's own identifier (e.g. its tag), not the row id.
        /// </summary>
        public string Identifier { get; set; }

        public string Name { get; set; }

        public AssetType Type { get; set; }
    }

    /// <summary>
    /// A kind of asset.
    /// </summary>
    [Serializable]
    public class AssetType : BusinessObject
    {
        public string Name { get; set; }

        /// <summary>
        /// The name in the current language; asset types are kept in one language.
        /// </summary>
        public string LocalizedName
        {
            get { return this.Name; }
        }
    }
}
