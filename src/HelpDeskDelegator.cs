using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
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
            Email.DefaultFromAddress = new FromAddress(settings.GetSetting("notificationFromAddress"), null);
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
        /// Raises CreateWorkOrder when the caller may not add the work order (a new one),
        /// WorkOrderModifyPermissionError when the caller may not modify it (a saved one).
        /// </summary>
        private static void DemandAddOrModify(SecurityCredentials credentials, WorkOrder workOrder)
        {
            if (workOrder.IsNew)
            {
                Demand(credentials, HelpDeskSecurableOperations.AddWorkOrder, HelpDeskErrorCode.CreateWorkOrder);
            }
            else
            {
                Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, workOrder.Id);
            }
        }

        /// <summary>
        /// An id handed over as an object (an int or its text).
        /// </summary>
        private static int ToId(object id)
        {
            return System.Convert.ToInt32(id, CultureInfo.InvariantCulture);
        }

        private static TCollection Collect<TCollection, T>(IEnumerable<T> rows) where TCollection : List<T>, new()
        {
            TCollection collection = new TCollection();
            collection.AddRange(rows);
            return collection;
        }

        /// <summary>
        /// True when the names are the same, ignoring case.
        /// </summary>
        private static bool IsSameName(string name, string other)
        {
            return string.Equals(name, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stores the row as a new one, giving it the table's next id.
        /// </summary>
        private static T CreateRow<T>(DAO<T> dao, DBSession session, T row) where T : BusinessObject
        {
            row.Id = 0;
            dao.Persist(session, row);
            return row;
        }

        /// <summary>
        /// The stored row with the id, or null; with obtainLock locked for the caller (the lock
        /// error code naming the holder when another user holds it).
        /// </summary>
        private static T FindRow<T>(DAO<T> dao, DBSession session, object id, bool obtainLock = false, HelpDeskErrorCode lockError = null) where T : BusinessObject
        {
            T row = dao.Find(session, ToId(id));
            if (row != null && obtainLock)
            {
                LockRow(dao, session, row.Id, lockError);
            }
            return row;
        }

        /// <summary>
        /// Saves the row unless another user holds its lock (the lock error code naming the holder).
        /// </summary>
        private static void PersistLockable<T>(DAO<T> dao, DBSession session, T row, HelpDeskErrorCode lockError) where T : BusinessObject
        {
            DemandNoOtherLock(dao, session, row.Id, lockError);
            dao.Persist(session, row);
        }

        /// <summary>
        /// The stored work order with the id when it is a T; WorkOrderNotFoundError otherwise.
        /// </summary>
        private static T FindWorkOrder<T>(DBSession session, int workOrderId) where T : WorkOrder
        {
            T workOrder = WorkOrderDAO.Instance().Find(session, workOrderId) as T;
            if (workOrder == null)
            {
                throw new WorkOrderException(HelpDeskErrorCode.WorkOrderNotFoundError, workOrderId);
            }
            return workOrder;
        }

        /// <summary>
        /// The incident's assignments, or only its open ones.
        /// </summary>
        private static AssignmentCollection FindAssignmentsOf(DBSession session, int incidentId, bool openOnly)
        {
            return Collect<AssignmentCollection, Assignment>(WorkOrderDAO.Instance().FindAll(session, row => row is Assignment && ((Assignment)row).ParentIncidentId == incidentId)
                .Cast<Assignment>().Where(assignment => !openOnly || !IsClosedStatus(assignment.Status)));
        }

        /// <summary>
        /// The work order and, for an incident, its assignments.
        /// </summary>
        private static List<WorkOrder> WithAssignments(DBSession session, WorkOrder workOrder)
        {
            List<WorkOrder> rows = new List<WorkOrder> { workOrder };
            if (workOrder is Incident)
            {
                rows.AddRange(FindAssignmentsOf(session, workOrder.Id, false));
            }
            return rows;
        }

        /// <summary>
        /// True when a user other than the session's holds the lock on the row.
        /// </summary>
        private static bool IsLockedByOther<T>(DAO<T> dao, DBSession session, int id) where T : BusinessObject
        {
            string holder = dao.GetLockHolder(session, id);
            return holder != null && !string.Equals(holder, session.UserName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Raises the lock error code naming the holder when another user holds the lock on the row.
        /// </summary>
        private static void DemandNoOtherLock<T>(DAO<T> dao, DBSession session, int id, HelpDeskErrorCode code) where T : BusinessObject
        {
            if (IsLockedByOther(dao, session, id))
            {
                throw new HelpDeskException(code, dao.GetLockHolder(session, id));
            }
        }

        /// <summary>
        /// Locks the stored row for the session's user; false when it is not stored, the lock error
        /// code naming the holder when another user holds it.
        /// </summary>
        private static bool LockRow<T>(DAO<T> dao, DBSession session, int id, HelpDeskErrorCode code) where T : BusinessObject
        {
            DemandNoOtherLock(dao, session, id, code);
            return dao.Find(session, id) != null && dao.Lock(session, id);
        }

        /// <summary>
        /// Releases the session user's lock on the row; false when it held none, the unlock error
        /// code with the id when another user holds it.
        /// </summary>
        private static bool UnlockRow<T>(DAO<T> dao, DBSession session, int id, HelpDeskErrorCode code) where T : BusinessObject
        {
            if (IsLockedByOther(dao, session, id))
            {
                throw new HelpDeskException(code, id);
            }
            return dao.GetLockHolder(session, id) != null && dao.Unlock(session, id);
        }

        /// <summary>
        /// Locks the work order for the session's user unless that user holds it already, noting
        /// a lock it takes; false when another user holds it.
        /// </summary>
        private static bool TryTakeLock(DBSession session, int workOrderId, List<int> takenLocks)
        {
            bool held = WorkOrderDAO.Instance().GetLockHolder(session, workOrderId) != null;
            if (!WorkOrderDAO.Instance().Lock(session, workOrderId))
            {
                return false;
            }
            if (!held)
            {
                takenLocks.Add(workOrderId);
            }
            return true;
        }

        /// <summary>
        /// Locks the work order as TryTakeLock does, noting a lock it takes in takenLocks when they
        /// are given; LockWorkOrderError naming the holder when another user holds it.
        /// </summary>
        private static void LockWorkOrderRow(DBSession session, int workOrderId, List<int> takenLocks = null)
        {
            if (!TryTakeLock(session, workOrderId, takenLocks ?? new List<int>()))
            {
                throw new WorkOrderLockingException(HelpDeskErrorCode.LockWorkOrderError, WorkOrderDAO.Instance().GetLockHolder(session, workOrderId));
            }
        }

        /// <summary>
        /// Locks each work order the session's user does not hold yet, noting the locks it takes.
        /// When another user holds one: CloseWorkOrderException with closeError and the id, or
        /// LockWorkOrderError naming the holder when closeError is null.
        /// </summary>
        private static void TakeWorkOrderLocks(DBSession session, IEnumerable<WorkOrder> workOrders, HelpDeskErrorCode closeError, List<int> takenLocks)
        {
            foreach (WorkOrder workOrder in workOrders)
            {
                if (closeError == null)
                {
                    LockWorkOrderRow(session, workOrder.Id, takenLocks);
                }
                else if (!TryTakeLock(session, workOrder.Id, takenLocks))
                {
                    throw new CloseWorkOrderException(closeError, workOrder.Id);
                }
            }
        }

        /// <summary>
        /// Releases the locks TakeWorkOrderLocks, TryTakeLock and LockWorkOrderRow noted.
        /// </summary>
        private static void ReleaseWorkOrderLocks(DBSession session, List<int> takenLocks)
        {
            takenLocks.ForEach(id => WorkOrderDAO.Instance().Unlock(session, id));
        }

        #endregion Shared helpers
    }
}
