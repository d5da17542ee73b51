// Stand-in for the product's administration component (BrariVan.Business.Administration): the
// technician look-ups the help desk makes, over the in-memory store.
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Creates the administration component for a caller.
    /// </summary>
    public static class AdministrationFactory
    {
        public static Administration GetInstance(SecurityCredentials credentials)
        {
            return new Administration();
        }
    }

    /// <summary>
    /// The administration component as one caller sees it; dispose it after use.
    /// </summary>
    public class Administration : IDisposable
    {
        private bool _disposed;

        /// <summary>
        /// The technician with the name (ignoring case); ObjectNotFoundException when there is none.
        /// </summary>
        public Technician GetTechnicianByName(DBSession session, string name)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            Technician technician = TechnicianDAO.Instance()
                .FindAll(session, row => string.Equals(row.Name, name, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
            if (technician == null)
            {
                throw new ObjectNotFoundException("No technician named " + name + ".");
            }
            return technician;
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }
}
