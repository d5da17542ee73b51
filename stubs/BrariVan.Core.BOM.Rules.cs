// Stand-in for the product's rules business objects (BrariVan.Core.BOM.Rules): the named policies
// that the help desk applies to work orders.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// A named rules policy.
    /// </summary>
    public class RulesPolicy : BusinessObject
    {
        public string Name { get; set; }
    }

    public class RulesPolicyCollection : List<RulesPolicy> { }
}
