namespace BrariVan.Business.HelpDesk
{
    #region using directives

    using System.Collections.ObjectModel;


    #endregion

    /// <summary>
    /// Represents a collection of <see cref="RulesForSenders"/>.
    /// </summary>
    public class RulesForSendersCollection : Collection<RulesForSenders>
    {
         #region Public Contructors
        /// <summary>
        /// Keeps insertion order, which follows the order of names in the configured list.
        /// Duplicates are not checked.
        /// </summary>
        public RulesForSendersCollection()
        {

        }
        #endregion
    }
}
