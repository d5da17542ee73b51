/*
 * Stores, reads, copies and deletes attachment files in a file repository, one folder per item
 * named from a kind and the item's id. It keeps each work order's Attachments name list in step
 * with the files. Adding demands ModifyWorkOrder, takes the work order's row lock, stores the
 * file, lists the name once and persists, releasing the locks it took in a finally block.
 * IOException and UnauthorizedAccessException are rethrown as AttachmentException with an error
 * code and the names involved, while other exceptions pass through. Template attachments are
 * copied into new work orders from their template's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Attachments of work orders and solutions, kept in the work order repository of the file
    /// store, a folder per item ("WorkOrder/12", "Solution/3", "IncidentTemplate/4").
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Attachments

        public void AddWorkOrderAttachment(SecurityCredentials credentials, DBSession dbSession, int workOrderId, string attachmentName, FileContent fileContent)
        {
            // The permission check comes before the work order is looked up or locked, so a
            // refused caller touches nothing.
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, workOrderId);
            WorkOrder workOrder = FindWorkOrder<WorkOrder>(dbSession, workOrderId);
            List<int> taken = new List<int>();
            // Locks taken here are recorded in taken, and only those are released in the finally
            // block.
            LockWorkOrderRow(dbSession, workOrderId, taken);
            try
            {
                AttachmentRepository.Store(AttachmentFolder(workOrder), attachmentName, fileContent);
                // Storing the same name again does not add a second entry to the list.
                if (!workOrder.Attachments.Contains(attachmentName))
                {
                    workOrder.Attachments.Add(attachmentName);
                }
                // The list is persisted only after Store returned, so if the file cannot be
                // written the list is left as it was.
                WorkOrderDAO.Instance().Persist(dbSession, workOrder);
            }
            catch (Exception exception) when (IsFileError(exception))
            {
                // Only file errors reach this handler; the caught exception is passed on together
                // with the CreateAttachment code and the attachment's name.
                throw new AttachmentException(exception, HelpDeskErrorCode.CreateAttachment, attachmentName);
            }
            finally
            {
                // Runs on success and on any exception, so the row lock never outlives the call.
                ReleaseWorkOrderLocks(dbSession, taken);
            }
        }

        public FileContent GetWorkOrderAttachment(SecurityCredentials credentials, DBSession dbSession, int workOrderId, string attachmentName)
        {
            Demand(credentials, HelpDeskSecurableOperations.ViewWorkOrder, HelpDeskErrorCode.WorkOrderViewPermissionError, workOrderId);
            WorkOrder workOrder = FindWorkOrder<WorkOrder>(dbSession, workOrderId);
            // A name must be listed on the work order to be read; an unlisted name raises
            // GetAttachmentContent without the file store being touched.
            if (!workOrder.Attachments.Contains(attachmentName))
            {
                throw new AttachmentException(HelpDeskErrorCode.GetAttachmentContent, attachmentName);
            }
            return ReadAttachment(AttachmentFolder(workOrder), attachmentName);
        }

        public FileContent GetSolutionAttachment(SecurityCredentials credentials, DBSession dbSession, int solutionId, string attachmentName)
        {
            // The folder is built from the found solution's id, e.g. solution 3 gives "Solution"
            // combined with "3"; the file is then read by name through ReadAttachment.
            return ReadAttachment(Path.Combine("Solution", FindSolution(dbSession, solutionId).Id.ToString()), attachmentName);
        }

        public void StoreAttachmentsFromTemplate(SecurityCredentials credentials, Incident incident, AssignmentCollection assignments)
        {
            // A single ModifyWorkOrder check, made against the incident's id, covers the incident
            // and all of its assignments.
            Demand(credentials, HelpDeskSecurableOperations.ModifyWorkOrder, HelpDeskErrorCode.WorkOrderModifyPermissionError, incident.Id);
            List<WorkOrder> workOrders = new List<WorkOrder> { incident };
            workOrders.AddRange(assignments);
            // Uses a session of its own, opened from the credentials and disposed at the end of
            // the block, not a caller's session.
            using (DBSession session = DBSession.OpenNew(credentials).Connect())
            {
                // Work orders without a TemplateId are skipped.
                foreach (WorkOrder workOrder in workOrders.Where(row => row.TemplateId.HasValue))
                {
                    // An assignment copies from "AssignmentTemplate", anything else from
                    // "IncidentTemplate"; e.g. an assignment with TemplateId 4 reads the folder
                    // "AssignmentTemplate" combined with "4".
                    CopyAttachments(Path.Combine(workOrder is Assignment ? "AssignmentTemplate" : "IncidentTemplate", workOrder.TemplateId.Value.ToString()), workOrder);
                    // Persisted after copying so the extended Attachments list is saved; if a copy
                    // throws, work orders handled earlier in the loop stay persisted.
                    WorkOrderDAO.Instance().Persist(session, workOrder);
                }
            }
        }

        /// <summary>
        /// True for the errors of reading or writing a file.
        /// </summary>
        private static bool IsFileError(Exception exception)
        {
            // Any other exception type fails this filter and propagates unwrapped from the
            // callers' catch clauses.
            return exception is IOException || exception is UnauthorizedAccessException;
        }

        /// <summary>
        /// The file store's work order repository, which holds the attachments.
        /// </summary>
        private static FileRepository AttachmentRepository
        {
            // A new FileRepository object is created on each access.
            get { return new FileRepository(HelpDeskConstants.WorkOrderRepository); }
        }

        /// <summary>
        /// The repository folder of the work order's attachments.
        /// </summary>
        private static string AttachmentFolder(WorkOrder workOrder)
        {
            // Work order 12 maps to "WorkOrder" combined with "12", so the folder depends on the
            // id the work order already has.
            return Path.Combine("WorkOrder", workOrder.Id.ToString());
        }

        /// <summary>
        /// The attachment's content; GetAttachmentContent when it cannot be read.
        /// </summary>
        private static FileContent ReadAttachment(string folder, string attachmentName)
        {
            try
            {
                return AttachmentRepository.Retrieve(folder, attachmentName);
            }
            catch (Exception exception) when (IsFileError(exception))
            {
                throw new AttachmentException(exception, HelpDeskErrorCode.GetAttachmentContent, attachmentName);
            }
        }

        /// <summary>
        /// Copies every file of the repository folder to the work order's attachments and lists
        /// them on it; PersistAttachment naming both paths when a file cannot be copied.
        /// </summary>
        private static void CopyAttachments(string fromFolder, WorkOrder target)
        {
            FileRepository repository = AttachmentRepository;
            string toFolder = AttachmentFolder(target);
            // Every file name in the source folder is copied under the same name into the target
            // folder.
            foreach (string name in repository.GetFileNames(fromFolder))
            {
                try
                {
                    // The content is retrieved and then stored; a failure stops the loop, and
                    // files copied before it remain and stay listed.
                    repository.Store(toFolder, name, repository.Retrieve(fromFolder, name));
                }
                catch (Exception exception) when (IsFileError(exception))
                {
                    throw new AttachmentException(exception, HelpDeskErrorCode.PersistAttachment, Path.Combine(fromFolder, name), Path.Combine(toFolder, name));
                }
                // Names already on the target are not added twice.
                if (!target.Attachments.Contains(name))
                {
                    target.Attachments.Add(name);
                }
            }
        }

        /// <summary>
        /// Removes the work order's attachments; DeleteAttachment naming the folder when they
        /// cannot be removed.
        /// </summary>
        private static void DeleteAttachments(WorkOrder workOrder)
        {
            string folder = AttachmentFolder(workOrder);
            try
            {
                // The whole folder is deleted in one call.
                AttachmentRepository.Delete(folder);
            }
            catch (Exception exception) when (IsFileError(exception))
            {
                throw new AttachmentException(exception, HelpDeskErrorCode.DeleteAttachment, folder);
            }
            // The list is cleared only after the folder was deleted, so a failed delete leaves the
            // names in place.
            workOrder.Attachments.Clear();
        }

        #endregion Attachments
    }
}
