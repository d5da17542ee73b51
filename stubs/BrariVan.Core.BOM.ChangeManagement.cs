using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.ChangeManagement
{
    public class ChangeManagementPoliciesByWorkOrder { }
    public class ChangeManagementPolicy { }
    public class RequestForChange { }
}
