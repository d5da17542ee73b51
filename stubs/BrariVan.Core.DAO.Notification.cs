// Stand-in for the product's notification data access (BrariVan.Core.DAO.Notification): the
// notification templates' table in the in-memory store.
using System;
using System.Linq;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Notification
{
    /// <summary>
    /// The table of notification templates.
    /// </summary>
    public class TemplateDAO : DAO<Template>
    {
        private static readonly TemplateDAO _instance = new TemplateDAO();

        public static TemplateDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The template of the name (case-insensitive) for the recipient type, or null.
        /// </summary>
        public Template FindByName(DBSession session, string name, RecipientType recipientType)
        {
            return this.FindAll(session, template => template.RecipientType == recipientType
                && string.Equals(template.Name, name, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
    }
}
