// Stand-in for the product's configuration data access objects (BrariVan.Core.DAO.Configuration):
// the tables of stored settings, their data types and configuration types in the in-memory store.
using System;
using System.Collections;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Configuration
{
    public class ConfigurationEntryDAO : DAO<ConfigurationEntry>
    {
        private static readonly ConfigurationEntryDAO _instance = new ConfigurationEntryDAO();

        public static ConfigurationEntryDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The entries whose key is one of the names (compared without regard to case).
        /// </summary>
        public ConfigurationEntryCollection FindConfigurationEntriesByKeyName(DBSession session, IList keyNames)
        {
            ConfigurationEntryCollection entries = new ConfigurationEntryCollection();
            entries.AddRange(this.FindAll(session, entry => keyNames.Cast<string>().Any(name => string.Equals(name, entry.Key, StringComparison.OrdinalIgnoreCase))));
            return entries;
        }

        /// <summary>
        /// The entry with the key (compared without regard to case), or null.
        /// </summary>
        public ConfigurationEntry GetConfigurationEntryByKeyName(DBSession session, string keyName)
        {
            return this.FindAll(session, entry => string.Equals(entry.Key, keyName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
    }

    public class ConfigurationDataTypeDAO : DAO<ConfigurationDataType>
    {
        private static readonly ConfigurationDataTypeDAO _instance = new ConfigurationDataTypeDAO();

        public static ConfigurationDataTypeDAO Instance()
        {
            return _instance;
        }

        public ConfigurationDataType GetTextDataType(DBSession session)
        {
            return this.GetByName(session, "Text");
        }

        public ConfigurationDataType GetIntDataType(DBSession session)
        {
            return this.GetByName(session, "Int");
        }

        /// <summary>
        /// The data type of that name, added on first use.
        /// </summary>
        private ConfigurationDataType GetByName(DBSession session, string name)
        {
            return FirstUse.FindOrAdd(this, session, row => row.Name == name, () => new ConfigurationDataType { Name = name });
        }
    }

    public class ConfigurationTypeDAO : DAO<ConfigurationType>
    {
        private const string SLaMTypeName = "SLaM";

        private static readonly ConfigurationTypeDAO _instance = new ConfigurationTypeDAO();

        public static ConfigurationTypeDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The configuration type of the software license work order templates, added on first use.
        /// </summary>
        public ConfigurationType GetSLaMType(DBSession session)
        {
            return FirstUse.FindOrAdd(this, session, row => row.Name == SLaMTypeName, () => new ConfigurationType { Name = SLaMTypeName });
        }
    }

    internal static class FirstUse
    {
        /// <summary>
        /// The first row that matches, or a new row from create, saved, when none does.
        /// </summary>
        internal static T FindOrAdd<T>(DAO<T> dao, DBSession session, Func<T, bool> match, Func<T> create) where T : BusinessObject
        {
            lock (DataStore.SyncRoot)
            {
                T row = dao.FindAll(session, match).FirstOrDefault();
                if (row == null)
                {
                    row = create();
                    dao.Persist(session, row);
                }
                return row;
            }
        }
    }
}
