// Stand-in for the RightAnswers KnowledgePaks client (RightAnswers.KnowledgePaksApi). The
// knowledge base service is not reachable: the stand-in searches a folder of article files, one
// "*.txt" file per article (first line the title, the rest its text, the file name its id), and
// accepts only the accounts it was configured with. Configure it from the settings at start.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace RightAnswers.KnowledgePaksApi
{
    /// <summary>
    /// A connection to the knowledge base: Connect, then Search page by page; Hits counts every
    /// article that matched the last search.
    /// </summary>
    public class KnowledgePaksSearch
    {
        private static readonly char[] _separators = { ' ', '\t', '\r', '\n', ',', ';', '.', '!', '?', '"', '(', ')' };
        private static volatile Service _service = new Service(null, new Dictionary<string, string>());
        private bool _isConnected;

        /// <summary>
        /// Sets the folder of article files and the accounts (user name to password) that Connect
        /// accepts.
        /// </summary>
        public static void Configure(string articleFolder, IDictionary<string, string> passwordsByUserName)
        {
            _service = new Service(articleFolder, passwordsByUserName);
        }

        /// <summary>
        /// The folder of article files searched, or null before Configure.
        /// </summary>
        public static string ArticleFolder
        {
            get { return _service.ArticleFolder; }
        }

        /// <summary>
        /// The number of rows a page of results holds.
        /// </summary>
        public int ResultsPerPage { get; set; } = 10;

        /// <summary>
        /// The number of articles that matched the last search, on every page.
        /// </summary>
        public int Hits { get; private set; }

        /// <summary>
        /// Signs in; false when the account or its password is not one configured, or when the
        /// article folder does not exist.
        /// </summary>
        public bool Connect(string userName, string password)
        {
            Service service = _service;
            string accountPassword;
            _isConnected = userName != null
                && service.Passwords.TryGetValue(userName, out accountPassword)
                && string.Equals(accountPassword, password, StringComparison.Ordinal)
                && Directory.Exists(service.ArticleFolder);
            return _isConnected;
        }

        /// <summary>
        /// The first page of the articles holding every word of the terms.
        /// </summary>
        public KnowledgePaksDataSet.SearchResultsDataTable Search(string searchTerms)
        {
            return this.Search(searchTerms, 1);
        }

        /// <summary>
        /// The given page (from 1) of the articles holding every word of the terms, case
        /// insensitive, the articles with the most occurrences first.
        /// </summary>
        public KnowledgePaksDataSet.SearchResultsDataTable Search(string searchTerms, int page)
        {
            if (!_isConnected)
            {
                throw new InvalidOperationException("Not connected to the knowledge base.");
            }
            string[] words = (searchTerms ?? string.Empty).Split(_separators, StringSplitOptions.RemoveEmptyEntries);
            var matches = new List<Tuple<int, string, string, string>>();
            foreach (string path in Directory.GetFiles(_service.ArticleFolder, "*.txt"))
            {
                string content = File.ReadAllText(path);
                int score = 0;
                foreach (string word in words)
                {
                    int count = Occurrences(content, word);
                    if (count == 0)
                    {
                        score = 0;
                        break;
                    }
                    score += count;
                }
                if (score > 0)
                {
                    int lineEnd = content.IndexOf('\n');
                    string title = (lineEnd < 0 ? content : content.Substring(0, lineEnd)).Trim();
                    string text = lineEnd < 0 ? string.Empty : content.Substring(lineEnd + 1).Trim();
                    matches.Add(Tuple.Create(score, Path.GetFileNameWithoutExtension(path), title, text.Length > 200 ? text.Substring(0, 200) : text));
                }
            }
            this.Hits = matches.Count;
            KnowledgePaksDataSet dataSet = new KnowledgePaksDataSet();
            foreach (var match in matches.OrderByDescending(m => m.Item1).ThenBy(m => m.Item2, StringComparer.OrdinalIgnoreCase).Skip((page - 1) * this.ResultsPerPage).Take(this.ResultsPerPage))
            {
                dataSet.SearchResults.Rows.Add(match.Item2, match.Item3, match.Item4);
            }
            return dataSet.SearchResults;
        }

        private static int Occurrences(string content, string word)
        {
            int count = 0;
            for (int index = content.IndexOf(word, StringComparison.OrdinalIgnoreCase); index >= 0; index = content.IndexOf(word, index + word.Length, StringComparison.OrdinalIgnoreCase))
            {
                count++;
            }
            return count;
        }

        private class Service
        {
            public Service(string articleFolder, IDictionary<string, string> passwordsByUserName)
            {
                this.ArticleFolder = articleFolder;
                this.Passwords = new Dictionary<string, string>(passwordsByUserName, StringComparer.OrdinalIgnoreCase);
            }

            public string ArticleFolder { get; private set; }

            public Dictionary<string, string> Passwords { get; private set; }
        }
    }

    /// <summary>
    /// The tables the knowledge base answers with.
    /// </summary>
    public class KnowledgePaksDataSet : DataSet
    {
        public KnowledgePaksDataSet() : base("KnowledgePaksDataSet")
        {
            this.SearchResults = new SearchResultsDataTable();
            this.Tables.Add(this.SearchResults);
        }

        public SearchResultsDataTable SearchResults { get; private set; }

        /// <summary>
        /// One row per article found: ArticleId (the key), Title and Summary (the start of its
        /// text).
        /// </summary>
        public class SearchResultsDataTable : DataTable
        {
            public SearchResultsDataTable() : base("SearchResults")
            {
                DataColumn articleId = this.Columns.Add("ArticleId", typeof(string));
                this.Columns.Add("Title", typeof(string));
                this.Columns.Add("Summary", typeof(string));
                this.PrimaryKey = new DataColumn[] { articleId };
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }
        }
    }
}
