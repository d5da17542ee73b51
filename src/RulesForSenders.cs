namespace BrariVan.Business.HelpDesk
{
    #region using directives

    using System;

    #endregion

    #region Class definition

    /// <summary>
    /// Holds one default sender rule read from configuration: the rule text and its metadata id.
    /// Neither constructor sets the localized display name, so it stays null until assigned.
    /// </summary>
    public class RulesForSenders
    {
        #region Private Members
        private string _rulesSendersValue;
        private string _rulesSendersLocalizedDisplayName;
        private int _rulesSendersMetadataId;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets value of Ignore From(RulesForSenders).
        /// </summary>
        /// <value>rules for senders value.</value>
        public String RulesSendersValue
        {
            get
            {
            	return _rulesSendersValue;
            }
            set
            {
            	_rulesSendersValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the rules senders localized display name.
        /// </summary>
        /// <value>The rules senders localized display name.</value>
        public String RulesSendersLocalizedDisplayName
        {
            get
            {
            	return _rulesSendersLocalizedDisplayName;
            }
            set
            {
            	_rulesSendersLocalizedDisplayName = value;
            }
        }

        /// <summary>
        /// This is 0 when the configured MetadataId is missing or not an integer. For example, "12"
        /// gives 12 and "abc" gives 0.
        /// </summary>
        public int RulesSendersMetadataId
        {
            get
            {
                return _rulesSendersMetadataId;
            }
            set
            {
                _rulesSendersMetadataId = value;
            }
        }

        #endregion

        #region Internal Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RulesForSenders"/> class.
        /// </summary>
        internal RulesForSenders()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RulesForSenders"/> class.
        /// </summary>
        /// <param name="rulesSendersValue">The rules for senders value.</param>
        /// <param name="rulesMetadataId">The rules metadata id.</param>
        internal RulesForSenders(String rulesSendersValue, int rulesMetadataId)
        {
            // Both values are assigned through the public setters, so they follow the same path as
            // later edits.
            this.RulesSendersValue = rulesSendersValue;
            this.RulesSendersMetadataId = rulesMetadataId;
        }

        #endregion
    }
    #endregion
}
