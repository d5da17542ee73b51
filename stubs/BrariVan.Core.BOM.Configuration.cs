// Stand-in for the product's configuration business objects (BrariVan.Core.BOM.Configuration): the
// settings kept in the database, each a key with its value, data type and configuration type.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Configuration
{
    /// <summary>
    /// A stored setting: a key and its value; long texts are kept in ValueExtension.
    /// </summary>
    [Serializable]
    public class ConfigurationEntry : BusinessObject
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public string ValueExtension { get; set; }

        public ConfigurationDataType ConfigurationDataType { get; set; }

        public ConfigurationType ConfigurationType { get; set; }
    }

    /// <summary>
    /// The kind of value a setting holds, e.g. Text or Int.
    /// </summary>
    [Serializable]
    public class ConfigurationDataType : BusinessObject
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The group a setting belongs to, e.g. SLaM.
    /// </summary>
    [Serializable]
    public class ConfigurationType : BusinessObject
    {
        public string Name { get; set; }
    }

    public class ConfigurationEntryCollection : List<ConfigurationEntry>
    {
        /// <summary>
        /// The entry with the key (compared without regard to case), or null.
        /// </summary>
        public ConfigurationEntry this[string keyName]
        {
            get { return this.Find(entry => string.Equals(entry.Key, keyName, StringComparison.OrdinalIgnoreCase)); }
        }

        public bool ContainsEntryWithKeyName(string keyName)
        {
            return this[keyName] != null;
        }
    }
}
