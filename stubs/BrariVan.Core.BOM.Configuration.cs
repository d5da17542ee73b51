using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Configuration
{
    public class ConfigurationEntry { }
}
