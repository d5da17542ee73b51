using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The knowledge base: solutions and the tree of topics (KnowledgeBaseType) that holds them.
    /// A row locked by another user is not changed: LockSolutionError or LockTopicError names the
    /// holder. Lock methods return false for a row that is not stored, unlock methods when the
    /// caller held no lock; both raise their error code when another user holds the lock.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Solution Methods

        /// <summary>
        /// Stores the new solution and locks it for the caller, who may then change it.
        /// </summary>
        public Solution CreateSolution(SecurityCredentials credentials, DBSession session, Solution o)
        {
            CreateRow(SolutionDAO.Instance(), session, o);
            this.LockSolution(credentials, session, o);
            return o;
        }

        public void PersistSolution(SecurityCredentials credentials, DBSession session, Solution o)
        {
            PersistLockable(SolutionDAO.Instance(), session, o, HelpDeskErrorCode.LockSolutionError);
        }

        public Solution GetSolution(SecurityCredentials credentials, DBSession session, object id)
        {
            return this.GetSolution(credentials, session, id, false);
        }

        public Solution GetSolution(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            return FindRow(SolutionDAO.Instance(), session, id, obtainLock, HelpDeskErrorCode.LockSolutionError);
        }

        public SolutionInfo GetSolutionInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            Solution solution = this.GetSolution(credentials, session, id);
            return solution == null ? null : new SolutionInfo(solution);
        }

        public Solution Convert(SecurityCredentials credentials, DBSession session, SolutionInfo info)
        {
            return SolutionDAO.Instance().Find(session, info.Id);
        }

        public SolutionInfoCollection GetAllSolutionInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<SolutionInfoCollection, SolutionInfo>(SolutionDAO.Instance().FindAll(session).Select(row => new SolutionInfo(row)));
        }

        public SolutionCollection GetAllSolutions(SecurityCredentials credentials, DBSession session)
        {
            return Collect<SolutionCollection, Solution>(SolutionDAO.Instance().FindAll(session));
        }

        public bool LockSolution(SecurityCredentials credentials, DBSession session, Solution lockableObject)
        {
            return LockRow(SolutionDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.LockSolutionError);
        }

        public bool UnlockSolution(SecurityCredentials credentials, DBSession session, Solution lockableObject)
        {
            return UnlockRow(SolutionDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.UnlockSolutionError);
        }

        /// <summary>
        /// Deletes the solution, when there is one with the id.
        /// </summary>
        public void DeleteSolution(SecurityCredentials credentials, DBSession session, int solutionId)
        {
            Solution solution = SolutionDAO.Instance().Find(session, solutionId);
            if (solution != null)
            {
                this.DeleteSolution(credentials, session, solution);
            }
        }

        public void DeleteSolution(SecurityCredentials credentials, DBSession session, Solution lockedSolution)
        {
            DemandNoOtherLock(SolutionDAO.Instance(), session, lockedSolution.Id, HelpDeskErrorCode.LockSolutionError);
            RemoveSolution(session, lockedSolution);
        }

        public void SetSolutionState(SecurityCredentials credentials, DBSession dbSession, int solutionId, SolutionStateType solutionStateType)
        {
            Solution solution = FindSolution(dbSession, solutionId);
            DemandNoOtherLock(SolutionDAO.Instance(), dbSession, solutionId, HelpDeskErrorCode.LockSolutionError);
            solution.State = solutionStateType;
            SolutionDAO.Instance().Persist(dbSession, solution);
        }

        /// <summary>
        /// Sets the state of every solution under the topic and its topics, at every level; false,
        /// changing nothing, when there is no such topic or another user holds one of the solutions.
        /// </summary>
        public bool SetSolutionStateForTopic(SecurityCredentials credentials, DBSession dbSession, int topicId, SolutionStateType solutionStateType)
        {
            KnowledgeBaseType topic = KnowledgeBaseTypeDAO.Instance().Find(dbSession, topicId);
            if (topic == null)
            {
                return false;
            }
            List<Solution> solutions = SolutionsUnder(dbSession, TopicTree(dbSession, topic));
            if (solutions.Any(row => IsLockedByOther(SolutionDAO.Instance(), dbSession, row.Id)))
            {
                return false;
            }
            foreach (Solution solution in solutions)
            {
                solution.State = solutionStateType;
                SolutionDAO.Instance().Persist(dbSession, solution);
            }
            return true;
        }

        /// <summary>
        /// The solution's title, topic and text, HTML encoded, in the blocks of the solution preview.
        /// </summary>
        public string GetSolutionPreview(SecurityCredentials credentials, DBSession dbSession, int solutionId)
        {
            Solution solution = FindSolution(dbSession, solutionId);
            return string.Format(CultureInfo.InvariantCulture,
                "<div class=\"solutionPreview\"><h3 class=\"title\">{0}</h3><div class=\"topic\">{1}</div><div class=\"text\">{2}</div></div>",
                WebUtility.HtmlEncode(solution.Title),
                WebUtility.HtmlEncode(solution.Topic == null ? null : solution.Topic.Name),
                WebUtility.HtmlEncode(solution.Text));
        }

        #endregion Solution Methods

        #region KnowledgeBaseType Methods

        /// <summary>
        /// Stores the new topic and locks it for the caller, who may then change it.
        /// </summary>
        public KnowledgeBaseType CreateKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o)
        {
            CreateRow(KnowledgeBaseTypeDAO.Instance(), session, o);
            this.LockKnowledgeBaseType(credentials, session, o);
            return o;
        }

        public void PersistKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o)
        {
            PersistLockable(KnowledgeBaseTypeDAO.Instance(), session, o, HelpDeskErrorCode.LockTopicError);
        }

        /// <summary>
        /// Deletes the topic; its topics and solutions move up to its parent.
        /// </summary>
        public void DeleteKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o)
        {
            DemandNoOtherLock(KnowledgeBaseTypeDAO.Instance(), session, o.Id, HelpDeskErrorCode.LockTopicError);
            foreach (KnowledgeBaseType child in KnowledgeBaseTypeDAO.Instance().FindAll(session, row => row.Parent != null && row.Parent.Id == o.Id))
            {
                child.Parent = o.Parent;
            }
            foreach (Solution solution in SolutionsUnder(session, new List<KnowledgeBaseType> { o }))
            {
                solution.Topic = o.Parent;
            }
            KnowledgeBaseTypeDAO.Instance().Delete(session, o.Id);
        }

        public KnowledgeBaseType GetKnowledgeBaseType(SecurityCredentials credentials, DBSession session, object id)
        {
            return this.GetKnowledgeBaseType(credentials, session, id, false);
        }

        public KnowledgeBaseType GetKnowledgeBaseType(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            return FindRow(KnowledgeBaseTypeDAO.Instance(), session, id, obtainLock, HelpDeskErrorCode.LockTopicError);
        }

        public KnowledgeBaseType Convert(SecurityCredentials credentials, DBSession session, KnowledgeBaseTypeInfo info)
        {
            return KnowledgeBaseTypeDAO.Instance().Find(session, info.Id);
        }

        public KnowledgeBaseTypeCollection GetAllKnowledgeBaseTypes(SecurityCredentials credentials, DBSession session)
        {
            return Collect<KnowledgeBaseTypeCollection, KnowledgeBaseType>(KnowledgeBaseTypeDAO.Instance().FindAll(session));
        }

        public bool LockKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType lockableObject)
        {
            return LockRow(KnowledgeBaseTypeDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.LockTopicError);
        }

        public bool UnlockKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType lockableObject)
        {
            return UnlockRow(KnowledgeBaseTypeDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.UnlockTopicError);
        }

        /// <summary>
        /// Deletes the topic with every topic and solution under it, at every level; false, deleting
        /// nothing, without the DeleteTopic right or when the topic is not stored.
        /// </summary>
        public bool DeleteTopicsInBatch(SecurityCredentials credentials, DBSession dbSession, KnowledgeBaseType topic)
        {
            if (!IsGranted(credentials, HelpDeskSecurableOperations.DeleteTopic) || KnowledgeBaseTypeDAO.Instance().Find(dbSession, topic.Id) == null)
            {
                return false;
            }
            List<KnowledgeBaseType> topics = TopicTree(dbSession, topic);
            List<Solution> solutions = SolutionsUnder(dbSession, topics);
            if (solutions.Any(row => IsLockedByOther(SolutionDAO.Instance(), dbSession, row.Id)))
            {
                throw new HelpDeskException(HelpDeskErrorCode.UnexpectedBatchSolutionDeleteError);
            }
            if (topics.Any(row => IsLockedByOther(KnowledgeBaseTypeDAO.Instance(), dbSession, row.Id)))
            {
                throw new HelpDeskException(HelpDeskErrorCode.UnexpectedBatchTopicOrderDeleteError);
            }
            foreach (Solution solution in solutions)
            {
                RemoveSolution(dbSession, solution);
            }
            foreach (KnowledgeBaseType row in topics)
            {
                KnowledgeBaseTypeDAO.Instance().Delete(dbSession, row.Id);
            }
            return true;
        }

        /// <summary>
        /// The ids of the topics and solutions directly under the topic; false when the topic is
        /// not stored.
        /// </summary>
        public bool EnumerateTopicsChildren(SecurityCredentials credentials, DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions)
        {
            topics = new IdCollection();
            solutions = new IdCollection();
            if (KnowledgeBaseTypeDAO.Instance().Find(dbSession, topic.Id) == null)
            {
                return false;
            }
            topics.AddRange(KnowledgeBaseTypeDAO.Instance().FindAll(dbSession, row => row.Parent != null && row.Parent.Id == topic.Id).Select(row => row.Id));
            solutions.AddRange(SolutionsUnder(dbSession, new List<KnowledgeBaseType> { topic }).Select(row => row.Id));
            return true;
        }

        #endregion KnowledgeBaseType Methods

        #region Knowledge base helpers

        /// <summary>
        /// The stored solution; ObjectNotFoundException when there is none with the id.
        /// </summary>
        private static Solution FindSolution(DBSession session, int solutionId)
        {
            Solution solution = SolutionDAO.Instance().Find(session, solutionId);
            if (solution == null)
            {
                throw new ObjectNotFoundException("Solution " + solutionId.ToString(CultureInfo.InvariantCulture) + " does not exist.");
            }
            return solution;
        }

        /// <summary>
        /// Deletes the solution; the work orders it answered no longer name it.
        /// </summary>
        private static void RemoveSolution(DBSession session, Solution solution)
        {
            foreach (WorkOrder workOrder in WorkOrderDAO.Instance().FindAll(session, row => row.Solution != null && row.Solution.Id == solution.Id))
            {
                workOrder.Solution = null;
            }
            SolutionDAO.Instance().Delete(session, solution.Id);
        }

        /// <summary>
        /// The topic and every topic under it, at every level.
        /// </summary>
        private static List<KnowledgeBaseType> TopicTree(DBSession session, KnowledgeBaseType topic)
        {
            List<KnowledgeBaseType> tree = new List<KnowledgeBaseType> { topic };
            for (int index = 0; index < tree.Count; index++)
            {
                int parentId = tree[index].Id;
                tree.AddRange(KnowledgeBaseTypeDAO.Instance().FindAll(session, row => row.Parent != null && row.Parent.Id == parentId));
            }
            return tree;
        }

        /// <summary>
        /// The solutions whose topic is one of the topics.
        /// </summary>
        private static List<Solution> SolutionsUnder(DBSession session, List<KnowledgeBaseType> topics)
        {
            HashSet<int> topicIds = new HashSet<int>(topics.Select(row => row.Id));
            return SolutionDAO.Instance().FindAll(session, row => row.Topic != null && topicIds.Contains(row.Topic.Id));
        }

        #endregion Knowledge base helpers
    }
}
