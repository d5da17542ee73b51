/*
 * Exposes the subject rules read from the monitor INI, together with the default subject rules
 * built from the component configuration.
 */
namespace BrariVan.Business.HelpDesk
{
    #region Using Directives

    using System.Collections.Specialized;

    using BrariVan.Utility.Common;
    using BrariVan.Core.Configuration;

    #endregion

    public partial class RulesForSubjectsConfiguration
    {
        /// <summary>
        /// Gets or sets the subject rules.
        /// </summary>
        /// <value>The subject rules.</value>
        public StringCollection SubjectRules
        {
            get
            {
            	return _rulesCollection;
            }
            set
            {
                // Comparison is by reference. Only assigning a different instance sets the "Ignore
                // Subject" flag that SaveChangesCore checks; changing the returned collection in
                // place leaves it unset.
                if(this._rulesCollection != value)
                {
                    this._rulesCollection = value;
                    this.ConfigurationUpdateFlags[_sectionName] = true;
                }
            }
        }
        /// <summary>
        /// Gets the rules subjects.
        /// </summary>
        /// <value>The rules subjects.</value>
        public RulesForSubjectsCollection RulesSubjectsCollection
        {
            get
            {
                // Created empty here when DefaultRuleForSubjectsValues added nothing, so this
                // getter never returns null.
                if (_rulesSubjectsCollection == null)
                {
                    _rulesSubjectsCollection = new RulesForSubjectsCollection();
                }
                return _rulesSubjectsCollection;
            }
        }
    }
}
