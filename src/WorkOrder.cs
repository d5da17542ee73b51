/*
 * Declares the help desk's base exception, a work-order closing exception derived from it, and two
 * plain holders for the results of deleting and copying work orders. Neither exception adds state:
 * every constructor argument goes straight to its base, so the error code, its parameters and any
 * wrapped exception are all kept in BaseException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.Configuration;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Localization;
using BrariVan.Core.SessionManagement;
using BrariVan.Core.SystemLog;
using BrariVan.Core.SystemNotification;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;
using ICollection = System.Collections.ICollection;
using WorkOrder = BrariVan.Core.BOM.HelpDesk.WorkOrder;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Root of the help desk exceptions. [DebuggerNonUserCode] makes the debugger step over its
    /// members, and catching this type also catches CloseWorkOrderException,
    /// CreateIncidentException and EmailRequestException.
    /// </summary>
    [Serializable]
    [DebuggerNonUserCode]
    public class HelpDeskException : BaseException
    {
        public HelpDeskException()
        {
        }

        public HelpDeskException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public HelpDeskException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public HelpDeskException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        protected HelpDeskException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class CloseWorkOrderException : HelpDeskException
    {
        public CloseWorkOrderException()
        {
        }

        public CloseWorkOrderException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public CloseWorkOrderException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public CloseWorkOrderException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        protected CloseWorkOrderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Adds no members to Dictionary, so its keys are unique ints, and adding an existing key with
    /// Add throws ArgumentException.
    /// </summary>
    public class DeleteWorkOrdersOutcome : Dictionary<int, DeleteWorkOrderFailureReason>
    {
    }

    /// <summary>
    /// Plain mutable holder with no logic. Both reference properties start as null, and the result
    /// type starts at its enum's zero value.
    /// </summary>
    public class CopyWorkOrderResult
    {
        public CopyWorkOrderResult()
        {
        }

        private CopyWorkOrderResultType _copyWorkOrderResultType;
        /// <summary>
        /// DefaultValue is only metadata for serializers and designers; for example, XmlSerializer
        /// leaves the element out when the value equals it. It does not initialize the field, which
        /// starts at the enum member whose value is zero.
        /// </summary>
        [System.ComponentModel.DefaultValue(CopyWorkOrderResultType.Success)]
        public CopyWorkOrderResultType CopyWorkOrderResultType
        {
            get { return _copyWorkOrderResultType; }
            set { _copyWorkOrderResultType = value; }
        }

        private Incident _unlockableParentIncident;
        public Incident UnlockableParentIncident
        {
            get { return _unlockableParentIncident; }
            set { _unlockableParentIncident = value; }
        }

        private WorkOrder _unlockableSourceWorkOrder;
        public WorkOrder UnlockableSourceWorkOrder
        {
            get { return _unlockableSourceWorkOrder; }
            set { _unlockableSourceWorkOrder = value; }
        }
    }
}
