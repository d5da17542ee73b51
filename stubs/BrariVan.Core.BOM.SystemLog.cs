using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.SystemLog
{
    public class Context { }
}
