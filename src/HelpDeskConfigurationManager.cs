namespace BrariVan.Business.HelpDesk
{
    using System.ComponentModel;
    using BrariVan.Core.Configuration;

    /// <summary>
    /// The help desk's settings, read from the component's settings file
    /// (BrariVan.Business.HelpDesk.config.xml beside the assembly) on every read, so each property
    /// returns the values as they are now.
    /// </summary>
    public class HelpDeskConfigurationManager
    {
        private const string ValueAttributeName = "value";

        /// <summary>
        /// The classes the factory loads.
        /// </summary>
        public DeploymentSpec DeploymentSpec
        {
            get { return new DeploymentSpec(GetSection("Deployment")); }
        }

        /// <summary>
        /// The knowledge base service's paging and accounts.
        /// </summary>
        public KnowledgeBaseConfiguration KnowledgeBaseConfiguration
        {
            get { return new KnowledgeBaseConfiguration(GetSection("KnowledgeBase")); }
        }

        /// <summary>
        /// How work order notes are shown in notifications.
        /// </summary>
        public NotesConfiguration NotesConfiguration
        {
            get { return new NotesConfiguration(GetSection("Notes")); }
        }

        /// <summary>
        /// The senders whose e-mail requests are ignored.
        /// </summary>
        public RulesForSendersConfiguration RulesForSendersConfiguration
        {
            get { return new RulesForSendersConfiguration(); }
        }

        /// <summary>
        /// The subjects whose e-mail requests are ignored.
        /// </summary>
        public RulesForSubjectsConfiguration RulesForSubjectsConfiguration
        {
            get { return new RulesForSubjectsConfiguration(); }
        }

        /// <summary>
        /// The body texts whose e-mail requests are ignored.
        /// </summary>
        public RulesForBodyConfiguration RulesForBodyConfiguration
        {
            get { return new RulesForBodyConfiguration(); }
        }

        /// <summary>
        /// The work order lifecycle monitoring and notification settings.
        /// </summary>
        public WorkOrderLifecycleConfiguration WorkOrderLifecycleConfiguration
        {
            get { return new WorkOrderLifecycleConfiguration(); }
        }

        /// <summary>
        /// The value of a setting of the Settings section (e.g. mailOutboxFolder, mailQueueFolder,
        /// mailInboxFolder, attachmentFolder; folders are relative to the assembly's folder), or
        /// null when it is missing.
        /// </summary>
        public string GetSetting(string name)
        {
            return GetValue(GetSection("Settings"), name);
        }

        internal static string GetValue(ConfigurationSection section, string name)
        {
            return section == null ? null : section.GetAttributeValue(name, ValueAttributeName);
        }

        private static ConfigurationSection GetSection(string name)
        {
            using (Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection root = config.GetRootSection(ConfigurationLocatorFactory.GetComponentLocator(typeof(HelpDesk).Namespace));
                return root == null ? null : root.GetSubsection(name);
            }
        }
    }

    /// <summary>
    /// The deployment settings: the implementation class whose namespace and assembly the factory
    /// loads HelpDeskOnline from, and the optional observer class.
    /// </summary>
    public class DeploymentSpec
    {
        private readonly ConfigurationSection _section;

        internal DeploymentSpec(ConfigurationSection section)
        {
            _section = section;
        }

        public string ImplementationClass
        {
            get { return HelpDeskConfigurationManager.GetValue(_section, "implementationClass"); }
        }

        public string ObserverClass
        {
            get { return HelpDeskConfigurationManager.GetValue(_section, "observerClass"); }
        }
    }

    /// <summary>
    /// The knowledge base settings. Passwords are stored encrypted with ComponentEncryption.
    /// </summary>
    public class KnowledgeBaseConfiguration
    {
        private readonly ConfigurationSection _section;

        internal KnowledgeBaseConfiguration(ConfigurationSection section)
        {
            _section = section;
        }

        /// <summary>
        /// The number of results fetched per page; 0 when not set.
        /// </summary>
        public int ResultsPerPage
        {
            get { return GetNumber("resultsPerPage"); }
        }

        /// <summary>
        /// The most pages a search fetches; 0 when not set.
        /// </summary>
        public int NumberOfPages
        {
            get { return GetNumber("numberOfPages"); }
        }

        /// <summary>
        /// The technicians' knowledge base account.
        /// </summary>
        public string TechnicianUserName
        {
            get { return HelpDeskConfigurationManager.GetValue(_section, "technicianUserName"); }
        }

        /// <summary>
        /// The encrypted password of the technicians' account.
        /// </summary>
        public string Password
        {
            get { return HelpDeskConfigurationManager.GetValue(_section, "password"); }
        }

        /// <summary>
        /// The end users' knowledge base account.
        /// </summary>
        public string EndUserUserName
        {
            get { return HelpDeskConfigurationManager.GetValue(_section, "endUserUserName"); }
        }

        /// <summary>
        /// The folder of the knowledge base articles, relative to the assembly's folder.
        /// </summary>
        public string ArticleFolder
        {
            get { return HelpDeskConfigurationManager.GetValue(_section, "articleFolder"); }
        }

        private int GetNumber(string name)
        {
            int number;
            int.TryParse(HelpDeskConfigurationManager.GetValue(_section, name), out number);
            return number;
        }
    }

    /// <summary>
    /// The notes settings.
    /// </summary>
    public class NotesConfiguration
    {
        private readonly ConfigurationSection _section;

        internal NotesConfiguration(ConfigurationSection section)
        {
            _section = section;
        }

        /// <summary>
        /// The order of notes by creation date; Descending (newest first) when not set.
        /// </summary>
        public ListSortDirection NotesSort
        {
            get
            {
                ListSortDirection direction;
                return System.Enum.TryParse(HelpDeskConfigurationManager.GetValue(_section, "notesSort"), true, out direction) ? direction : ListSortDirection.Descending;
            }
        }
    }
}
