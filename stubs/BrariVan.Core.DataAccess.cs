// Stand-in for the product's database access layer (BrariVan.Core.DataAccess). The database is
// not rebuilt: one in-memory store for the process holds a table per business object type, keyed
// by Id, and the rows every installation has are loaded on first use from the data file that the
// main code ships (HelpDeskData.xml beside the assembly). No SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using BrariVan.Core.BOM;
using BrariVan.Core.Credential;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// The caller's unit of work on the store: it carries the credentials. Connect returns the
    /// session itself for a using block; the store writes through, so SaveChanges and Close only
    /// end the unit of work.
    /// </summary>
    public class DBSession : IDisposable
    {
        private readonly SecurityCredentials _credentials;
        private bool _isOpen;

        public DBSession(SecurityCredentials credentials)
        {
            _credentials = credentials;
        }

        public static DBSession OpenNew(SecurityCredentials credentials)
        {
            return new DBSession(credentials);
        }

        public SecurityCredentials Credentials
        {
            get { return _credentials; }
        }

        /// <summary>
        /// The user name of the credentials, or an empty string.
        /// </summary>
        public string UserName
        {
            get { return _credentials == null || _credentials.UserName == null ? string.Empty : _credentials.UserName; }
        }

        public DBSession Connect()
        {
            _isOpen = true;
            return this;
        }

        public void SaveChanges()
        {
            if (!_isOpen)
            {
                throw new DataAccessException("The session is not connected.");
            }
        }

        public void Close()
        {
            _isOpen = false;
        }

        public void Dispose()
        {
            this.Close();
        }
    }

    /// <summary>
    /// Raised by the store.
    /// </summary>
    public class DataAccessException : Exception
    {
        public DataAccessException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Raised when a row asked for by id does not exist.
    /// </summary>
    public class ObjectNotFoundException : DataAccessException
    {
        public ObjectNotFoundException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The process's in-memory database: a table per business object type, each keyed by Id, and
    /// the locks, each a row of table name and id to the holder's user name.
    /// </summary>
    public static class DataStore
    {
        /// <summary>
        /// The name of the data file with the rows every installation has.
        /// </summary>
        public const string DataFileName = "HelpDeskData.xml";

        private static readonly object _sync = new object();
        private static Dictionary<Type, SortedDictionary<int, BusinessObject>> _tables;
        private static Dictionary<string, string> _locks;
        private static Dictionary<Type, int> _lastIds;

        public static object SyncRoot
        {
            get { return _sync; }
        }

        private static SortedDictionary<int, BusinessObject> Table(Type type)
        {
            lock (_sync)
            {
                EnsureLoaded();
                SortedDictionary<int, BusinessObject> table;
                if (!_tables.TryGetValue(type, out table))
                {
                    table = new SortedDictionary<int, BusinessObject>();
                    _tables[type] = table;
                }
                return table;
            }
        }

        public static T Find<T>(int id) where T : BusinessObject
        {
            lock (_sync)
            {
                BusinessObject row;
                return Table(typeof(T)).TryGetValue(id, out row) ? (T)row : null;
            }
        }

        public static List<T> FindAll<T>(Func<T, bool> predicate) where T : BusinessObject
        {
            lock (_sync)
            {
                return Table(typeof(T)).Values.Cast<T>().Where(row => predicate == null || predicate(row)).ToList();
            }
        }

        /// <summary>
        /// Adds or replaces the row; a row with no Id (0 or less) gets the table's next Id.
        /// </summary>
        public static void Persist<T>(T row) where T : BusinessObject
        {
            lock (_sync)
            {
                SortedDictionary<int, BusinessObject> table = Table(typeof(T));
                if (row.Id <= 0)
                {
                    int last;
                    _lastIds.TryGetValue(typeof(T), out last);
                    row.Id = Math.Max(last, table.Count == 0 ? 0 : table.Keys.Max()) + 1;
                }
                _lastIds[typeof(T)] = Math.Max(row.Id, _lastIds.ContainsKey(typeof(T)) ? _lastIds[typeof(T)] : 0);
                table[row.Id] = row;
            }
        }

        public static bool Delete<T>(int id) where T : BusinessObject
        {
            lock (_sync)
            {
                SortedDictionary<int, BusinessObject> table = Table(typeof(T));
                _locks.Remove(LockKey(typeof(T).Name, id));
                return table.Remove(id);
            }
        }

        private static string LockKey(string table, int id)
        {
            return table + "#" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The user name holding the lock on the row, or null.
        /// </summary>
        public static string GetLockHolder(string table, int id)
        {
            lock (_sync)
            {
                EnsureLoaded();
                string holder;
                return _locks.TryGetValue(LockKey(table, id), out holder) ? holder : null;
            }
        }

        /// <summary>
        /// Locks the row for the user; true when the user holds the lock afterwards.
        /// </summary>
        public static bool TryLock(string table, int id, string userName)
        {
            lock (_sync)
            {
                string holder = GetLockHolder(table, id);
                if (holder != null && !string.Equals(holder, userName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                _locks[LockKey(table, id)] = userName;
                return true;
            }
        }

        /// <summary>
        /// Releases the user's lock on the row; true when no lock of another user stands.
        /// </summary>
        public static bool Unlock(string table, int id, string userName)
        {
            lock (_sync)
            {
                string holder = GetLockHolder(table, id);
                if (holder != null && !string.Equals(holder, userName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                _locks.Remove(LockKey(table, id));
                return true;
            }
        }

        private static void EnsureLoaded()
        {
            if (_tables == null)
            {
                Load();
            }
        }

        /// <summary>
        /// Loads the data file: each element under the root is a row whose element name is the
        /// business object type and whose attributes are its property values.
        /// </summary>
        private static void Load()
        {
            _tables = new Dictionary<Type, SortedDictionary<int, BusinessObject>>();
            _locks = new Dictionary<string, string>();
            _lastIds = new Dictionary<Type, int>();
            string path = Path.Combine(AppContext.BaseDirectory, DataFileName);
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }
                Type type = FindBusinessObjectType(element.Name);
                if (type == null)
                {
                    throw new DataAccessException("Unknown table in " + DataFileName + ": " + element.Name);
                }
                BusinessObject row = (BusinessObject)Activator.CreateInstance(type);
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    PropertyInfo property = type.GetProperty(attribute.Name);
                    if (property == null)
                    {
                        throw new DataAccessException("Unknown column " + element.Name + "." + attribute.Name);
                    }
                    property.SetValue(row, ConvertValue(attribute.Value, property.PropertyType, element.Name));
                }
                Table(type)[row.Id] = row;
            }
        }

        private static object ConvertValue(string text, Type propertyType, string tableName)
        {
            Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            if (typeof(BusinessObject).IsAssignableFrom(type))
            {
                // A reference to a row loaded before, by its id.
                int id = int.Parse(text, CultureInfo.InvariantCulture);
                SortedDictionary<int, BusinessObject> table;
                BusinessObject row;
                if (_tables.TryGetValue(type, out table) && table.TryGetValue(id, out row))
                {
                    return row;
                }
                throw new DataAccessException("No " + type.Name + " " + text + " for " + tableName);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static Type FindBusinessObjectType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = exception.Types.Where(t => t != null).ToArray();
                }
                foreach (Type type in types)
                {
                    if (type.Name == name && typeof(BusinessObject).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        return type;
                    }
                }
            }
            return null;
        }
    }
}
