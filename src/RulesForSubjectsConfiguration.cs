/*
 * Reads and writes the subject-ignore rules kept in the "Ignore Subject" section of the shared
 * monitor INI data. It also builds default subject rules from the component configuration, each
 * with a numeric metadata id. The constructor loads the defaults first, then loads the INI section
 * into _rulesCollection if the monitor locator resolves. Assigning SubjectRules sets the section's
 * update flag. SaveChangesCore writes the rules back into freshly read INI content only while that
 * flag is set.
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

    public partial class RulesForSubjectsConfiguration : ConfigurationDataHandler
    {
        #region Private Fields
        
        /// <summary>
        /// The locator key and file name match those of the body and senders handlers, so the three
        /// share one INI content and differ only in section name.
        /// </summary>
        private static readonly string _monitorConfigLocatorKey = "MonitorConfig";
        private static readonly string _monitorConfigFileName = "tiMonitor.ini";

        /// <summary>
        /// Also used as the key into ConfigurationUpdateFlags, tying the SubjectRules setter to
        /// SaveChangesCore.
        /// </summary>
        private const string _sectionName = "Ignore Subject"; // section name in tiMonitor.ini where the rules are kept
        private const string _defaultRulesSection = "Rules"; // section name in config where the default rules are kept
        private const string _defaultRulesSubjectsSection = "rulesForSubjects"; // section name default rules in config
        private const string _defaultRulesSubjectsDetails = "valueDetails"; // attribute name of default rules section in config
        private const string _defaultRulesSubjectsText = "valueText"; // attriubte valueText of default rules section in config
        /// <summary>
        /// Read with the same details name as the rule text, then parsed as an int.
        /// </summary>
        private const string _defaultRulesSubjectsMetadataId = "MetadataId"; // attriubte id value of default rules section in config

        /// <summary>
        /// Loaded rules; null until an INI section is read, and still null when the locator or root
        /// section is missing.
        /// </summary>
        private StringCollection _rulesCollection;
        private ConfigurationLocator _monitorConfigLocator;
        private RulesForSubjectsCollection _rulesSubjectsCollection;
        #endregion

        #region Internal Construction

        /// <summary>
        /// ComponentRootSection is read for defaults after the base constructor has run. The INI is
        /// loaded only when the locator lookup succeeds, so a null locator leaves SubjectRules null
        /// without an error.
        /// </summary>
        internal RulesForSubjectsConfiguration() : base(typeof(HelpDesk).Namespace)
        {
            DefaultRuleForSubjectsValues();
            _monitorConfigLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(_monitorConfigLocatorKey);
            if(_monitorConfigLocator != null)
            {
                LoadRulesSubjectsConfiguration();
            }
        }

        #endregion

        #region Configuration Specific Implementation

        /// <summary>
        /// Loads the rules for tiMonitor.ini.
        /// </summary>
        private void LoadRulesSubjectsConfiguration()
        {
            using(Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection configSection = config.GetRootSection(_monitorConfigLocator);
                if(configSection != null)
                {
                    // The stored bytes are written to a temporary tiMonitor.ini so the INI wrapper
                    // can read the section from a file.
                    byte[] contentBytes = configSection.ConfigurationData.Content;
                    INIWrapper iniConfigFile = INIHandler.ConvertByteArrayToFile(_monitorConfigFileName, contentBytes);
                    try
                    {
                        _rulesCollection = iniConfigFile.GetINISection(_sectionName);
                    }
                    finally
                    {
                        // The temporary file is deleted whether or not reading the section threw.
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
            using(Configuration config = ConfigurationFactory.GetInstance())
            {
                // Skips all store access unless SubjectRules was assigned a different collection.
                if(this.ConfigurationUpdateFlags[_sectionName])
                {
                    ConfigurationSection configSection = config.GetRootSection(_monitorConfigLocator);
                    if(configSection != null)
                    {
                        // The content is fetched from the store again, not reused from loading, so
                        // the write starts from the latest stored bytes.
                        byte[] contentBytes = configSection.ConfigurationData.Content;
                        INIWrapper iniConfigFile = INIHandler.ConvertByteArrayToFile(_monitorConfigFileName, contentBytes);
                        try
                        {
                            iniConfigFile.WriteINISection(_sectionName, SubjectRules);
                            // The updated file is turned back into bytes, assigned to the
                            // section's content and saved with SetSection under the monitor
                            // locator.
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
        /// Default value for rule for subjects.
        /// </summary>
        public void DefaultRuleForSubjectsValues()
        {

            // Each name listed in the rulesForSubjects parameter of the Rules subsection names a
            // subsection holding a rule text and a metadata id. For example, entry "t1" with text
            // "Out of office" and MetadataId "3" adds a RulesForSubjects built from "Out of
            // office" and 3. Each call appends again, so calling this a second time repeats every
            // entry.
            ConfigurationSection section = this.ComponentRootSection.GetSubsection(_defaultRulesSection); //Rules
            if (section!=null)
            {
                ListConfigurationParameter rulesSubjectNodeList = (ListConfigurationParameter)section.GetParameter(_defaultRulesSubjectsSection);
                if (rulesSubjectNodeList != null)
                {
                    Collection<string> rulesSubjectValues = rulesSubjectNodeList.Value;
                    // TryParse overwrites this on every pass, setting 0 for missing or non-numeric
                    // text, so no entry inherits the previous id: "3" gives 3, "x" gives 0.
                    int metadataid = 0;
                    foreach (string value in rulesSubjectValues)
                    {
                        ConfigurationSection subSection = section.GetSubsection(value);
                        string ruleSubject = subSection.GetAttributeValue(_defaultRulesSubjectsDetails, _defaultRulesSubjectsText);
                        int.TryParse(subSection.GetAttributeValue(_defaultRulesSubjectsDetails, _defaultRulesSubjectsMetadataId), out metadataid);                        

                        // Entries without text are dropped. If none remain, the field stays null
                        // until the public getter creates it empty.
                        if(!string.IsNullOrEmpty(ruleSubject))
                        {
                            RulesForSubjects ruleSubjectsObj = new RulesForSubjects(ruleSubject, metadataid);
                            if (_rulesSubjectsCollection == null)
                            {
                                _rulesSubjectsCollection = new RulesForSubjectsCollection();
                            }
                            _rulesSubjectsCollection.Add(ruleSubjectsObj);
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
