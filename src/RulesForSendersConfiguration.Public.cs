/*
 * Exposes the sender rules read from the monitor INI, together with the default sender rules built
 * from the component configuration.
 */
namespace BrariVan.Business.HelpDesk
{
    #region Using Directives

    using System.Collections.Specialized;

    using BrariVan.Utility.Common;
    using BrariVan.Core.Configuration;
    #endregion

    public partial class RulesForSendersConfiguration
    {
        /// <summary>
        /// Gets or sets the senders rules.
        /// </summary>
        /// <value>The senders rules.</value>
        public StringCollection SendersRules
        {
            get
            {
                return _rulesCollection;
            }
            set
            {
                // Comparison is by reference. Assigning a different instance sets the "Ignore
                // From" flag so that SaveChangesCore writes it, but editing the returned
                // collection in place does not set the flag.
                if (this._rulesCollection != value)
                {
                    this._rulesCollection = value;
                    this.ConfigurationUpdateFlags[_sectionName] = true;
                }
            }
        }

        /// <summary>
        /// Gets the senders rules.
        /// </summary>
        /// <value>The senders rules.</value>
        public RulesForSendersCollection RulesSendersCollection
        {
            get
            {
                // Created empty here when DefaultRuleForSendersValues added no entry, so this
                // getter never returns null.
                if (_rulesSendersCollection == null)
                {
                    _rulesSendersCollection = new RulesForSendersCollection();
                }
                return _rulesSendersCollection;
            }
        }
    }
}
