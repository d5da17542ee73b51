using System;
using System.Collections.Generic;

namespace BrariVan.Core.FileStorage
{
    public class FileContent { }
}
