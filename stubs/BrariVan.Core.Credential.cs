// Stand-in for the product's sign-in and credential service (BrariVan.Core.Credential). Sign-in
// is not rebuilt: SecurityCredentials is a plain holder of a user name and the operations
// granted to that user.
using System;
using System.Collections.Generic;
using BrariVan.Core.Security;

namespace BrariVan.Core.Credential
{
    /// <summary>
    /// The caller's identity: a user name and the securable operations granted to it.
    /// </summary>
    [Serializable]
    public class SecurityCredentials
    {
        private readonly string _userName;
        private readonly HashSet<string> _grantedOperations = new HashSet<string>();

        public SecurityCredentials(string userName, params SecurableOperation[] grantedOperations)
        {
            _userName = userName;
            foreach (SecurableOperation operation in grantedOperations)
            {
                this.Grant(operation);
            }
        }

        public string UserName
        {
            get { return _userName; }
        }

        public void Grant(SecurableOperation operation)
        {
            _grantedOperations.Add(operation.Key);
        }

        /// <summary>
        /// True when the operation was granted, or when its default permission allows it.
        /// </summary>
        public bool IsGranted(SecurableOperation operation)
        {
            return operation != null
                && (_grantedOperations.Contains(operation.Key) || operation.DefaultPermission == SecurableOperationPermission.Allow);
        }
    }
}
