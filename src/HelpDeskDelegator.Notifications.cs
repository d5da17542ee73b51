using System;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemLog;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Notifications: the manual e-mails and text messages about a work order, built from the
    /// ManualNotification templates and sent through the mail service.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        #region Notifications

        /// <summary>
        /// Hands the requestor's ManualNotification e-mail about the work order to the mail client.
        /// </summary>
        public void SendRequestorManualEmail(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            HelpDeskNotifier.SendRequestorManualEmail(dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// Hands the assigned technician's ManualNotification e-mail about the work order to the
        /// mail client.
        /// </summary>
        public void SendTechnicianManualEmail(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            HelpDeskNotifier.SendAssignedTechnicianManualEmail(dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// Hands the assigned technician's ManualNotification text message, cut to the length the
        /// technician's device takes, to the mail client.
        /// </summary>
        public void SendTechnicianManualTextMessage(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
        {
            HelpDeskNotifier.SendAssignedTechnicianManualTextMessage(dbSession, workOrder, requestForChange);
        }

        /// <summary>
        /// The ManualNotification e-mail about the work order for the note's recipient (the
        /// assigned technician, else the requestor); MessageFromNotificationTemplateError when the
        /// template cannot be applied.
        /// </summary>
        public Message BuildManualNotificationMessageFromTemplate(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note)
        {
            try
            {
                return note.RecipientType == RecipientType.AssignedTechnician
                    ? HelpDeskNotifier.BuildAssignedTechnicianManualEmailMessage(session, workOrder, null)
                    : HelpDeskNotifier.BuildRequestorManualEmailMessage(session, workOrder, null);
            }
            catch (DataAccessException exception)
            {
                throw new HelpDeskException(exception, HelpDeskErrorCode.MessageFromNotificationTemplateError, HelpDeskConstants.ManualNotificationTemplateName, workOrder.Id);
            }
        }

        /// <summary>
        /// The ManualNotification template for the recipient type.
        /// </summary>
        public Template GetManualNotificationTemplate(SecurityCredentials credentials, DBSession session, RecipientType recipientType)
        {
            return HelpDeskNotifier.GetTemplate(session, HelpDeskConstants.ManualNotificationTemplateName, recipientType);
        }

        /// <summary>
        /// Refreshes the notes of the note's work order, then sends the note's recipient the
        /// ManualNotification e-mail about it. A message without a valid recipient address is not
        /// sent; the address is logged. A sent note is no longer queued.
        /// </summary>
        public void SendWorkOrderMessageNoteNotification(SecurityCredentials credentials, DBSession session, EmailMessageWorkOrderNote note)
        {
            WorkOrder workOrder = FindWorkOrder<WorkOrder>(session, note.WorkOrderId);
            this.RefreshWorkOrderNotes(credentials, session, workOrder);
            Message message = this.BuildManualNotificationMessageFromTemplate(credentials, session, workOrder, note);
            int invalidAddressMessageId = note.RecipientType == RecipientType.AssignedTechnician ? HelpDeskConstants.InvalidTechnicianEmailMetadataId : HelpDeskConstants.InvalidUserEmailMetadataId;
            ToAddress invalidAddress = message.ToAddresses.Find(toAddress => !toAddress.IsValidInternetAddress());
            if (message.ToAddresses.Count == 0 || invalidAddress != null)
            {
                SystemLogHelper.Create(null, EventType.Error, invalidAddressMessageId, invalidAddress?.Address, invalidAddress?.DisplayName);
                return;
            }
            message.AddReference(NotificationReferenceType.WorkOrder, workOrder.Id);
            Email.Send(message);
            note.IsMessageQueued = false;
            WorkOrderNoteDAO.Instance().Persist(session, note);
        }

        /// <summary>
        /// The notification template of the name for the recipient type (an int of RecipientType).
        /// </summary>
        public Template GetTemplate(SecurityCredentials credentials, DBSession session, string templateName, int recipientType)
        {
            return HelpDeskNotifier.GetTemplate(session, templateName, (RecipientType)recipientType);
        }

        #endregion Notifications
    }
}
