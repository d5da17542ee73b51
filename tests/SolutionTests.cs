/*
 * Exercises the knowledge base of topics and solutions through instances from HelpDeskFactory.
 * Each test opens a connected DBSession with the same credentials its instance was built from. The
 * two helpers create a topic or a solution and unlock it straight away, so the tests start from
 * rows that no one holds. The tests then cover publishing and previewing, deleting a whole topic
 * tree, creating from a copy, rows locked by a second user, and what deleting a topic does to its
 * children.
 */
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    public class SolutionTests
    {
        /// <summary>
        /// Editor holds DeleteTopic, which the topic-tree theory needs. Other holds no operations,
        /// so its instance is the refused case and also the second user who holds locks.
        /// </summary>
        private static readonly SecurityCredentials Editor = new SecurityCredentials("sol.editor", HelpDeskSecurableOperations.DeleteTopic);
        private static readonly SecurityCredentials Other = new SecurityCredentials("sol.other");

        /// <summary>
        /// Creates a topic under parent (null makes it a root) and unlocks it. Every topic is named
        /// Topic, which the preview string and the copy test rely on.
        /// </summary>
        private static KnowledgeBaseType NewTopic(HelpDesk helpDesk, DBSession session, KnowledgeBaseType parent)
        {
            KnowledgeBaseType topic = helpDesk.CreateKnowledgeBaseType(session, new KnowledgeBaseType { Name = "Topic", Parent = parent });
            helpDesk.UnlockKnowledgeBaseType(session, topic);
            return topic;
        }

        /// <summary>
        /// Same pattern for a solution titled Answer and filed under topic. The copy test checks
        /// that this title survives.
        /// </summary>
        private static Solution NewSolution(HelpDesk helpDesk, DBSession session, KnowledgeBaseType topic)
        {
            Solution solution = helpDesk.CreateSolution(session, new Solution { Title = "Answer", Topic = topic });
            helpDesk.UnlockSolution(session, solution);
            return solution;
        }

        [Fact]
        public void SolutionIsCreatedPublishedPreviewedAndDeleted()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Editor);
            using (DBSession session = DBSession.OpenNew(Editor).Connect())
            {
                KnowledgeBaseType topic = NewTopic(helpDesk, session, null);
                // The title carries angle brackets so the preview can show them HTML-encoded as
                // &lt; and &gt;. The plain text appears unchanged.
                Solution solution = helpDesk.CreateSolution(session, new Solution { Title = "Reset <password>", Text = "Use the portal.", Topic = topic });
                Assert.True(helpDesk.UnlockSolution(session, solution));
                helpDesk.SetSolutionState(session, solution.Id, SolutionStateType.Published);

                // The state is read back through the info object and Convert, not taken from the
                // solution object in hand.
                Assert.Equal(SolutionStateType.Published, helpDesk.Convert(session, helpDesk.GetSolutionInfo(session, solution.Id)).State);
                // Expected preview layout: the title in an h3, then the topic's name, then the
                // text, all inside a div with class solutionPreview.
                Assert.Equal("<div class=\"solutionPreview\"><h3 class=\"title\">Reset &lt;password&gt;</h3><div class=\"topic\">Topic</div><div class=\"text\">Use the portal.</div></div>",
                    helpDesk.GetSolutionPreview(session, solution.Id));
                helpDesk.DeleteSolution(session, solution.Id);
                // After a delete, GetSolution is expected to return null rather than throw.
                Assert.Null(helpDesk.GetSolution(session, solution.Id));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TopicTreeIsDeletedWholeOnlyWithDeleteTopicRight(bool granted)
        {
            // granted picks credentials with or without DeleteTopic. The same tree is built either
            // way, so each deletion assertion below is compared against granted.
            SecurityCredentials credentials = granted ? Editor : Other;
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(credentials);
            using (DBSession session = DBSession.OpenNew(credentials).Connect())
            {
                // Builds root, child and grandChild with a solution two levels down. It adds an
                // unrelated root topic with its own solution, which must survive in both cases.
                KnowledgeBaseType root = NewTopic(helpDesk, session, null);
                KnowledgeBaseType child = NewTopic(helpDesk, session, root);
                KnowledgeBaseType grandChild = NewTopic(helpDesk, session, child);
                KnowledgeBaseType outside = NewTopic(helpDesk, session, null);
                Solution deep = NewSolution(helpDesk, session, grandChild);
                Solution kept = NewSolution(helpDesk, session, outside);
                Incident incident = new Incident { Solution = deep };
                WorkOrderDAO.Instance().Persist(session, incident);

                IdCollection topics, solutions;
                // Only direct children are listed: root has its one child topic and no solutions,
                // because deep sits under grandChild.
                Assert.True(helpDesk.EnumerateTopicsChildren(session, root, out topics, out solutions));
                Assert.Equal(child.Id, Assert.Single(topics));
                Assert.Empty(solutions);

                // With the right, true comes back and the whole tree goes. Without it, false comes
                // back and the grandchild, the deep solution and the incident's link all remain.
                Assert.Equal(granted, helpDesk.DeleteTopicsInBatch(session, root));
                Assert.Equal(granted, helpDesk.GetKnowledgeBaseType(session, grandChild.Id) == null);
                Assert.Equal(granted, helpDesk.GetSolution(session, deep.Id) == null);
                Assert.Equal(granted, incident.Solution == null);
                Assert.NotNull(helpDesk.GetSolution(session, kept.Id));
                Assert.NotNull(helpDesk.GetKnowledgeBaseType(session, outside.Id));
            }
        }

        [Fact]
        public void CreatingFromACopyGivesANewIdAndLeavesTheOriginal()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Editor);
            using (DBSession session = DBSession.OpenNew(Editor).Connect())
            {
                KnowledgeBaseType topic = NewTopic(helpDesk, session, null);
                Solution original = NewSolution(helpDesk, session, topic);

                // Each object carries the id of an existing row, as a copy would. Create is
                // expected to give it a new id and leave the original's name and title unchanged.
                KnowledgeBaseType topicCopy = helpDesk.CreateKnowledgeBaseType(session, new KnowledgeBaseType { Id = topic.Id, Name = "Copied topic" });
                Solution solutionCopy = helpDesk.CreateSolution(session, new Solution { Id = original.Id, Title = "Copied answer", Topic = topic });

                Assert.NotEqual(topic.Id, topicCopy.Id);
                Assert.NotEqual(original.Id, solutionCopy.Id);
                Assert.Equal("Topic", helpDesk.GetKnowledgeBaseType(session, topic.Id).Name);
                Assert.Equal("Answer", helpDesk.GetSolution(session, original.Id).Title);
            }
        }

        [Fact]
        public void RowsLockedByAnotherUserAreNotChanged()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Editor);
            using (DBSession session = DBSession.OpenNew(Editor).Connect())
            using (DBSession otherSession = DBSession.OpenNew(Other).Connect())
            {
                KnowledgeBaseType topic = NewTopic(helpDesk, session, null);
                Solution free = NewSolution(helpDesk, session, topic);
                Solution held = NewSolution(helpDesk, session, topic);
                // The second user's instance and session lock held, while free stays unlocked.
                // Each refused call below can then be checked against a row it did not touch.
                Assert.True(HelpDeskFactory.GetInstance(Other).LockSolution(otherSession, held));

                // Locking on read throws LockSolutionError, and persisting throws a message that
                // names the lock holder's user name. Unlocking another user's lock throws
                // UnlockSolutionError.
                Assert.Same(HelpDeskErrorCode.LockSolutionError, Assert.Throws<HelpDeskException>(() => helpDesk.GetSolution(session, held.Id, true)).ErrorCode);
                Assert.Equal("Solution could not be locked.  Locked by sol.other.", Assert.Throws<HelpDeskException>(() => helpDesk.PersistSolution(session, held)).Message);
                Assert.Same(HelpDeskErrorCode.UnlockSolutionError, Assert.Throws<HelpDeskException>(() => helpDesk.UnlockSolution(session, held)).ErrorCode);
                // The batch state change for the topic returns false while one solution is held,
                // and free keeps Draft, so no part of the batch is applied. Batch delete throws
                // instead of returning false.
                Assert.False(helpDesk.SetSolutionStateForTopic(session, topic.Id, SolutionStateType.Published));
                Assert.Same(HelpDeskErrorCode.UnexpectedBatchSolutionDeleteError, Assert.Throws<HelpDeskException>(() => helpDesk.DeleteTopicsInBatch(session, topic)).ErrorCode);
                Assert.Equal(SolutionStateType.Draft, free.State);
                Assert.NotNull(helpDesk.GetSolution(session, free.Id));

                // Once the other user unlocks, the same batch call succeeds and also updates the
                // State of the held object in memory.
                Assert.True(HelpDeskFactory.GetInstance(Other).UnlockSolution(otherSession, held));
                Assert.True(helpDesk.SetSolutionStateForTopic(session, topic.Id, SolutionStateType.Published));
                Assert.Equal(SolutionStateType.Published, held.State);
            }
        }

        [Fact]
        public void DeletedTopicHandsItsTopicsAndSolutionsToItsParent()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(Editor);
            using (DBSession session = DBSession.OpenNew(Editor).Connect())
            {
                KnowledgeBaseType parent = NewTopic(helpDesk, session, null);
                KnowledgeBaseType middle = NewTopic(helpDesk, session, parent);
                KnowledgeBaseType child = NewTopic(helpDesk, session, middle);
                Solution solution = NewSolution(helpDesk, session, middle);

                // Deleting middle is expected to move its child topic and its solution to middle's
                // parent. Assert.Same shows they point to the same parent object, not a reloaded
                // copy.
                helpDesk.DeleteKnowledgeBaseType(session, middle);

                Assert.Null(helpDesk.GetKnowledgeBaseType(session, middle.Id));
                Assert.Same(parent, child.Parent);
                Assert.Same(parent, helpDesk.GetSolution(session, solution.Id).Topic);
            }
        }
    }
}
