/*
 * Runs a knowledge-base search on a worker thread. It connects with the configured user name and a
 * decrypted password, fetches the first page of results for SearchTerms, then merges further pages
 * until every hit is loaded or the configured page limit is reached. Progress flags and the result
 * count are updated along the way. Connection and search errors are recorded in Results, and the
 * completion event is raised whether the search succeeds, fails or cannot connect.
 */
using System;

using RightAnswers.KnowledgePaksApi;

using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.Search;
using BrariVan.Utility.Encryption;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Threading;

namespace BrariVan.Business.HelpDesk
{
  public class KnowledgeBaseSearchHandler : SearchHandler
  {
    #region Members

    private KnowledgePaksSearch _kbSearch;
    private string _knowledgeBaseUserName;
    /// <summary>
    /// Holds the object returned by the first search call. Run treats it as the results table and
    /// merges later pages into it.
    /// </summary>
    private object _knowledgeBaseSearchResults;

    #endregion Members

    #region Properties

    public object KnowledgeBaseSearchResults
    {
      get { return _knowledgeBaseSearchResults; }
      set { _knowledgeBaseSearchResults = value; }
    }

    public string KnowledgeBaseUserName
    {
      get { return _knowledgeBaseUserName; }
      set { _knowledgeBaseUserName = value; }
    }

    private string _searchTerms = string.Empty;
    public override string SearchTerms
    {
      get { return _searchTerms; }
      set { _searchTerms = value; }
    }

    #endregion Properties

    public KnowledgeBaseSearchHandler()
      : base(null)
    {
    }

    public override void Run(ThreadWorker worker)
    {
      try
      {
        this.CurrentlySearching = true;
        this.IsCompleted = false;
        this.SearchResultsCount = 0;

        // On a failed connection, ConnectToKnowledgeBase has already set the flags and the error
        // results. Returning here still runs the finally block, so the completion event fires.
        if (!ConnectToKnowledgeBase())
        {
          return;
        }
        
        this._kbSearch.ResultsPerPage = HelpDesk.ConfigurationManager.KnowledgeBaseConfiguration.ResultsPerPage;
        this.KnowledgeBaseSearchResults = this._kbSearch.Search(this.SearchTerms);
        
        KnowledgePaksDataSet.SearchResultsDataTable results = this.KnowledgeBaseSearchResults as KnowledgePaksDataSet.SearchResultsDataTable;

        int currentPage = 1;
        // For example, with 25 hits, 10 results per page and a page limit of 2, pages 1 and 2 are
        // loaded and the loop stops at 20 results.
        while (results.Count < this._kbSearch.Hits && currentPage < HelpDesk.ConfigurationManager.KnowledgeBaseConfiguration.NumberOfPages)
        {
          currentPage++;
          results.Merge(this._kbSearch.Search(this.SearchTerms, currentPage));
        }
        this.SearchResultsCount = results.Count;

        this.CurrentlySearching = false;
        this.IsCompleted = true;

        // The abort check runs only after every page is merged. An abort keeps the merged results
        // but reports a count of zero.
        if (worker.IsAbortRequested)
        {
          this.SearchResultsCount = 0;
          worker.AbortExecution();
        }
      }
      catch (Exception ex)
      {
        if (this.CurrentlySearching)
        {
          this.CurrentlySearching = false;
        }

        this.IsCompleted = true;
        this.SearchResultsCount = 0;

        SearchResults results = new SearchResults();
        this.Results = results;

        // The error text is the exception message and its stack trace joined by "|".
        this.Results.Errors.Add(ex.Message + "|" + ex.StackTrace);
      }
      finally
      {
        this.OnSearchCompleted(new SearchCompletedEventArgs(this));
      }
    }

    private bool ConnectToKnowledgeBase()
    {
      bool success = true;
      this._kbSearch = new KnowledgePaksSearch();

      // The stored password is decrypted again on every connection attempt, and a new search
      // object is created each time.
      string password = ComponentEncryption.DecryptData(HelpDesk.ConfigurationManager.KnowledgeBaseConfiguration.Password);
      if (!this._kbSearch.Connect(this.KnowledgeBaseUserName, password))
      {
        success = false;

        if (this.CurrentlySearching)
        {
          this.CurrentlySearching = false;
        }

        this.IsCompleted = true;
        this.SearchResultsCount = 0;

        SearchResults results = new SearchResults();
        HelpDeskException ex = new HelpDeskException(HelpDeskErrorCode.KnowledgeBaseConnectionError);
        results.Errors.Add(ex.Message);
        this.Results = results;
      }

      return success;
    }
  }
}
