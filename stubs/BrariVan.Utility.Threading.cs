using System;
using System.Collections.Generic;

namespace BrariVan.Utility.Threading
{
    public class ThreadWorker { }
}
