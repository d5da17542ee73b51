// Stand-in for the product's security framework (BrariVan.Core.Security): securable operations
// that a component declares, each a domain and a name with a display name and a default
// permission. Which operations a user holds is kept by SecurityCredentials.
using System;
using System.Collections.Generic;
using BrariVan.Core.Localization;

namespace BrariVan.Core.Security
{
    public enum SecurableOperationPermission
    {
        Deny,
        Allow
    }

    public enum SecurableDataPermission
    {
        Create,
        Read,
        Update,
        Delete
    }

    /// <summary>
    /// One operation a user may be granted.
    /// </summary>
    [Serializable]
    public class SecurableOperation
    {
        public SecurableOperation(string domain, string name, string displayName, SecurableOperationPermission defaultPermission)
        {
            this.Domain = domain;
            this.Name = name;
            this.DisplayName = displayName;
            this.DefaultPermission = defaultPermission;
        }

        public string Domain { get; private set; }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }

        public SecurableOperationPermission DefaultPermission { get; private set; }

        /// <summary>
        /// Domain and name, which identify the operation.
        /// </summary>
        public string Key
        {
            get { return this.Domain + "." + this.Name; }
        }

        public override string ToString()
        {
            return this.Key;
        }
    }

    /// <summary>
    /// An operation to create a referenced item (a type, a status, ...) while saving another.
    /// </summary>
    [Serializable]
    public class AddOnTheFlySecurableOperation : SecurableOperation
    {
        public AddOnTheFlySecurableOperation(string domain, string name, string displayName, SecurableOperationPermission defaultPermission)
            : base(domain, name, displayName, defaultPermission)
        {
        }
    }

    /// <summary>
    /// The operations a component declares.
    /// </summary>
    public abstract class ComponentSecurableOperations
    {
        private readonly List<SecurableOperation> _operations = new List<SecurableOperation>();

        protected static ILocalizer Localizer
        {
            get { return Localization.Localization.GetDefaultLocalizer(); }
        }

        protected void AddOperation(SecurableOperation operation)
        {
            _operations.Add(operation);
        }

        protected static SecurableOperation CreateOperation(string domain, string name, string displayName, SecurableOperationPermission defaultPermission)
        {
            return new SecurableOperation(domain, name, displayName, defaultPermission);
        }

        protected static AddOnTheFlySecurableOperation CreateAddOnTheFlyOperation(string domain, string name, string displayName, SecurableOperationPermission defaultPermission)
        {
            return new AddOnTheFlySecurableOperation(domain, name, displayName, defaultPermission);
        }
    }
}
