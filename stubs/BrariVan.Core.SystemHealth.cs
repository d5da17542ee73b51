using System;
using System.Collections.Generic;

namespace BrariVan.Core.SystemHealth
{
    public interface IHealthItemStatusChangedHandler { }
}
