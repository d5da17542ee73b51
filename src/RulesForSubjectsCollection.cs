namespace BrariVan.Business.HelpDesk
{
    #region using directives

    using System.Collections.ObjectModel;


    #endregion

    /// <summary>
    /// Represents a collection of <see cref="RulesForSubjects"/>.
    /// </summary>
    public class RulesForSubjectsCollection : Collection<RulesForSubjects>
    {
         #region Public Contructors
        public RulesForSubjectsCollection()
        {

        }
        #endregion
    }
}
