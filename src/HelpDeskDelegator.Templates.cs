/*
 * Manages incident templates and the assignment templates that point to them by
 * IncidentTemplateId, storing, reading, locking and deleting them through the DAO singletons and
 * shared helpers such as CreateRow, FindRow, LockRow and DemandNoOtherLock. ApplyIncidentTemplate
 * copies a template onto an incident with ApplyTemplateFields. It then turns each assignment
 * template into a pending assignment started by BuildAssignment. TemplateValue decides, field by
 * field, whether a template value replaces the work order's own.
 */
using System.Collections;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Incident templates and their assignment templates. Templates lock like work orders: a
    /// template another user holds is not changed (LockWorkOrderError naming the holder).
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region IncidentTemplate Methods

        /// <summary>
        /// Stores the template as a new row and locks it for the caller.
        /// </summary>
        public IncidentTemplate CreateIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o)
        {
            // The lock goes by o.Id, so it comes after CreateRow has stored the row; the caller
            // gets o itself back, not the value CreateRow returns.
            CreateRow(IncidentTemplateDAO.Instance(), session, o);
            this.LockIncidentTemplate(credentials, session, o);
            return o;
        }

        public void PersistIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o)
        {
            // PersistLockable is given LockWorkOrderError, the same code the work order locks use,
            // for a template another user holds.
            PersistLockable(IncidentTemplateDAO.Instance(), session, o, HelpDeskErrorCode.LockWorkOrderError);
        }

        /// <summary>
        /// Deletes the template with its assignment templates.
        /// </summary>
        public void DeleteIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o)
        {
            // Every lock, the incident template's and then each assignment template's, is checked
            // before any delete, so a template another user holds stops the call with nothing
            // removed.
            DemandNoOtherLock(IncidentTemplateDAO.Instance(), session, o.Id, HelpDeskErrorCode.LockWorkOrderError);
            AssignmentTemplateCollection assignmentTemplates = this.FindAllAssignmentTemplates(credentials, session, o.Id);
            assignmentTemplates.ForEach(row => DemandNoOtherLock(AssignmentTemplateDAO.Instance(), session, row.Id, HelpDeskErrorCode.LockWorkOrderError));
            // The assignment templates go before the incident template they point to.
            assignmentTemplates.ForEach(row => AssignmentTemplateDAO.Instance().Delete(session, row));
            IncidentTemplateDAO.Instance().Delete(session, o);
        }

        public IncidentTemplate GetIncidentTemplate(SecurityCredentials credentials, DBSession session, object id)
        {
            return FindRow(IncidentTemplateDAO.Instance(), session, id);
        }

        /// <summary>
        /// With obtainLock the row is also locked for the caller; a lock held by another user fails
        /// with LockWorkOrderError.
        /// </summary>
        public IncidentTemplate GetIncidentTemplate(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            return FindRow(IncidentTemplateDAO.Instance(), session, id, obtainLock, HelpDeskErrorCode.LockWorkOrderError);
        }

        public IncidentTemplateInfo GetIncidentTemplateInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            IncidentTemplate template = FindRow(IncidentTemplateDAO.Instance(), session, id);
            // Null when no row has the id, rather than an info built around null.
            return template == null ? null : new IncidentTemplateInfo(template);
        }

        public bool LockIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate lockableObject)
        {
            return LockRow(IncidentTemplateDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.LockWorkOrderError);
        }

        /// <summary>
        /// Unlocking reports UnlockWorkOrderError, unlike the LockWorkOrderError of locking.
        /// </summary>
        public bool UnlockIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate lockableObject)
        {
            return UnlockRow(IncidentTemplateDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.UnlockWorkOrderError);
        }

        public IncidentTemplate ConvertTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplateInfo info)
        {
            // Reads the template straight from the DAO by the info's Id, taking no lock.
            return IncidentTemplateDAO.Instance().Find(session, info.Id);
        }

        public IncidentTemplateCollection GetAllIncidentTemplates(SecurityCredentials credentials, DBSession session)
        {
            return Collect<IncidentTemplateCollection, IncidentTemplate>(IncidentTemplateDAO.Instance().FindAll(session));
        }

        public IncidentTemplateInfoCollection GetAllIncidentTemplateInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<IncidentTemplateInfoCollection, IncidentTemplateInfo>(IncidentTemplateDAO.Instance().FindAll(session).Select(row => new IncidentTemplateInfo(row)));
        }

        /// <summary>
        /// Gives the incident the template's fields: with applyAllTemplateFields every field the
        /// template sets, else only those the incident has empty, as building it would. The type,
        /// subtype and category go together. The logged in technician is assigned when nobody is,
        /// and each assignment template becomes a pending assignment of the incident. Nothing is
        /// saved. A new incident needs AddWorkOrder; a saved one ModifyWorkOrder and the caller's lock.
        /// </summary>
        public void ApplyIncidentTemplate(SecurityCredentials credentials, DBSession session, Incident lockedIncident, IncidentTemplate incidentTemplate, TechnicianInfo loggedInTechnician, bool applyAllTemplateFields)
        {
            // Permission is checked before any field changes, so a refused caller leaves the
            // incident untouched.
            DemandAddOrModify(credentials, lockedIncident);
            // Only a saved incident has a stored row to lock; a new one skips this.
            if (!lockedIncident.IsNew)
            {
                LockWorkOrderRow(session, lockedIncident.Id);
            }
            ApplyTemplateFields(incidentTemplate, lockedIncident, applyAllTemplateFields);
            // Runs after the template fields, so the logged in technician is used only when both
            // the incident and the template left the field empty: no technician on the incident
            // and T on the template gives T, none on either gives the logged in technician.
            lockedIncident.AssignedTechnician = lockedIncident.AssignedTechnician ?? loggedInTechnician;
            foreach (AssignmentTemplate assignmentTemplate in this.FindAllAssignmentTemplates(credentials, session, incidentTemplate.Id))
            {
                // The assignment starts from BuildAssignment's defaults for this incident, and
                // overwrite is true so every field the assignment template sets replaces those
                // defaults.
                Assignment assignment = this.BuildAssignment(credentials, lockedIncident);
                ApplyTemplateFields(assignmentTemplate, assignment, true);
                lockedIncident.PendingAssignments.Add(assignment);
            }
        }

        #endregion IncidentTemplate Methods

        #region AssignmentTemplate Methods

        /// <summary>
        /// Stores the template as a new row and locks it for the caller.
        /// </summary>
        public AssignmentTemplate CreateAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o)
        {
            CreateRow(AssignmentTemplateDAO.Instance(), session, o);
            // Same order as for incident templates: store first, then lock by o.Id.
            this.LockAssignmentTemplate(credentials, session, o);
            return o;
        }

        public void PersistAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o)
        {
            PersistLockable(AssignmentTemplateDAO.Instance(), session, o, HelpDeskErrorCode.LockWorkOrderError);
        }

        public void DeleteAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o)
        {
            // Only this template's own lock is checked; its incident template is neither checked
            // nor changed.
            DemandNoOtherLock(AssignmentTemplateDAO.Instance(), session, o.Id, HelpDeskErrorCode.LockWorkOrderError);
            AssignmentTemplateDAO.Instance().Delete(session, o);
        }

        public AssignmentTemplate GetAssignmentTemplate(SecurityCredentials credentials, DBSession session, object id)
        {
            return FindRow(AssignmentTemplateDAO.Instance(), session, id);
        }

        public AssignmentTemplate GetAssignmentTemplate(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            return FindRow(AssignmentTemplateDAO.Instance(), session, id, obtainLock, HelpDeskErrorCode.LockWorkOrderError);
        }

        public bool LockAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate lockableObject)
        {
            return LockRow(AssignmentTemplateDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.LockWorkOrderError);
        }

        public bool UnlockAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate lockableObject)
        {
            return UnlockRow(AssignmentTemplateDAO.Instance(), session, lockableObject.Id, HelpDeskErrorCode.UnlockWorkOrderError);
        }

        public AssignmentTemplate ConvertTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplateInfo info)
        {
            return AssignmentTemplateDAO.Instance().Find(session, info.Id);
        }

        public AssignmentTemplateCollection GetAllAssignmentTemplates(SecurityCredentials credentials, DBSession session)
        {
            return Collect<AssignmentTemplateCollection, AssignmentTemplate>(AssignmentTemplateDAO.Instance().FindAll(session));
        }

        public AssignmentTemplateInfoCollection GetAllAssignmentTemplateInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<AssignmentTemplateInfoCollection, AssignmentTemplateInfo>(AssignmentTemplateDAO.Instance().FindAll(session).Select(row => new AssignmentTemplateInfo(row)));
        }

        public AssignmentTemplateCollection FindAllAssignmentTemplates(SecurityCredentials credentials, DBSession session, int incidentTemplateId)
        {
            // Matches on IncidentTemplateId alone; an id with no templates gives an empty
            // collection.
            return Collect<AssignmentTemplateCollection, AssignmentTemplate>(AssignmentTemplateDAO.Instance().FindAll(session, row => row.IncidentTemplateId == incidentTemplateId));
        }

        public int GetAssignmentTemplateCount(SecurityCredentials credentials, DBSession session, int incidentTemplateId)
        {
            // Counts by loading the whole collection through FindAllAssignmentTemplates.
            return this.FindAllAssignmentTemplates(credentials, session, incidentTemplateId).Count;
        }

        /// <summary>
        /// Counts the assignment templates whose status is not a closed one.
        /// </summary>
        public int GetOpenAssignmentTemplateCount(SecurityCredentials credentials, DBSession session, int incidentTemplateId)
        {
            // A template is counted when IsClosedStatus rejects its status; the rest are left out.
            return this.FindAllAssignmentTemplates(credentials, session, incidentTemplateId).Count(row => !IsClosedStatus(row.Status));
        }

        /// <summary>
        /// The AssignmentTemplateInfos of all assignment templates of the incident templates.
        /// </summary>
        public IList GetAssignmentsForTemplateList(SecurityCredentials credentials, DBSession session, IdCollection ids)
        {
            // Infos follow the order of the ids, then each incident template's own order; an id
            // given twice yields its templates twice, and no ids give an empty list.
            return ids.SelectMany(id => this.FindAllAssignmentTemplates(credentials, session, id)).Select(row => new AssignmentTemplateInfo(row)).ToList();
        }

        #endregion AssignmentTemplate Methods

        #region Template helpers

        /// <summary>
        /// Gives the work order each field the template sets: all of them when overwrite, else only
        /// where the work order's field is empty; the type, subtype and category go together. The
        /// work order then names the template it was made from.
        /// </summary>
        private static void ApplyTemplateFields(WorkOrderTemplate template, WorkOrder workOrder, bool overwrite)
        {
            // Summary, status, priority and technician each go through TemplateValue separately,
            // so a template can fill some of them and leave the rest.
            workOrder.Summary = TemplateValue(workOrder.Summary, template.Summary, overwrite);
            workOrder.Status = TemplateValue(workOrder.Status, template.Status, overwrite);
            workOrder.Priority = TemplateValue(workOrder.Priority, template.Priority, overwrite);
            workOrder.AssignedTechnician = TemplateValue(workOrder.AssignedTechnician, template.AssignedTechnician, overwrite);
            // Example: a work order with type A and subtype B, and a template with type C and no
            // subtype, with overwrite, ends with C and no subtype or category, so B is not left
            // under C, where IsValidTypeCombination would reject it. A template with no type
            // copies none of the three, even if it names a subtype.
            if (template.Type != null && (overwrite || workOrder.Type == null))
            {
                workOrder.Type = template.Type;
                workOrder.SubType = template.SubType;
                workOrder.Category = template.Category;
            }
            // Set whether or not any field changed.
            workOrder.TemplateId = template.Id;
        }

        private static T TemplateValue<T>(T current, T fromTemplate, bool overwrite) where T : class
        {
            // A null template value never replaces anything, even with overwrite. Without
            // overwrite the current value is kept unless it is null or an empty string: current ""
            // and template "Printer down" give "Printer down", while current "Old" stays "Old".
            // For a value that is not a string, only null counts as empty.
            return fromTemplate != null && (overwrite || current == null || string.Empty.Equals(current)) ? fromTemplate : current;
        }

        #endregion Template helpers
    }
}
