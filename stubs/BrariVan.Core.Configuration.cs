// Stand-in for the product's configuration service (BrariVan.Core.Configuration). A component's
// settings are one XML file beside the assembly, "<component name>.config.xml": nested <section>
// elements holding <parameter> elements (every XML attribute but name is a parameter attribute) and
// <list> elements (a list of <value> texts). A <locator key="..." file="..."/> under a settings
// file's root names a system configuration file beside it (e.g. an INI file), whose content is
// handed out as bytes. The shipped defaults are "<component name>.config.default.xml". One lock
// per process is held from ConfigurationFactory.GetInstance until the Configuration is disposed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Names a configuration file.
    /// </summary>
    public class ConfigurationLocator
    {
        public ConfigurationLocator(string path)
        {
            this.Path = path;
        }

        public string Path { get; private set; }

        /// <summary>
        /// The file with the shipped default values of an XML settings file.
        /// </summary>
        internal string DefaultsPath
        {
            get { return System.IO.Path.ChangeExtension(this.Path, ".default.xml"); }
        }
    }

    public static class ConfigurationLocatorFactory
    {
        /// <summary>
        /// The settings file of the component, or null for a component without a name.
        /// </summary>
        public static ConfigurationLocator GetComponentLocator(string componentName)
        {
            return string.IsNullOrEmpty(componentName) ? null : new ConfigurationLocator(Path.Combine(AppContext.BaseDirectory, componentName + ".config.xml"));
        }

        /// <summary>
        /// The file that a locator element of a settings file names for the key, or null.
        /// </summary>
        public static ConfigurationLocator GetSystemConfigurationLocator(string key)
        {
            using (Configuration config = ConfigurationFactory.GetInstance())
            {
                foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.config.xml"))
                {
                    XmlDocument document = config.GetRootSection(new ConfigurationLocator(file)).Document;
                    foreach (XmlElement locator in document.DocumentElement.SelectNodes("locator"))
                    {
                        if (locator.GetAttribute("key") == key)
                        {
                            return new ConfigurationLocator(Path.Combine(AppContext.BaseDirectory, locator.GetAttribute("file")));
                        }
                    }
                }
            }
            return null;
        }
    }

    public static class ConfigurationFactory
    {
        /// <summary>
        /// Takes the process's configuration lock until the returned object is disposed.
        /// </summary>
        public static Configuration GetInstance()
        {
            return new Configuration();
        }
    }

    /// <summary>
    /// Reads and writes configuration files while holding the process's configuration lock.
    /// </summary>
    public sealed class Configuration : IDisposable
    {
        private static readonly object _sync = new object();
        private bool _disposed;

        internal Configuration()
        {
            Monitor.Enter(_sync);
        }

        /// <summary>
        /// The file's root section, or null when the file does not exist.
        /// </summary>
        public ConfigurationSection GetRootSection(ConfigurationLocator locator)
        {
            return locator == null ? null : ConfigurationSection.Read(locator.Path);
        }

        /// <summary>
        /// The root section of the shipped defaults, or of the file itself when it has none.
        /// </summary>
        internal ConfigurationSection GetDefaultRootSection(ConfigurationLocator locator)
        {
            return ConfigurationSection.Read(locator.DefaultsPath) ?? this.GetRootSection(locator);
        }

        /// <summary>
        /// Writes the section's file: its XML document, or its content bytes.
        /// </summary>
        public void SetSection(ConfigurationLocator locator, ConfigurationSection section)
        {
            if (section.Document != null)
            {
                using (XmlWriter writer = XmlWriter.Create(locator.Path, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    section.Document.Save(writer);
                }
            }
            else
            {
                File.WriteAllBytes(locator.Path, section.ConfigurationData.Content);
            }
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                Monitor.Exit(_sync);
            }
        }
    }

    /// <summary>
    /// The raw content of a configuration file.
    /// </summary>
    public class ConfigurationData
    {
        public byte[] Content { get; set; }
    }

    /// <summary>
    /// A section of a settings file, found again from the root by its path of section names on
    /// every use, so it follows the root when the root's document is replaced.
    /// </summary>
    public class ConfigurationSection
    {
        private readonly ConfigurationSection _root;
        private readonly string[] _path;
        private XmlDocument _document;

        internal ConfigurationSection(XmlDocument document, byte[] content)
        {
            _root = this;
            _path = new string[0];
            _document = document;
            this.ConfigurationData = new ConfigurationData { Content = content };
        }

        private ConfigurationSection(ConfigurationSection root, string[] path)
        {
            _root = root;
            _path = path;
        }

        /// <summary>
        /// The content of the file; set only on a root section.
        /// </summary>
        public ConfigurationData ConfigurationData { get; private set; }

        /// <summary>
        /// The XML document of the root, null for a file that is not XML.
        /// </summary>
        internal XmlDocument Document
        {
            get { return _root._document; }
            set { _root._document = value; }
        }

        private XmlElement Element
        {
            get
            {
                XmlElement element = this.Document == null ? null : this.Document.DocumentElement;
                foreach (string name in _path)
                {
                    element = element == null ? null : FindChild(element, name, "section");
                }
                return element;
            }
        }

        internal static ConfigurationSection Read(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            byte[] content = File.ReadAllBytes(path);
            XmlDocument document = null;
            if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                document = new XmlDocument();
                document.PreserveWhitespace = true;
                document.Load(new MemoryStream(content));
            }
            return new ConfigurationSection(document, content);
        }

        /// <summary>
        /// An empty settings root named after the component.
        /// </summary>
        internal static ConfigurationSection CreateEmpty(string name)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("section");
            root.SetAttribute("name", name);
            document.AppendChild(root);
            return new ConfigurationSection(document, null);
        }

        private static XmlElement FindChild(XmlElement parent, string name, params string[] elementNames)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child != null && Array.IndexOf(elementNames, child.Name) >= 0 && child.GetAttribute("name") == name)
                {
                    return child;
                }
            }
            return null;
        }

        public ConfigurationSection GetSubsection(string name)
        {
            XmlElement element = this.Element;
            if (element == null || FindChild(element, name, "section") == null)
            {
                return null;
            }
            List<string> path = new List<string>(_path);
            path.Add(name);
            return new ConfigurationSection(_root, path.ToArray());
        }

        /// <summary>
        /// The parameter or list of that name, or null.
        /// </summary>
        public ConfigurationParameter GetParameter(string name)
        {
            XmlElement element = this.Element;
            return element == null ? null : ConfigurationParameter.Create(FindChild(element, name, "parameter", "list"));
        }

        public Dictionary<string, ConfigurationParameter> GetParameters()
        {
            Dictionary<string, ConfigurationParameter> parameters = new Dictionary<string, ConfigurationParameter>();
            XmlElement element = this.Element;
            if (element != null)
            {
                foreach (XmlNode node in element.ChildNodes)
                {
                    if (node.Name == "parameter" || node.Name == "list")
                    {
                        ConfigurationParameter parameter = ConfigurationParameter.Create((XmlElement)node);
                        parameters[parameter.Name] = parameter;
                    }
                }
            }
            return parameters;
        }

        /// <summary>
        /// The value of the parameter's attribute, or null when either is missing.
        /// </summary>
        public string GetAttributeValue(string parameterName, string attributeName)
        {
            ConfigurationParameter parameter = this.GetParameter(parameterName);
            ParameterAttribute attribute = parameter == null ? null : parameter.GetAttribute(attributeName);
            return attribute == null ? null : attribute.Value;
        }

        /// <summary>
        /// Sets the parameter's attribute, adding the parameter when it is missing.
        /// </summary>
        public void SetParameterAttributeValue(string parameterName, string attributeName, string value)
        {
            XmlElement section = this.Element;
            XmlElement parameter = FindChild(section, parameterName, "parameter", "list");
            if (parameter == null)
            {
                parameter = (XmlElement)section.AppendChild(this.Document.CreateElement("parameter"));
                parameter.SetAttribute("name", parameterName);
            }
            parameter.SetAttribute(attributeName, value);
        }
    }

    /// <summary>
    /// A named parameter of a section with its attributes.
    /// </summary>
    public class ConfigurationParameter
    {
        private readonly XmlElement _element;

        internal ConfigurationParameter(XmlElement element)
        {
            _element = element;
        }

        internal static ConfigurationParameter Create(XmlElement element)
        {
            if (element == null)
            {
                return null;
            }
            return element.Name == "list" ? new ListConfigurationParameter(element) : new ConfigurationParameter(element);
        }

        public string Name
        {
            get { return _element.GetAttribute("name"); }
        }

        protected XmlElement Element
        {
            get { return _element; }
        }

        /// <summary>
        /// The attribute of that name, or null.
        /// </summary>
        public ParameterAttribute GetAttribute(string name)
        {
            XmlAttribute attribute = name == "name" ? null : _element.GetAttributeNode(name);
            return attribute == null ? null : new ParameterAttribute(attribute.Value);
        }
    }

    /// <summary>
    /// A parameter whose value is a list of texts.
    /// </summary>
    public class ListConfigurationParameter : ConfigurationParameter
    {
        internal ListConfigurationParameter(XmlElement element) : base(element)
        {
        }

        public Collection<string> Value
        {
            get
            {
                Collection<string> values = new Collection<string>();
                foreach (XmlNode node in this.Element.SelectNodes("value"))
                {
                    values.Add(node.InnerText);
                }
                return values;
            }
        }
    }

    public class ParameterAttribute
    {
        public ParameterAttribute(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }
    }

    /// <summary>
    /// Which settings were changed since loading; a name never set reads false. A null name stands
    /// for a setting that was not loaded: it is never flagged.
    /// </summary>
    public class ConfigurationUpdateFlags
    {
        private readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();
        private bool _all;

        public bool this[string name]
        {
            get
            {
                bool value;
                return name != null && (_all || (_flags.TryGetValue(name, out value) && value));
            }
            set
            {
                if (name != null)
                {
                    _flags[name] = value;
                }
            }
        }

        internal void Reset(bool all)
        {
            _flags.Clear();
            _all = all;
        }
    }

    /// <summary>
    /// Base of a component's settings: loads the component's root section, and SaveChanges hands
    /// the latest root section to SaveChangesCore and writes it back.
    /// </summary>
    public abstract class ConfigurationDataHandler
    {
        private readonly string _componentName;
        private readonly ConfigurationLocator _locator;
        private readonly ConfigurationSection _componentRootSection;
        private readonly ConfigurationUpdateFlags _configurationUpdateFlags = new ConfigurationUpdateFlags();

        protected ConfigurationDataHandler(string componentName)
        {
            _componentName = componentName;
            _locator = ConfigurationLocatorFactory.GetComponentLocator(componentName);
            using (Configuration config = ConfigurationFactory.GetInstance())
            {
                _componentRootSection = config.GetRootSection(_locator) ?? ConfigurationSection.CreateEmpty(componentName);
            }
        }

        protected ConfigurationSection ComponentRootSection
        {
            get { return _componentRootSection; }
        }

        protected ConfigurationUpdateFlags ConfigurationUpdateFlags
        {
            get { return _configurationUpdateFlags; }
        }

        /// <summary>
        /// Writes the changed settings into the latest settings of the component and clears the
        /// update flags.
        /// </summary>
        public void SaveChanges()
        {
            using (Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection latest = config.GetRootSection(_locator);
                this.SaveChangesCore(latest ?? ConfigurationSection.CreateEmpty(_componentName));
                if (latest != null)
                {
                    config.SetSection(_locator, latest);
                }
            }
            _configurationUpdateFlags.Reset(false);
        }

        protected abstract void SaveChangesCore(ConfigurationSection latestComponentRootSection);

        public abstract ConfigurationDataHandler GetDefaultValues();

        /// <summary>
        /// Replaces the loaded settings with the shipped defaults and marks every setting changed.
        /// </summary>
        protected void RestoreDefaultValues()
        {
            if (_locator != null)
            {
                using (Configuration config = ConfigurationFactory.GetInstance())
                {
                    ConfigurationSection defaults = config.GetDefaultRootSection(_locator);
                    if (defaults != null)
                    {
                        _componentRootSection.Document = defaults.Document;
                    }
                }
            }
            _configurationUpdateFlags.Reset(true);
        }

        /// <summary>
        /// Whether the parameter's "enable" attribute holds true.
        /// </summary>
        protected static bool IsEnabled(ConfigurationSection section, string parameterName)
        {
            bool enabled;
            return bool.TryParse(section.GetAttributeValue(parameterName, "enable"), out enabled) && enabled;
        }
    }

    /// <summary>
    /// Writes an INI file's content to a temporary file and reads it back.
    /// </summary>
    public static class INIHandler
    {
        public static INIWrapper ConvertByteArrayToFile(string fileName, byte[] content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + fileName);
            File.WriteAllBytes(path, content ?? new byte[0]);
            return new INIWrapper(path);
        }

        public static byte[] ConvertINIFileToByteArray(INIWrapper iniFile)
        {
            return File.ReadAllBytes(iniFile.FilePath);
        }
    }

    /// <summary>
    /// A temporary INI file: "[name]" lines start sections, each other line of a section is one
    /// entry, ";" starts a comment line.
    /// </summary>
    public class INIWrapper
    {
        public INIWrapper(string filePath)
        {
            this.FilePath = filePath;
        }

        public string FilePath { get; private set; }

        private static bool IsHeader(string line, out string name)
        {
            bool isHeader = line.StartsWith("[") && line.EndsWith("]");
            name = isHeader ? line.Substring(1, line.Length - 2).Trim() : null;
            return isHeader;
        }

        /// <summary>
        /// The entries of the section; empty when the section is missing.
        /// </summary>
        public StringCollection GetINISection(string sectionName)
        {
            StringCollection entries = new StringCollection();
            bool inSection = false;
            foreach (string text in File.ReadAllLines(this.FilePath))
            {
                string line = text.Trim();
                string name;
                if (IsHeader(line, out name))
                {
                    inSection = string.Equals(name, sectionName, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && line.Length > 0 && !line.StartsWith(";"))
                {
                    entries.Add(line);
                }
            }
            return entries;
        }

        /// <summary>
        /// Replaces the entries of the section, adding the section at the end when it is missing.
        /// </summary>
        public void WriteINISection(string sectionName, StringCollection entries)
        {
            List<string> lines = new List<string>();
            bool inSection = false;
            bool written = false;
            foreach (string text in File.ReadAllLines(this.FilePath))
            {
                string name;
                if (IsHeader(text.Trim(), out name))
                {
                    inSection = string.Equals(name, sectionName, StringComparison.OrdinalIgnoreCase);
                    if (inSection && !written)
                    {
                        lines.Add(text);
                        AddEntries(lines, entries);
                        written = true;
                        continue;
                    }
                }
                if (!inSection)
                {
                    lines.Add(text);
                }
            }
            if (!written)
            {
                lines.Add("[" + sectionName + "]");
                AddEntries(lines, entries);
            }
            File.WriteAllLines(this.FilePath, lines);
        }

        private static void AddEntries(List<string> lines, StringCollection entries)
        {
            if (entries != null)
            {
                foreach (string entry in entries)
                {
                    lines.Add(entry);
                }
            }
        }

        public void DeleteTemporaryINIFile()
        {
            File.Delete(this.FilePath);
        }
    }

    public class ConfigurationErrorCode : ErrorCode
    {
        [DefaultErrorMessage("The component could not be started from its configuration: {0}")]
        public static readonly ConfigurationErrorCode ConfigurationBoostrapError = new ConfigurationErrorCode("Core.Configuration.001");

        protected ConfigurationErrorCode(string code) : base(code)
        {
        }
    }

    /// <summary>
    /// Raised when the configuration does not allow the component to work.
    /// </summary>
    [Serializable]
    public class ConfigurationException : BaseException
    {
        public ConfigurationException(ErrorCode code, params object[] parameters) : base(code, parameters)
        {
        }
    }
}
