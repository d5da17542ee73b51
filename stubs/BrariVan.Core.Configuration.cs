using System;
using System.Collections.Generic;

namespace BrariVan.Core.Configuration
{
    public abstract class ConfigurationDataHandler { protected ConfigurationDataHandler(string componentName) { } protected abstract void SaveChangesCore(ConfigurationSection latestComponentRootSection); public abstract ConfigurationDataHandler GetDefaultValues(); }
    public class ConfigurationLocator { }
    public class ConfigurationSection { }
}
