/*
 * Keeps the body-ignore rules stored in the "Ignore Body" section of the shared monitor INI data,
 * plus a separate list of default body rules read from the component's own configuration. The
 * constructor fills the defaults first, then resolves the monitor locator and, when one is found,
 * loads the INI section into _rulesCollection. Assigning BodyRules in the other part of the class
 * raises the section's entry in ConfigurationUpdateFlags. SaveChangesCore writes the rules back
 * only while that entry is set.
 */
namespace BrariVan.Business.HelpDesk
{
    #region Using Directives

    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;

    using BrariVan.Utility.Common;
    using BrariVan.Core.Configuration;

    #endregion

    /* Class Definition */

    public partial class RulesForBodyConfiguration : ConfigurationDataHandler
    {
        #region Private Fields
        
        /// <summary>
        /// Key for the system locator lookup; the senders and subjects handlers use the same key
        /// and file name, so all three read and write one INI content under different section
        /// names.
        /// </summary>
        private static readonly string _monitorConfigLocatorKey = "MonitorConfig";
        private static readonly string _monitorConfigFileName = "tiMonitor.ini";

        /// <summary>
        /// Also the key into ConfigurationUpdateFlags, so the BodyRules setter and SaveChangesCore
        /// check the same flag.
        /// </summary>
        private const string _sectionName = "Ignore Body"; // section name in tiMonitor.ini where the rules are kept
        private const string _defaultRulesSection = "Rules"; // section name in config where the default rules are kept
        private const string _defaultRulesBodySection = "rulesForBody"; // section name default rules in config
        private const string _defaultRulesBodyDetails = "valueDetails"; // attribute name of default rules section in config
        private const string _defaultRulesBodyText = "valueText"; // attriubte value of default rules section in config

        /// <summary>
        /// Holds the rules read from the INI section; stays null when no locator or root section is
        /// found, and BodyRules then returns null.
        /// </summary>
        private StringCollection _rulesCollection;
        private ConfigurationLocator _monitorConfigLocator;
        /// <summary>
        /// Filled by DefaultRuleForBodyValues, or created empty on first read of
        /// RulesForBodyDefaultValues if no default was added.
        /// </summary>
        private StringCollection _rulesForBodyDefaultValues;
        #endregion

        #region Internal Construction

        /// <summary>
        /// Defaults are read from ComponentRootSection after the base constructor has run with the
        /// HelpDesk namespace. The monitor INI is loaded only when the locator lookup returns
        /// non-null, so a missing locator leaves BodyRules null without raising an error.
        /// </summary>
        internal RulesForBodyConfiguration() : base(typeof(HelpDesk).Namespace)
        {
            DefaultRuleForBodyValues();
            _monitorConfigLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(_monitorConfigLocatorKey);
            if(_monitorConfigLocator != null)
            {
                LoadRulesBodyConfiguration();
            }
        }

        #endregion

        #region Configuration Specific Implementation

        /// <summary>
        /// Loads the rules for tiMonitor.ini.
        /// </summary>
        private void LoadRulesBodyConfiguration()
        {
            // The configuration instance is disposed when loading ends, whether or not a root
            // section is found.
            using(Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection configSection = config.GetRootSection(_monitorConfigLocator);
                if(configSection != null)
                {
                    // The INI content is held as bytes, so it is written out as a temporary
                    // tiMonitor.ini that the INI wrapper can read a section from.
                    byte[] contentBytes = configSection.ConfigurationData.Content;
                    INIWrapper iniConfigFile = INIHandler.ConvertByteArrayToFile(_monitorConfigFileName, contentBytes);
                    try
                    {
                        _rulesCollection = iniConfigFile.GetINISection(_sectionName);
                    }
                    finally
                    {
                        // The temporary file is removed even when reading the section throws.
                        if(iniConfigFile != null)
                        {
                            iniConfigFile.DeleteTemporaryINIFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the changes core.
        /// </summary>
        /// <param name="latestComponentRootSection">The latest component root section.</param>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            // Nothing is written unless the "Ignore Body" flag was set by assigning BodyRules.
            using(Configuration config = ConfigurationFactory.GetInstance())
            {
                if(this.ConfigurationUpdateFlags[_sectionName])
                {
                    ConfigurationSection configSection = config.GetRootSection(_monitorConfigLocator);
                    if(configSection != null)
                    {
                        // The bytes are fetched from the store again rather than reused from
                        // loading, so the section is written into the content as it is stored now,
                        // not as it was at construction.
                        byte[] contentBytes = configSection.ConfigurationData.Content;
                        INIWrapper iniConfigFile = INIHandler.ConvertByteArrayToFile(_monitorConfigFileName, contentBytes);
                        try
                        {
                            if(this.ConfigurationUpdateFlags[_sectionName])
                            {
                                iniConfigFile.WriteINISection(_sectionName, BodyRules);
                            }
                            // The edited temporary file is turned back into bytes and placed on
                            // the same section object before SetSection stores it under the
                            // monitor locator.
                            byte[] newContentBytes = INIHandler.ConvertINIFileToByteArray(iniConfigFile);
                            configSection.ConfigurationData.Content = newContentBytes;
                            config.SetSection(_monitorConfigLocator, configSection);
                        }
                        finally
                        {
                            if(iniConfigFile != null)
                            {
                                iniConfigFile.DeleteTemporaryINIFile();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default value for Rule for body.
        /// </summary>
        public void DefaultRuleForBodyValues()
        {
            // The Rules subsection holds a list parameter, rulesForBody. Each list entry names a
            // further subsection whose attribute, read with the names valueDetails and valueText,
            // becomes one default rule. For example, entries "a" and "b" whose subsections hold
            // the texts "x" and "y" append "x" and then "y". Entries with no matching subsection
            // are skipped. Texts are added as returned, even when empty. Each call appends again,
            // so calling this a second time repeats every entry.
            ConfigurationSection section = this.ComponentRootSection.GetSubsection(_defaultRulesSection); //Rules
            if(section != null)
            {
                if(section.GetParameter(_defaultRulesBodySection) != null)
                {
                    // The explicit cast throws InvalidCastException if the parameter exists but is
                    // not a ListConfigurationParameter.
                    ListConfigurationParameter rulesBodyNodeList = (ListConfigurationParameter)section.GetParameter(_defaultRulesBodySection);
                    if(rulesBodyNodeList != null)
                    {
                        Collection<string> rulesBodyValues = rulesBodyNodeList.Value;
                        foreach(string value in rulesBodyValues)
                        {
                            ConfigurationSection subSection = section.GetSubsection(value);
                            if(subSection != null)
                            {
                                string ruleBody = subSection.GetAttributeValue(_defaultRulesBodyDetails, _defaultRulesBodyText);
                                if(_rulesForBodyDefaultValues == null)
                                {
                                    _rulesForBodyDefaultValues = new StringCollection();
                                }
                                _rulesForBodyDefaultValues.Add(ruleBody);
                            }
                        }
                    }
                }
            }
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
