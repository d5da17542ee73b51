using System;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Tells a work order's assigned technician, by e-mail (and text message when the template
    /// asks for it), that the work order is overdue under its lifecycle policy.
    /// </summary>
    internal class WorkOrderOverdueNotifier : HelpDeskNotifier
    {
        /// <summary>
        /// The notification template of the WorkOrderOverdue event.
        /// </summary>
        internal const string TemplateName = "WorkOrderOverdue";

        private readonly WorkOrder _overdueWorkOrder;

        public WorkOrderOverdueNotifier(DBSession dbSession, FromAddress fromAddress, bool enableQueuedMessaging, Context systemLogContext, RulesPolicy policy, WorkOrder workOrder)
            : base(dbSession, fromAddress, enableQueuedMessaging, systemLogContext, policy)
        {
            _overdueWorkOrder = workOrder;
        }

        /// <summary>
        /// True once Notify has sent or queued the notification to the technician.
        /// </summary>
        public bool IsNotified { get; private set; }

        public override void Notify()
        {
            Technician technician;
            if (TryGetTechnician(this.DBSession, this.WorkOrder, out technician))
            {
                Template template = GetTemplate(this.DBSession, TemplateName, RecipientType.AssignedTechnician);
                this.IsNotified = this.TryNotifyTechnician(technician, template);
            }
        }

        protected override WorkOrder GetWorkOrder()
        {
            return _overdueWorkOrder;
        }

        protected override Message GetEmailMessage(Template template, ToAddress toAddress, RecipientType recipientType)
        {
            return GetPlainTextEmailMessageBuilder(this.DBSession, this.WorkOrder, null, this.FromAddress, template, toAddress, recipientType).BuildMessage();
        }

        /// <summary>
        /// The notice is for the technician the work order is assigned to, and no one else.
        /// </summary>
        protected override bool ShouldSuppressTechnicianNotification(string displayName)
        {
            return !string.Equals(displayName, this.WorkOrder.AssignedTechnician.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
