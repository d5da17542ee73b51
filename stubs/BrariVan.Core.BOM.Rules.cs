using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
    public class RulesPolicy { }
    public class RulesPolicyCollection : List<RulesPolicy> { }
}
