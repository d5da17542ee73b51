using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
    public class Asset { }
}
