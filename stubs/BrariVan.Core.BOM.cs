// Stand-in for the product's business object model base (BrariVan.Core.BOM).
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// A row of the store: every business object has an Id, 0 until it is first saved.
    /// </summary>
    [Serializable]
    public abstract class BusinessObject
    {
        public int Id { get; set; }

        public bool IsNew
        {
            get { return this.Id <= 0; }
        }
    }

    public class BindingCollection<T> : List<T> { }
    public class IdCollection : List<int> { }
    public enum UserDefinedFieldType {  }
}
