namespace BrariVan.Business.HelpDesk
{
    #region using directives

    using System;

    #endregion

    #region Class definition

    public class RulesForSubjects
    {
        #region Private Members
        private string _rulesSubjectsValue;
        private string _rulesSubjectsLocalizedDisplayName;
        private int _rulesSubjectsMetadataId;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets value of Ignore Subject(RulesForSubjects).
        /// </summary>
        /// <value>rules for subjects value.</value>
        public String RulesSubjectsValue
        {
            get
            {
            	return _rulesSubjectsValue;
            }
            set
            {
            	_rulesSubjectsValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the rules subjects localized display name.
        /// </summary>
        /// <value>The rules subjects localized display name.</value>
        public String RulesSubjectsLocalizedDisplayName
        {
            get
            {
            	return _rulesSubjectsLocalizedDisplayName;
            }
            set
            {
            	_rulesSubjectsLocalizedDisplayName = value;
            }
        }

        public int RulesSubjectsMetadataId
        {
            get
            {
                return _rulesSubjectsMetadataId;
            }
            set
            {
                _rulesSubjectsMetadataId = value;
            }
        }

        #endregion

        #region Internal Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RulesForSubjects"/> class.
        /// </summary>
        internal RulesForSubjects()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RulesForSubjects"/> class.
        /// </summary>
        /// <param name="rulesSubjectsValue">The rules for subjects value.</param>
        /// <param name="rulesMetadataId">The rules metadata id.</param>
        internal RulesForSubjects(String rulesSubjectsValue, int rulesMetadataId)
        {
            this.RulesSubjectsValue = rulesSubjectsValue;
            this.RulesSubjectsMetadataId = rulesMetadataId;
        }

        #endregion
    }
    #endregion
}
