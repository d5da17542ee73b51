using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Statuses, each under the Open or Closed parent status, and the tree of types: a type, its
    /// subtypes, and their categories.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region WorkOrderStatus Methods

        public WorkOrderStatus GetWorkOrderStatus(SecurityCredentials credentials, DBSession session, object id)
        {
            return FindRow(WorkOrderStatusDAO.Instance(), session, id);
        }

        public WorkOrderStatus CreateWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o)
        {
            return CreateRow(WorkOrderStatusDAO.Instance(), session, o);
        }

        public void PersistWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o)
        {
            WorkOrderStatusDAO.Instance().Persist(session, o);
        }

        /// <summary>
        /// Deletes the status; the work orders and templates that had it take its parent status.
        /// </summary>
        public void DeleteWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o)
        {
            Func<WorkOrderStatus, bool> isDeleted = status => status != null && status.Id == o.Id;
            WorkOrderDAO.Instance().FindAll(session, row => isDeleted(row.Status)).ForEach(row => row.Status = o.Parent);
            IncidentTemplateDAO.Instance().FindAll(session, row => isDeleted(row.Status)).ForEach(row => row.Status = o.Parent);
            AssignmentTemplateDAO.Instance().FindAll(session, row => isDeleted(row.Status)).ForEach(row => row.Status = o.Parent);
            WorkOrderStatusDAO.Instance().Delete(session, o);
        }

        public WorkOrderStatusCollection GetAllWorkOrderStatuses(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderStatusCollection, WorkOrderStatus>(WorkOrderStatusDAO.Instance().FindAll(session));
        }

        public WorkOrderStatusInfoCollection GetAllWorkOrderStatusInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderStatusInfoCollection, WorkOrderStatusInfo>(WorkOrderStatusDAO.Instance().FindAll(session).Select(row => new WorkOrderStatusInfo(row)));
        }

        public WorkOrderStatusCollection GetAllWorkOrderStatusParents(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderStatusCollection, WorkOrderStatus>(WorkOrderStatusDAO.Instance().FindAll(session, row => row.IsParent));
        }

        public WorkOrderStatus Convert(SecurityCredentials credentials, DBSession session, WorkOrderStatusInfo info)
        {
            return WorkOrderStatusDAO.Instance().Find(session, info.Id);
        }

        public WorkOrderStatusInfo GetWorkOrderStatusInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            WorkOrderStatus status = FindRow(WorkOrderStatusDAO.Instance(), session, id);
            return status == null ? null : new WorkOrderStatusInfo(status);
        }

        public WorkOrderStatusCollection FindWorkOrderStatusByName(SecurityCredentials credentials, DBSession session, string name)
        {
            return Collect<WorkOrderStatusCollection, WorkOrderStatus>(WorkOrderStatusDAO.Instance().FindAll(session, row => IsSameName(row.LocalizedName, name)));
        }

        #endregion WorkOrderStatus Methods

        #region WorkOrderType Methods

        public WorkOrderType CreateWorkOrderType(SecurityCredentials credentials, DBSession session, WorkOrderType o)
        {
            return CreateRow(WorkOrderTypeDAO.Instance(), session, o);
        }

        public void PersistWorkOrderType(SecurityCredentials credentials, DBSession session, WorkOrderType o)
        {
            WorkOrderTypeDAO.Instance().Persist(session, o);
        }

        /// <summary>
        /// Deletes the type with its subtypes and categories; the work orders, templates and e-mail
        /// request policies that named one of them no longer do. DeleteWorkOrderType when the type
        /// is not stored.
        /// </summary>
        public void DeleteWorkOrderType(SecurityCredentials credentials, DBSession dbSession, WorkOrderType workOrderType)
        {
            if (WorkOrderTypeDAO.Instance().Find(dbSession, workOrderType.Id) == null)
            {
                throw new HelpDeskException(HelpDeskErrorCode.DeleteWorkOrderType);
            }
            HashSet<int> deleted = new HashSet<int>(WorkOrderTypeDAO.Instance().FindAll(dbSession, row => IsWithinType(row, workOrderType)).Select(row => row.Id));
            Func<WorkOrderType, WorkOrderType> kept = type => type != null && deleted.Contains(type.Id) ? null : type;
            foreach (WorkOrder row in WorkOrderDAO.Instance().FindAll(dbSession))
            {
                row.Type = kept(row.Type);
                row.SubType = kept(row.SubType);
                row.Category = kept(row.Category);
            }
            foreach (WorkOrderTemplate row in IncidentTemplateDAO.Instance().FindAll(dbSession).Concat<WorkOrderTemplate>(AssignmentTemplateDAO.Instance().FindAll(dbSession)))
            {
                row.Type = kept(row.Type);
                row.SubType = kept(row.SubType);
                row.Category = kept(row.Category);
            }
            EmailRequestPolicyDAO.Instance().FindAll(dbSession).ForEach(row => row.Type = kept(row.Type));
            foreach (int id in deleted)
            {
                WorkOrderTypeDAO.Instance().Delete(dbSession, id);
            }
        }

        /// <summary>
        /// The type whose full name (see WorkOrderType.FullName) is the name, ignoring case; or null.
        /// </summary>
        public WorkOrderType GetWorkOrderType(SecurityCredentials credentials, DBSession session, string name)
        {
            return WorkOrderTypeDAO.Instance().FindAll(session, row => IsSameName(row.FullName, name)).FirstOrDefault();
        }

        public WorkOrderTypeCollection GetAllWorkOrderTypes(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderTypeCollection, WorkOrderType>(WorkOrderTypeDAO.Instance().FindAll(session));
        }

        public WorkOrderTypeInfoCollection GetAllWorkOrderTypeInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderTypeInfoCollection, WorkOrderTypeInfo>(WorkOrderTypeDAO.Instance().FindAll(session).Select(row => new WorkOrderTypeInfo(row)));
        }

        /// <summary>
        /// The top level types; their subtypes and categories are reached through Parent.
        /// </summary>
        public WorkOrderTypeCollection GetAllTypes(SecurityCredentials credentials, DBSession session)
        {
            return Collect<WorkOrderTypeCollection, WorkOrderType>(WorkOrderTypeDAO.Instance().FindAll(session, row => row.Parent == null));
        }

        public WorkOrderType Convert(SecurityCredentials credentials, DBSession session, WorkOrderTypeInfo info)
        {
            return WorkOrderTypeDAO.Instance().Find(session, info.Id);
        }

        public WorkOrderTypeInfo GetWorkOrderTypeInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            WorkOrderType type = FindRow(WorkOrderTypeDAO.Instance(), session, id);
            return type == null ? null : new WorkOrderTypeInfo(type);
        }

        /// <summary>
        /// The types with the name (ignoring case) under the parent, given as a WorkOrderType or its id.
        /// </summary>
        public WorkOrderTypeCollection FindWorkOrderTypesByNameAndParent(SecurityCredentials credentials, DBSession session, string name, object parent)
        {
            WorkOrderType parentType = parent as WorkOrderType;
            return TypesNamed(session, name, parent == null ? (int?)null : parentType != null ? parentType.Id : ToId(parent));
        }

        public WorkOrderTypeCollection FindWorkOrderTypesByNameAndNullParent(SecurityCredentials credentials, DBSession session, string name)
        {
            return TypesNamed(session, name, null);
        }

        public WorkOrderTypeInfoCollection GetAllParentWorkOrderTypeInfos(SecurityCredentials credentials, DBSession dbSession)
        {
            return TypeInfosAtLevel(dbSession, 0, HelpDeskErrorCode.ParentTypeInfoObjectsError);
        }

        public WorkOrderTypeInfoCollection GetAllWorkOrderSubTypeInfos(SecurityCredentials credentials, DBSession dbSession)
        {
            return TypeInfosAtLevel(dbSession, 1, HelpDeskErrorCode.SubTypeInfoObjectsError);
        }

        public WorkOrderTypeInfoCollection GetAllWorkOrderCategoryInfos(SecurityCredentials credentials, DBSession dbSession)
        {
            return TypeInfosAtLevel(dbSession, 2, HelpDeskErrorCode.CategoryInfoObjectsError);
        }

        /// <summary>
        /// True when each of the work order's type, subtype and category is empty or sits in the
        /// tree where it belongs: the type at the top, the subtype under the type, the category
        /// under the subtype.
        /// </summary>
        public bool IsValidTypeCombination(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder)
        {
            return IsChildType(workOrder.Type, null)
                && (workOrder.SubType == null || (workOrder.Type != null && IsChildType(workOrder.SubType, workOrder.Type)))
                && (workOrder.Category == null || (workOrder.SubType != null && IsChildType(workOrder.Category, workOrder.SubType)));
        }

        #endregion WorkOrderType Methods

        #region Type tree helpers

        /// <summary>
        /// True when the type is empty or its parent is the given one (null for a top level type).
        /// </summary>
        private static bool IsChildType(WorkOrderType type, WorkOrderType parent)
        {
            return type == null || type.Parent == parent || (type.Parent != null && parent != null && !parent.IsNew && type.Parent.Id == parent.Id);
        }

        /// <summary>
        /// True when the type is the ancestor or one of its subtypes or categories.
        /// </summary>
        private static bool IsWithinType(WorkOrderType type, WorkOrderType ancestor)
        {
            for (; type != null; type = type.Parent)
            {
                if (type.Id == ancestor.Id)
                {
                    return true;
                }
            }
            return false;
        }

        private static WorkOrderTypeCollection TypesNamed(DBSession session, string name, int? parentId)
        {
            return Collect<WorkOrderTypeCollection, WorkOrderType>(WorkOrderTypeDAO.Instance().FindAll(session,
                row => IsSameName(row.Name, name) && (row.Parent == null ? (int?)null : row.Parent.Id) == parentId));
        }

        /// <summary>
        /// The infos of the types at the level of the tree (0 types, 1 subtypes, 2 categories); a
        /// failure raises the error code.
        /// </summary>
        private static WorkOrderTypeInfoCollection TypeInfosAtLevel(DBSession session, int level, HelpDeskErrorCode code)
        {
            try
            {
                return Collect<WorkOrderTypeInfoCollection, WorkOrderTypeInfo>(WorkOrderTypeDAO.Instance()
                    .FindAll(session, row => (row.Parent == null ? 0 : row.Parent.Parent == null ? 1 : 2) == level)
                    .Select(row => new WorkOrderTypeInfo(row)));
            }
            catch (Exception exception)
            {
                throw new HelpDeskException(exception, code);
            }
        }

        #endregion Type tree helpers
    }
}
