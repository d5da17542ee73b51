// Stand-in for the product's search framework (BrariVan.Core.Search): a search handler runs one
// search, normally on a ThreadWorker, keeps its state and results, and raises SearchCompleted.
using System;
using System.Collections.Generic;
using System.Data;
using BrariVan.Utility.Threading;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// One search: its terms, its state, its results and the event raised when it is done.
    /// </summary>
    public abstract class SearchHandler
    {
        private volatile bool _currentlySearching;
        private volatile bool _isCompleted;
        private volatile int _searchResultsCount;
        private SearchResults _results = new SearchResults();

        /// <param name="searchContext">What the search runs against (for example a session); nothing here reads it.</param>
        protected SearchHandler(object searchContext)
        {
        }

        /// <summary>
        /// Raised when the search has ended, whatever its outcome.
        /// </summary>
        public event EventHandler<SearchCompletedEventArgs> SearchCompleted;

        public abstract string SearchTerms { get; set; }

        public bool CurrentlySearching
        {
            get { return _currentlySearching; }
            protected set { _currentlySearching = value; }
        }

        public bool IsCompleted
        {
            get { return _isCompleted; }
            protected set { _isCompleted = value; }
        }

        public int SearchResultsCount
        {
            get { return _searchResultsCount; }
            protected set { _searchResultsCount = value; }
        }

        /// <summary>
        /// The collected results and errors.
        /// </summary>
        public SearchResults Results
        {
            get { return _results; }
            protected set { _results = value; }
        }

        /// <summary>
        /// Runs the search; the worker tells whether it should end early.
        /// </summary>
        public abstract void Run(ThreadWorker worker);

        /// <summary>
        /// Starts Run on a background thread and returns its worker (Join waits for it).
        /// </summary>
        public ThreadWorker Start()
        {
            ThreadWorker worker = new ThreadWorker(this.Run);
            worker.Start();
            return worker;
        }

        protected virtual void OnSearchCompleted(SearchCompletedEventArgs e)
        {
            EventHandler<SearchCompletedEventArgs> handler = this.SearchCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// The results of a search, as tables of a DataSet, and the errors it met.
    /// </summary>
    public class SearchResults
    {
        private readonly DataSet _data = new DataSet("SearchResults");
        private readonly List<string> _errors = new List<string>();

        public DataSet Data
        {
            get { return _data; }
        }

        public List<string> Errors
        {
            get { return _errors; }
        }
    }

    /// <summary>
    /// Raised with the handler whose search has ended as the sender.
    /// </summary>
    public class SearchCompletedEventArgs : EventArgs
    {
        public SearchCompletedEventArgs(SearchHandler searchHandler)
        {
        }
    }
}
