namespace BrariVan.Business.HelpDesk
{
    #region Using Directives

    using System.Collections.Specialized;

    using BrariVan.Utility.Common;
    using BrariVan.Core.Configuration;

    #endregion

    public partial class RulesForBodyConfiguration
    {
        /// <summary>
        /// Gets the rules for body default values.
        /// </summary>
        /// <value>The rules for body default values.</value>
        public StringCollection RulesForBodyDefaultValues
        {
            // Creates the collection on first read, so callers get an empty list rather than null
            // when no default body rules were configured.
            get
            {
                if(this._rulesForBodyDefaultValues == null)
                {
                    this._rulesForBodyDefaultValues = new StringCollection();
                }

                return this._rulesForBodyDefaultValues;
            }
        }

        /// <summary>
        /// Gets or sets the body rules.
        /// </summary>
        /// <value>The body rules.</value>
        public StringCollection BodyRules
        {
            get
            {
            	return _rulesCollection;
            }
            // Only assigning a different collection instance marks the section for saving. Editing
            // items inside the current collection leaves the flag unset, and SaveChangesCore then
            // skips the write.
            set
            {
                if(this._rulesCollection != value)
                {
                    this._rulesCollection = value;
                    this.ConfigurationUpdateFlags[_sectionName] = true;
                }
            }
        }
    }
}
