using System;
using System.Collections.Generic;

namespace BrariVan.Core.Search
{
    public abstract class SearchHandler { protected SearchHandler(object o) { } public abstract string SearchTerms { get; set; } public abstract void Run(BrariVan.Utility.Threading.ThreadWorker worker); }
}
