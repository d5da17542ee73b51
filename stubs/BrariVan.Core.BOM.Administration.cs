using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    public class DepartmentInfo { }
    public class DepartmentInfoCollection : List<DepartmentInfo> { }
    public class DepartmentNumberInfo { }
    public class DepartmentNumberInfoCollection : List<DepartmentNumberInfo> { }
    public class OperatingSchedule { }
    public class PriorityInfo { }
    public class Technician { }
    public class TechnicianInfo { }
    public class UserLookup1Info { }
    public class UserLookup2Info { }
}
