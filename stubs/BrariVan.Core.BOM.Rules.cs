// Stand-in for the product's rules business objects (BrariVan.Core.BOM.Rules): the named policies
// that the help desk applies to work orders.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// A named rules policy of a context (the kind of rule, e.g. work order lifecycle or skill
    /// routing). It applies to the work orders that its matching criteria fit: each criterion is
    /// a value a work order field must equal (ignoring case), or null for any value.
    /// </summary>
    [Serializable]
    public class RulesPolicy : BusinessObject
    {
        public string Name { get; set; }

        public string Context { get; set; }

        public string Requestor { get; set; }

        public string Department { get; set; }

        public string DepartmentNumber { get; set; }

        public string Location { get; set; }

        public int? AssetId { get; set; }

        public string Type { get; set; }

        public string SubType { get; set; }

        public string Category { get; set; }

        public string Priority { get; set; }
    }

    public class RulesPolicyCollection : List<RulesPolicy> { }
}
