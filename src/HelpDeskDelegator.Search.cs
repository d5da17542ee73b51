using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Utility.Threading;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Searching the help desk's work orders, incidents and solutions, and the knowledge base. Each
    /// search runs its handler on a worker thread and returns the handler once the search has ended.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Help desk search

        /// <summary>
        /// Finds the incidents and assignments whose summary or notes hold every term; none for a
        /// caller who may not view work orders.
        /// </summary>
        public SearchHandler SearchHelpDesk(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return SearchWorkOrders(credentials, session, searchTerms, "WorkOrders", row => true);
        }

        public DataSet GetHelpDeskSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            return searchHandler.Results.Data;
        }

        /// <summary>
        /// Finds the incidents whose summary or notes hold every term; none for a caller who may
        /// not view work orders.
        /// </summary>
        public SearchHandler SearchIncidents(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return SearchWorkOrders(credentials, session, searchTerms, "Incidents", row => row is Incident);
        }

        public DataSet GetIncidentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            return searchHandler.Results.Data;
        }

        /// <summary>
        /// Finds the solutions whose title or text holds every term.
        /// </summary>
        public SearchHandler SearchSolutions(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return RunSearch(new StoreSearchHandler(session, searchTerms, patterns =>
            {
                DataTable table = new DataTable("Solutions");
                table.Columns.Add("Id", typeof(int));
                table.Columns.Add("Title", typeof(string));
                table.Columns.Add("Topic", typeof(string));
                table.Columns.Add("State", typeof(string));
                foreach (Solution solution in SolutionDAO.Instance().FindAll(session, row => Matches(patterns, new[] { row.Title, row.Text })))
                {
                    table.Rows.Add(solution.Id, solution.Title, solution.Topic == null ? null : solution.Topic.Name, solution.State.ToString());
                }
                return table;
            }));
        }

        public DataSet GetSolutionSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            return searchHandler.Results.Data;
        }

        /// <summary>
        /// The published solutions of a SearchSolutions handler, without their state.
        /// </summary>
        public DataSet GetEndUserSolutionSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            DataView published = new DataView(searchHandler.Results.Data.Tables["Solutions"], "State = '" + SolutionStateType.Published + "'", "Id", DataViewRowState.CurrentRows);
            DataSet results = new DataSet(searchHandler.Results.Data.DataSetName);
            results.Tables.Add(published.ToTable("Solutions", false, "Id", "Title", "Topic"));
            return results;
        }

        #endregion Help desk search

        #region Knowledge base search

        /// <summary>
        /// Searches the knowledge base with the technicians' or the end users' account; a refused
        /// account gives KnowledgeBaseConnectionError in the handler's Results.Errors.
        /// </summary>
        public KnowledgeBaseSearchHandler SearchKnowledgeBase(SecurityCredentials credentials, string searchTerms, bool isTechnician)
        {
            KnowledgeBaseConfiguration settings = HelpDesk.ConfigurationManager.KnowledgeBaseConfiguration;
            KnowledgeBaseSearchHandler searchHandler = new KnowledgeBaseSearchHandler();
            searchHandler.SearchTerms = searchTerms;
            searchHandler.KnowledgeBaseUserName = isTechnician ? settings.TechnicianUserName : settings.EndUserUserName;
            return RunSearch(searchHandler);
        }

        public object GetKnowledgeBaseSearchResults(SecurityCredentials credentials, KnowledgeBaseSearchHandler searchHandler)
        {
            return searchHandler.KnowledgeBaseSearchResults;
        }

        /// <summary>
        /// Searches the knowledge base for the technicians' browser view, with their account.
        /// </summary>
        public KnowledgeBaseSearchHandler SearchKnowledgeBase2(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            return this.SearchKnowledgeBase(credentials, searchTerms, true);
        }

        /// <summary>
        /// The data set of the articles found, or the handler's empty results when the search failed.
        /// </summary>
        public DataSet GetKnowledgeBaseSearchResults2(SecurityCredentials credentials, DBSession session, KnowledgeBaseSearchHandler searchHandler)
        {
            DataTable articles = searchHandler.KnowledgeBaseSearchResults as DataTable;
            return articles == null ? searchHandler.Results.Data : articles.DataSet;
        }

        #endregion Knowledge base search

        #region Search helpers

        /// <summary>
        /// Runs the search on a worker thread and waits until it has ended.
        /// </summary>
        private static T RunSearch<T>(T searchHandler) where T : SearchHandler
        {
            searchHandler.Start().Join(Timeout.InfiniteTimeSpan);
            return searchHandler;
        }

        private static SearchHandler SearchWorkOrders(SecurityCredentials credentials, DBSession session, string searchTerms, string tableName, Func<WorkOrder, bool> isOfKind)
        {
            bool mayView = IsGranted(credentials, HelpDeskSecurableOperations.ViewWorkOrder);
            return RunSearch(new StoreSearchHandler(session, searchTerms, patterns =>
            {
                DataTable table = new DataTable(tableName);
                table.Columns.Add("Id", typeof(int));
                table.Columns.Add("Summary", typeof(string));
                table.Columns.Add("Status", typeof(string));
                table.Columns.Add("CreatedDate", typeof(DateTime));
                foreach (WorkOrder workOrder in WorkOrderDAO.Instance().FindAll(session, row => mayView && isOfKind(row)
                    && Matches(patterns, new[] { row.Summary }.Concat(row.Notes.Select(note => note.Text)))))
                {
                    table.Rows.Add(workOrder.Id, workOrder.Summary, workOrder.Status == null ? null : workOrder.Status.Name, workOrder.CreatedDate);
                }
                return table;
            }));
        }

        /// <summary>
        /// True when there are terms and each of them is found in one of the texts.
        /// </summary>
        private static bool Matches(Regex[] patterns, IEnumerable<string> texts)
        {
            return patterns.Length > 0 && patterns.All(pattern => texts.Any(text => text != null && pattern.IsMatch(text)));
        }

        /// <summary>
        /// A search of the store. Each term is a whole word, case insensitive, in which '*' stands
        /// for any run of letters and digits and '?' for one; the search fills one table of the
        /// results.
        /// </summary>
        private sealed class StoreSearchHandler : SearchHandler
        {
            private readonly Func<Regex[], DataTable> _search;

            public StoreSearchHandler(DBSession session, string searchTerms, Func<Regex[], DataTable> search)
                : base(session)
            {
                this.SearchTerms = searchTerms;
                _search = search;
            }

            public override string SearchTerms { get; set; }

            public override void Run(ThreadWorker worker)
            {
                this.CurrentlySearching = true;
                try
                {
                    Regex[] patterns = (this.SearchTerms ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                        .Select(term => new Regex(@"(?<!\w)" + Regex.Escape(term).Replace(@"\*", @"\w*").Replace(@"\?", @"\w") + @"(?!\w)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                        .ToArray();
                    DataTable table = _search(patterns);
                    this.Results.Data.Tables.Add(table);
                    this.SearchResultsCount = table.Rows.Count;
                }
                finally
                {
                    this.CurrentlySearching = false;
                    this.IsCompleted = true;
                    this.OnSearchCompleted(new SearchCompletedEventArgs(this));
                }
            }
        }

        #endregion Search helpers
    }
}
