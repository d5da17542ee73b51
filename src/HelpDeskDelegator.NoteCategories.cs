/*
 * Serves the work order note categories, which all live in one table behind
 * WorkOrderNoteCategoryDAO. Each typed public member is a thin wrapper over two generic helpers.
 * NoteCategory fetches one row by id and casts it to the requested kind. NoteCategoriesNamed loads
 * every row, keeps those of the requested kind and, when a description is given, those whose name
 * matches. Deletion first detaches the category from the notes that carry it and only then removes
 * the row.
 */
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Note categories, of the issue description, technician and resolution kinds, kept in one
    /// table; the typed members see only the categories of their kind. Names are compared
    /// ignoring case.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region WorkOrderNoteCategory Methods

        public WorkOrderNoteCategory CreateWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategory o)
        {
            // Creation goes through the shared CreateRow helper with the category DAO and returns
            // what CreateRow gives back, while Persist on the next member calls the DAO directly
            // and returns nothing.
            return CreateRow(WorkOrderNoteCategoryDAO.Instance(), session, o);
        }

        public void PersistWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategory o)
        {
            WorkOrderNoteCategoryDAO.Instance().Persist(session, o);
        }

        public WorkOrderNoteCategoryCollection GetAllWorkOrderNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            // A null description turns off the name filter, and T is the base category type, so
            // every stored category of every kind comes back in one collection.
            return NoteCategoriesNamed<WorkOrderNoteCategoryCollection, WorkOrderNoteCategory>(session, null);
        }

        public WorkOrderNoteCategory GetWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            return NoteCategory<WorkOrderNoteCategory>(session, id);
        }

        public WorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategoryInfo info)
        {
            // The category is looked up again by info.Id rather than rebuilt from the info's
            // fields, so the result reflects the stored row. It is null when no row has that id,
            // and a null info throws on the Id access.
            return NoteCategory<WorkOrderNoteCategory>(session, info.Id);
        }

        public WorkOrderNoteCategoryCollection FindWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            return NoteCategoriesNamed<WorkOrderNoteCategoryCollection, WorkOrderNoteCategory>(session, desc);
        }

        public WorkOrderNoteCategoryInfo GetWorkOrderNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            WorkOrderNoteCategory category = NoteCategory<WorkOrderNoteCategory>(session, id);
            // NoteCategory returns null both for an unknown id and for a row of another kind, so
            // the info wrapper is built only when a category of this kind was found.
            return category == null ? null : new WorkOrderNoteCategoryInfo(category);
        }

        #endregion WorkOrderNoteCategory Methods

        #region IssueDescriptionWorkOrderNoteCategory Methods

        public IssueDescriptionWorkOrderNoteCategoryCollection GetIssueDescriptionNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            return NoteCategoriesNamed<IssueDescriptionWorkOrderNoteCategoryCollection, IssueDescriptionWorkOrderNoteCategory>(session, null);
        }

        public IssueDescriptionWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info)
        {
            // Because NoteCategory casts with as, passing the id of a technician or resolution
            // category here gives null rather than an exception.
            return NoteCategory<IssueDescriptionWorkOrderNoteCategory>(session, info.Id);
        }

        public IssueDescriptionWorkOrderNoteCategoryInfo GetIssueDescriptionNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            IssueDescriptionWorkOrderNoteCategory category = NoteCategory<IssueDescriptionWorkOrderNoteCategory>(session, id);
            return category == null ? null : new IssueDescriptionWorkOrderNoteCategoryInfo(category);
        }

        public IssueDescriptionWorkOrderNoteCategory GetIssueDescriptionNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            return NoteCategory<IssueDescriptionWorkOrderNoteCategory>(session, id);
        }

        public IssueDescriptionWorkOrderNoteCategoryCollection FindIssueDescriptionWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            // Only issue description categories are matched, so a description shared with a
            // technician category returns just the issue description one.
            return NoteCategoriesNamed<IssueDescriptionWorkOrderNoteCategoryCollection, IssueDescriptionWorkOrderNoteCategory>(session, desc);
        }

        public void DeleteIssueDescriptionWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, IssueDescriptionWorkOrderNoteCategory o)
        {
            // The typed parameter restricts callers to this kind, but the removal itself works by
            // id on the shared table.
            RemoveNoteCategory(session, o);
        }

        #endregion IssueDescriptionWorkOrderNoteCategory Methods

        #region TechnicianWorkOrderNoteCategory Methods

        public TechnicianWorkOrderNoteCategoryCollection GetTechnicianNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            return NoteCategoriesNamed<TechnicianWorkOrderNoteCategoryCollection, TechnicianWorkOrderNoteCategory>(session, null);
        }

        public TechnicianWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, TechnicianWorkOrderNoteCategoryInfo info)
        {
            // Same lookup as the other Convert overloads, narrowed to technician categories, so
            // ids of other kinds yield null.
            return NoteCategory<TechnicianWorkOrderNoteCategory>(session, info.Id);
        }

        public TechnicianWorkOrderNoteCategoryInfo GetTechnicianNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            TechnicianWorkOrderNoteCategory category = NoteCategory<TechnicianWorkOrderNoteCategory>(session, id);
            return category == null ? null : new TechnicianWorkOrderNoteCategoryInfo(category);
        }

        public TechnicianWorkOrderNoteCategory GetTechnicianNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            return NoteCategory<TechnicianWorkOrderNoteCategory>(session, id);
        }

        public TechnicianWorkOrderNoteCategoryCollection FindTechnicianWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            // The kind filter runs before the name test, so technician categories are the only
            // ones compared.
            return NoteCategoriesNamed<TechnicianWorkOrderNoteCategoryCollection, TechnicianWorkOrderNoteCategory>(session, desc);
        }

        public void DeleteTechnicianWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, TechnicianWorkOrderNoteCategory o)
        {
            // Notes that used this category lose it before the row is deleted.
            RemoveNoteCategory(session, o);
        }

        #endregion TechnicianWorkOrderNoteCategory Methods

        #region ResolutionWorkOrderNoteCategory Methods

        public ResolutionWorkOrderNoteCategoryCollection GetResolutionNoteCategories(SecurityCredentials credentials, DBSession session)
        {
            return NoteCategoriesNamed<ResolutionWorkOrderNoteCategoryCollection, ResolutionWorkOrderNoteCategory>(session, null);
        }

        public ResolutionWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, ResolutionWorkOrderNoteCategoryInfo info)
        {
            // Narrowed to resolution categories; an id of another kind yields null.
            return NoteCategory<ResolutionWorkOrderNoteCategory>(session, info.Id);
        }

        public ResolutionWorkOrderNoteCategoryInfo GetResolutionNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            ResolutionWorkOrderNoteCategory category = NoteCategory<ResolutionWorkOrderNoteCategory>(session, id);
            return category == null ? null : new ResolutionWorkOrderNoteCategoryInfo(category);
        }

        public ResolutionWorkOrderNoteCategory GetResolutionNoteCategory(SecurityCredentials credentials, DBSession session, object id)
        {
            return NoteCategory<ResolutionWorkOrderNoteCategory>(session, id);
        }

        public ResolutionWorkOrderNoteCategoryCollection FindResolutionWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc)
        {
            // Matches only resolution categories with the description, empty when none match.
            return NoteCategoriesNamed<ResolutionWorkOrderNoteCategoryCollection, ResolutionWorkOrderNoteCategory>(session, desc);
        }

        public void DeleteResolutionWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, ResolutionWorkOrderNoteCategory o)
        {
            RemoveNoteCategory(session, o);
        }

        #endregion ResolutionWorkOrderNoteCategory Methods

        #region Note category helpers

        /// <summary>
        /// The stored category with the id when it is of the kind T, or null.
        /// </summary>
        private static T NoteCategory<T>(DBSession session, object id) where T : WorkOrderNoteCategory
        {
            // The raw id goes through ToId before the lookup. The as T cast makes a row of another
            // kind, or a missing row, come back as null instead of throwing.
            return WorkOrderNoteCategoryDAO.Instance().Find(session, ToId(id)) as T;
        }

        /// <summary>
        /// The categories of the kind T with the description, or all of them when it is null.
        /// </summary>
        private static TCollection NoteCategoriesNamed<TCollection, T>(DBSession session, string description)
            where TCollection : List<T>, new()
            where T : WorkOrderNoteCategory
        {
            // Filtering happens in memory after FindAll loads every category row. OfType keeps
            // only rows of kind T and drops null entries. The name test then runs on those rows
            // alone, so with description "Printer" a row described "printer" of kind T is kept.
            // The filtered sequence is handed to Collect to produce the TCollection.
            return Collect<TCollection, T>(WorkOrderNoteCategoryDAO.Instance().FindAll(session).OfType<T>()
                .Where(row => description == null || IsSameName(row.Description, description)));
        }

        /// <summary>
        /// Deletes the category; the notes that had it are left with none.
        /// </summary>
        private static void RemoveNoteCategory(DBSession session, WorkOrderNoteCategory category)
        {
            // Category ids are compared rather than object references, so notes match even when
            // their category was loaded as a separate instance. Notes with no category are skipped
            // by the null check.
            WorkOrderNoteDAO.Instance().FindAll(session, note => note.Category != null && note.Category.Id == category.Id).ForEach(note => note.Category = null);
            // The delete runs after the notes are detached; in the reverse order those notes would
            // still point at an id with no row.
            WorkOrderNoteCategoryDAO.Instance().Delete(session, category.Id);
        }

        #endregion Note category helpers
    }
}
