using System;
using System.Collections.Generic;

namespace BrariVan.Core.Localization
{
    public interface ILocalizer { }
}
