/*
 * Defines the exception raised when creating an incident fails. It adds no state of its own: each
 * constructor passes its error code, message parameters and any wrapped inner exception straight
 * to HelpDeskException. Because of that, any catch written for the help desk base type also
 * catches this one.
 */
namespace BrariVan.Business.HelpDesk
{
    using System;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.DAO;
    using BrariVan.Core.BOM.SystemHealth;
    using BrariVan.Core.SystemNotification;
    using BrariVan.Core.BOM;
    using BrariVan.Utility.Common;
    using BrariVan.Core.Configuration;
    using BrariVan.Core.SessionManagement;
    using BrariVan.Core.SystemLog;
    using BrariVan.Core.FileStorage;
    using BrariVan.Framework.ErrorHandling;
    using System.Resources;
    using BrariVan.Core.Localization;
    using System.Collections.Generic;
    using BrariVan.Business.Inventory;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Business.Administration;

    [Serializable()]
    public class CreateIncidentException : HelpDeskException
    {
        public CreateIncidentException()
        {
        }

        public CreateIncidentException(ErrorCode code, params object[] parameters) : base(code, parameters)
        {
        }

        public CreateIncidentException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters)
        {
        }

        public CreateIncidentException(Exception wrappedException) : base(wrappedException)
        {
        }

        /// <summary>
        /// The runtime calls this constructor when it rebuilds a serialized instance. Together with
        /// [Serializable] it is needed for the exception to round-trip, and it must forward to the
        /// base so the fields the base stored come back.
        /// </summary>
        protected CreateIncidentException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
