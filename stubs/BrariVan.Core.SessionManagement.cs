// Stand-in for the product's session management (BrariVan.Core.SessionManagement): what the
// client session of a user holds, here the user's culture, kept as rows of the in-memory store
// (one ClientSessionInfo row per user name).
using System;
using System.Globalization;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.SessionManagement
{
    /// <summary>
    /// Hands out the session management service.
    /// </summary>
    public static class SessionManagementFactory
    {
        public static SessionManagement GetInstance()
        {
            return new SessionManagement();
        }
    }

    /// <summary>
    /// The session management service.
    /// </summary>
    public class SessionManagement : IDisposable
    {
        /// <summary>
        /// The stored session information of the credentials' user, or a new one without a user
        /// culture when none is stored.
        /// </summary>
        public ClientSessionInfo GetClientSessionInfo(SecurityCredentials credentials)
        {
            string userName = credentials == null ? null : credentials.UserName;
            ClientSessionInfo info = DataStore.FindAll<ClientSessionInfo>(row => string.Equals(row.UserName, userName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            return info ?? new ClientSessionInfo { UserName = userName };
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A user's client session: the culture the user chose, if any.
    /// </summary>
    [Serializable]
    public class ClientSessionInfo : BusinessObject
    {
        public string UserName { get; set; }

        /// <summary>
        /// The culture the user chose, or null.
        /// </summary>
        public string UserCultureName { get; set; }

        /// <summary>
        /// The installation's culture: the current culture of the process.
        /// </summary>
        public string DefaultCultureName
        {
            get { return CultureInfo.CurrentCulture.Name; }
        }
    }
}
