/*
 * Runs solution, work order, incident and knowledge base searches through HelpDesks built with
 * view-only credentials. Each test seeds rows or article files with a word from UniqueWord, so no
 * other test's data can match. Every search takes two steps: a Search call returns a handler, and
 * the matching Get...Results call turns it into a DataSet or DataTable, whose Id column Ids reads.
 * Knowledge base tests write plain text articles into the search library's folder, and one test
 * narrows the library's accounts and restores them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Utility.Encryption;
using RightAnswers.KnowledgePaksApi;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Each test makes its own HelpDesk and, where needed, its own session disposed at the end of
    /// the using block.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// Grants viewing work orders only.
        /// </summary>
        private static readonly SecurityCredentials Viewer = new SecurityCredentials("search.viewer", HelpDeskSecurableOperations.ViewWorkOrder);

        /// <summary>
        /// A word no other test's rows or articles hold.
        /// </summary>
        private static string UniqueWord()
        {
            // A letter followed by 32 hex digits, different on every call.
            return "w" + Guid.NewGuid().ToString("N");
        }

        private static IEnumerable<int> Ids(DataSet results)
        {
            // Reads only the first table; the cast throws if a row's Id is missing or not an int.
            return results.Tables[0].Rows.Cast<DataRow>().Select(row => (int)row["Id"]);
        }

        /// <summary>
        /// Writes count articles holding the word into the knowledge base's article folder.
        /// </summary>
        private static void WriteArticles(string word, int count)
        {
            // The instance is discarded; the call just runs before ArticleFolder is read.
            HelpDeskFactory.GetInstance(Viewer);
            Directory.CreateDirectory(KnowledgePaksSearch.ArticleFolder);
            for (int i = 0; i < count; i++)
            {
                // Names built from the word and the index never collide, and each body holds a
                // title line and the word.
                File.WriteAllText(Path.Combine(KnowledgePaksSearch.ArticleFolder, word + i + ".txt"), "Article " + i + "\nAbout " + word + ".");
            }
        }

        [Fact]
        public void SolutionsAreFoundAndEndUsersSeeOnlyPublishedOnes()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Viewer);
            string word = UniqueWord();
            using (DBSession session = DBSession.OpenNew(Viewer).Connect())
            {
                // The word appears only in the draft's text, and the draft keeps its default,
                // unpublished state.
                Solution draft = helpDesk.CreateSolution(session, new Solution { Title = "Draft", Text = "Fix " + word });
                // The word appears only in the published solution's title, upper-cased, so the
                // search must cover titles and ignore case.
                Solution published = helpDesk.CreateSolution(session, new Solution { Title = word.ToUpperInvariant(), State = SolutionStateType.Published });

                SearchHandler searchHandler = helpDesk.SearchSolutions(session, word);

                // Sorted by id because the order of the results is not asserted.
                Assert.Equal(new[] { draft.Id, published.Id }, Ids(helpDesk.GetSolutionSearchResults(session, searchHandler)).OrderBy(id => id));
                DataSet endUserResults = helpDesk.GetEndUserSolutionSearchResults(session, searchHandler);
                Assert.Equal(new[] { published.Id }, Ids(endUserResults));
                // The end-user results drop drafts and also drop the State column.
                Assert.False(endUserResults.Tables[0].Columns.Contains("State"));
            }
        }

        /// <summary>
        /// Rows: a trailing * matches "Printer"; ? matches one letter whatever the case; plain
        /// "print" fails because words match whole; "printer toner" fails because every term must
        /// appear and "toner" does not.
        /// </summary>
        [Theory]
        [InlineData("print*", true)]
        [InlineData("PR?NTER", true)]
        [InlineData("print", false)]
        [InlineData("printer toner", false)]
        public void WorkOrderSearchMatchesWholeWordsWithWildcards(string terms, bool found)
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Viewer);
            string word = UniqueWord();
            using (DBSession session = DBSession.OpenNew(Viewer).Connect())
            {
                Incident incident = new Incident { Summary = "Printer jammed" };
                incident.Notes.Add(new WorkOrderNote { Text = "Seen by " + word });
                WorkOrderDAO.Instance().Persist(session, incident);

                // The unique word sits in a note and "Printer" in the summary, so the search spans
                // both fields and requires all terms.
                DataSet results = helpDesk.GetHelpDeskSearchResults(session, helpDesk.SearchHelpDesk(session, word + " " + terms));

                // An empty int array stands for no match.
                Assert.Equal(found ? new[] { incident.Id } : new int[0], Ids(results));
            }
        }

        [Fact]
        public void IncidentSearchLeavesOutAssignmentsAndCallersWhoMayNotView()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Viewer);
            string word = UniqueWord();
            using (DBSession session = DBSession.OpenNew(Viewer).Connect())
            {
                Incident incident = new Incident { Summary = word };
                WorkOrderDAO.Instance().Persist(session, incident);
                // An assignment under the incident holding the same word.
                Assignment assignment = new Assignment { Summary = word, ParentIncidentId = incident.Id };
                WorkOrderDAO.Instance().Persist(session, assignment);

                // The general help desk search returns both the incident and its assignment.
                Assert.Equal(new[] { incident.Id, assignment.Id }, Ids(helpDesk.GetHelpDeskSearchResults(session, helpDesk.SearchHelpDesk(session, word))).OrderBy(id => id));
                // The incident search leaves the assignment out.
                Assert.Equal(new[] { incident.Id }, Ids(helpDesk.GetIncidentSearchResults(session, helpDesk.SearchIncidents(session, word))));
                // Credentials with no operations: the search is expected to return no rows rather
                // than throw.
                HelpDesk blind = HelpDeskFactory.GetInstance(new SecurityCredentials("search.blind"));
                Assert.Empty(Ids(blind.GetHelpDeskSearchResults(session, blind.SearchHelpDesk(session, word))));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void KnowledgeBaseIsSearchedWithEitherAccount(bool isTechnician)
        {
            string word = UniqueWord();
            WriteArticles(word, 2);

            // No session is passed; the flag chooses the technician or end-user account.
            KnowledgeBaseSearchHandler searchHandler = HelpDeskFactory.GetInstance(Viewer).SearchKnowledgeBase(word, isTechnician);

            // The handler is already complete when SearchKnowledgeBase returns.
            Assert.True(searchHandler.IsCompleted);
            Assert.Empty(searchHandler.Results.Errors);
            // Both written articles come back as rows of the returned DataTable.
            Assert.Equal(2, ((DataTable)HelpDeskFactory.GetInstance(Viewer).GetKnowledgeBaseSearchResults(searchHandler)).Rows.Count);
        }

        [Fact]
        public void KnowledgeBaseSearchStopsAtThePageLimit()
        {
            KnowledgeBaseConfiguration settings = HelpDesk.ConfigurationManager.KnowledgeBaseConfiguration;
            // The cap on returned rows, for example 10 per page over 5 pages caps at 50 while 53
            // articles are written.
            int limit = settings.ResultsPerPage * settings.NumberOfPages;
            string word = UniqueWord();
            WriteArticles(word, limit + 3);
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Viewer);
            using (DBSession session = DBSession.OpenNew(Viewer).Connect())
            {
                // The session-based search variant, read back through the matching second results
                // call.
                KnowledgeBaseSearchHandler searchHandler = helpDesk.SearchKnowledgeBase2(session, word);
                DataSet results = helpDesk.GetKnowledgeBaseSearchResults2(session, searchHandler);

                Assert.Equal(limit, results.Tables["SearchResults"].Rows.Count);
                // The handler's count reports the capped number, not the number of articles
                // written.
                Assert.Equal(limit, searchHandler.SearchResultsCount);
            }
        }

        [Fact]
        public void RefusedKnowledgeBaseAccountReportsConnectionError()
        {
            KnowledgeBaseConfiguration settings = HelpDesk.ConfigurationManager.KnowledgeBaseConfiguration;
            string word = UniqueWord();
            WriteArticles(word, 1);
            string password = ComponentEncryption.DecryptData(settings.Password);
            // Registers only the technician account, so a search with the end-user account is
            // refused.
            KnowledgePaksSearch.Configure(KnowledgePaksSearch.ArticleFolder, new Dictionary<string, string> { { settings.TechnicianUserName, password } });
            try
            {
                // False selects the end-user account, which no longer logs in.
                KnowledgeBaseSearchHandler searchHandler = HelpDeskFactory.GetInstance(Viewer).SearchKnowledgeBase(word, false);

                // The failure is reported as exactly one error message instead of an exception.
                Assert.Equal("Fail to connect to Knowledge Base.", Assert.Single(searchHandler.Results.Errors));
                // A failed search yields no result table.
                Assert.Null(HelpDeskFactory.GetInstance(Viewer).GetKnowledgeBaseSearchResults(searchHandler));
            }
            finally
            {
                // Runs even when an assertion fails, registering both accounts again so other
                // knowledge base tests can log in with either.
                KnowledgePaksSearch.Configure(KnowledgePaksSearch.ArticleFolder, new Dictionary<string, string> { { settings.TechnicianUserName, password }, { settings.EndUserUserName, password } });
            }
        }
    }
}
