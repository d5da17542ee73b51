using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Security;
using BrariVan.Core.SystemNotification;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Encryption;
using RightAnswers.KnowledgePaksApi;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The help desk business logic behind HelpDeskInterceptor. Each area's members are in a
    /// partial file of their own (HelpDeskDelegator.WorkOrders.cs, ...).
    /// </summary>
    public partial class HelpDeskDelegator : IHelpDeskSecureDelegator
    {
        /// <summary>
        /// Points the mail service, the attachment store and the knowledge base client at the
        /// folders and accounts that the settings name; folders are relative to the assembly's folder.
        /// </summary>
        static HelpDeskDelegator()
        {
            HelpDeskConfigurationManager settings = HelpDesk.ConfigurationManager;
            Email.OutboxFolder = Path.Combine(AppContext.BaseDirectory, settings.GetSetting("mailOutboxFolder"));
            Email.QueueFolder = Path.Combine(AppContext.BaseDirectory, settings.GetSetting("mailQueueFolder"));
            Email.InboxFolder = Path.Combine(AppContext.BaseDirectory, settings.GetSetting("mailInboxFolder"));
            FileRepository.Initialize(Path.Combine(AppContext.BaseDirectory, settings.GetSetting("attachmentFolder")));

            KnowledgeBaseConfiguration knowledgeBase = settings.KnowledgeBaseConfiguration;
            string password = ComponentEncryption.DecryptData(knowledgeBase.Password);
            Dictionary<string, string> accounts = new Dictionary<string, string>();
            accounts[knowledgeBase.TechnicianUserName] = password;
            accounts[knowledgeBase.EndUserUserName] = password;
            KnowledgePaksSearch.Configure(Path.Combine(AppContext.BaseDirectory, knowledgeBase.ArticleFolder), accounts);
        }

        #region Component Lifecycle methods

        /// <summary>
        /// Returns the name and version of this assembly.
        /// </summary>
        public InstanceInformation GetInstanceInformation()
        {
            AssemblyName assemblyName = typeof(HelpDeskDelegator).Assembly.GetName();
            return new InstanceInformation(assemblyName.Name, assemblyName.Version.ToString());
        }

        public void OnInit(object initData)
        {
        }

        public void OnReinit(object initData)
        {
        }

        public void OnRegister()
        {
        }

        /// <summary>
        /// Waits for a running check of the mail monitor before the component goes.
        /// </summary>
        public void OnDispose()
        {
            this.StopAndWaitForMailMonitorToCompleteIfRunning(null);
        }

        public void OnRelease()
        {
        }

        public void Dispose()
        {
            this.OnDispose();
        }

        #endregion Component Lifecycle methods

        #region Shared helpers

        /// <summary>
        /// True when the caller holds the operation.
        /// </summary>
        private static bool IsGranted(SecurityCredentials credentials, SecurableOperation operation)
        {
            return credentials != null && credentials.IsGranted(operation);
        }

        /// <summary>
        /// Raises the error code, with its parameters, when the caller does not hold the operation.
        /// </summary>
        private static void Demand(SecurityCredentials credentials, SecurableOperation operation, ErrorCode code, params object[] parameters)
        {
            if (!IsGranted(credentials, operation))
            {
                throw new HelpDeskException(code, parameters);
            }
        }

        /// <summary>
        /// The stored work order, incident or assignment with the id; WorkOrderNotFoundError when
        /// there is none.
        /// </summary>
        private static WorkOrder FindWorkOrder(DBSession session, int workOrderId)
        {
            WorkOrder workOrder = WorkOrderDAO.Instance().Find(session, workOrderId);
            if (workOrder == null)
            {
                throw new WorkOrderException(HelpDeskErrorCode.WorkOrderNotFoundError, workOrderId);
            }
            return workOrder;
        }

        /// <summary>
        /// Locks the work order for the session's user; LockWorkOrderError naming the holder when
        /// another user holds it.
        /// </summary>
        private static void LockWorkOrderRow(DBSession session, int workOrderId)
        {
            if (!WorkOrderDAO.Instance().Lock(session, workOrderId))
            {
                throw new WorkOrderLockingException(HelpDeskErrorCode.LockWorkOrderError, WorkOrderDAO.Instance().GetLockHolder(session, workOrderId));
            }
        }

        /// <summary>
        /// Releases the session user's lock on the work order; UnlockWorkOrderError when another
        /// user holds it.
        /// </summary>
        private static void UnlockWorkOrderRow(DBSession session, int workOrderId)
        {
            if (!WorkOrderDAO.Instance().Unlock(session, workOrderId))
            {
                throw new WorkOrderLockingException(HelpDeskErrorCode.UnlockWorkOrderError, workOrderId);
            }
        }

        /// <summary>
        /// True when the session's user holds the lock on the work order.
        /// </summary>
        private static bool IsLockedByCaller(DBSession session, int workOrderId)
        {
            return string.Equals(WorkOrderDAO.Instance().GetLockHolder(session, workOrderId), session.UserName, StringComparison.OrdinalIgnoreCase);
        }

        #endregion Shared helpers
    }
}
