/*
 * Reads and writes the sender-ignore rules kept in the "Ignore From" section of the shared monitor
 * INI data. It also builds default sender rules from the component configuration, each paired with
 * a numeric metadata id. Construction fills the defaults first, then loads the INI section into
 * _rulesCollection when the monitor locator resolves. Assigning SendersRules sets the section's
 * update flag. SaveChangesCore writes the rules into freshly read INI content only while that flag
 * is set.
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

    public partial class RulesForSendersConfiguration : ConfigurationDataHandler
    {
        #region Private Fields
        
        /// <summary>
        /// Same locator key and file name as the body and subjects handlers, so all three edit one
        /// INI content under different sections.
        /// </summary>
        private static readonly string _monitorConfigLocatorKey = "MonitorConfig";
        private static readonly string _monitorConfigFileName = "tiMonitor.ini";

        /// <summary>
        /// Also indexes ConfigurationUpdateFlags, linking the SendersRules setter to
        /// SaveChangesCore.
        /// </summary>
        private const string _sectionName = "Ignore From"; // section name in tiMonitor.ini where the rules are kept
        private const string _defaultRulesSection = "Rules"; // section name in config where the default rules are kept
        private const string _defaultRulesSendersSection = "rulesForSenders"; // section name default rules in config
        private const string _defaultRulesSendersDetails = "valueDetails";  // attribute string details of default rules section in config
        
        private const string _defaultRulesSendersText = "valueText"; // attriubte value of default rules section in config
        /// <summary>
        /// Read with the same details name as the rule text, then parsed as an int.
        /// </summary>
        private const string _defaultRulesSendersMetadataId = "MetadataId"; // attriubte id value of default rules section in config
        
        /// <summary>
        /// Rules loaded from the INI section; remains null when no locator or root section is
        /// found.
        /// </summary>
        private StringCollection _rulesCollection;
        private ConfigurationLocator _monitorConfigLocator;
        private RulesForSendersCollection _rulesSendersCollection;

        #endregion

        #region Internal Construction

        /// <summary>
        /// Defaults come from ComponentRootSection once the base constructor has run. A null
        /// locator simply skips loading, leaving SendersRules null.
        /// </summary>
        internal RulesForSendersConfiguration() : base(typeof(HelpDesk).Namespace)
        {
            DefaultRuleForSendersValues();
            _monitorConfigLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(_monitorConfigLocatorKey);
            if(_monitorConfigLocator != null)
            {
                LoadRulesSendersConfiguration();
            }
        }

        #endregion

        #region Configuration Specific Implementation

        /// <summary>
        /// Loads the rules for tiMonitor.ini.
        /// </summary>
        private void LoadRulesSendersConfiguration()
        {
            using(Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection configSection = config.GetRootSection(_monitorConfigLocator);
                if(configSection != null)
                {
                    // The stored bytes become a temporary tiMonitor.ini because the INI wrapper
                    // reads sections from a file.
                    byte[] contentBytes = configSection.ConfigurationData.Content;
                    INIWrapper iniConfigFile = INIHandler.ConvertByteArrayToFile(_monitorConfigFileName, contentBytes);
                    try
                    {
                        _rulesCollection = iniConfigFile.GetINISection(_sectionName);
                    }
                    finally
                    {
                        // The temporary file is deleted even if reading the section throws.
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
                // Returns without touching the store unless SendersRules was assigned a different
                // collection.
                if (this.ConfigurationUpdateFlags[_sectionName])
                {
                    ConfigurationSection configSection = config.GetRootSection(_monitorConfigLocator);
                    if(configSection != null)
                    {
                        // The content is read again from the store instead of reusing what was
                        // loaded, so the section is written into the content as it stands now.
                        byte[] contentBytes = configSection.ConfigurationData.Content;
                        INIWrapper iniConfigFile = INIHandler.ConvertByteArrayToFile(_monitorConfigFileName, contentBytes);
                        try
                        {
                            iniConfigFile.WriteINISection(_sectionName, SendersRules);
                            // The edited file is converted back to bytes, placed on the section
                            // and stored with SetSection under the monitor locator.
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
        /// Default value for rule for senders.
        /// </summary>
        public void DefaultRuleForSendersValues()
        {
           // Each name listed in the rulesForSenders parameter of the Rules subsection points to a
           // subsection carrying a rule text and a metadata id. For example, entry "s1" with text
           // "noreply" and MetadataId "7" adds a RulesForSenders with "noreply" and 7. Each call
           // appends again, so calling this a second time repeats every entry.
           ConfigurationSection section = this.ComponentRootSection.GetSubsection(_defaultRulesSection); //Rules  
           if (section != null)
           {
               ListConfigurationParameter rulesSenderNodeList = (ListConfigurationParameter)section.GetParameter(_defaultRulesSendersSection);
               if (rulesSenderNodeList != null)
               {
                   Collection<string> rulesSenderValues = rulesSenderNodeList.Value;
                   // Declared once outside the loop, but TryParse overwrites it on every pass.
                   // Text that is missing or not an integer sets it to 0, so an id never carries
                   // over from the previous entry: "7" gives 7, while "abc" or null gives 0.
                   int metadataid = 0;
                   foreach (string value in rulesSenderValues)
                   {
                       ConfigurationSection subSection = section.GetSubsection(value);
                       string ruleSender = subSection.GetAttributeValue(_defaultRulesSendersDetails, _defaultRulesSendersText);
                       int.TryParse(subSection.GetAttributeValue(_defaultRulesSendersDetails, _defaultRulesSendersMetadataId), out metadataid);

                       // Entries with null or empty text are dropped. If none has text, the field
                       // stays null and the public getter later creates an empty collection.
                       if (!string.IsNullOrEmpty(ruleSender))
                       {
                           RulesForSenders ruleSenderObj = new RulesForSenders(ruleSender, metadataid);
                           if (_rulesSendersCollection == null)
                           {
                               _rulesSendersCollection = new RulesForSendersCollection();
                           }
                           _rulesSendersCollection.Add(ruleSenderObj);
                       }
                   }
               }
           }
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
