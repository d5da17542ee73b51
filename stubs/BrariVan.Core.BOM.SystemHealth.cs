using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.SystemHealth
{
    public class HealthItem { }
    public enum HealthStatusType {  }
}
