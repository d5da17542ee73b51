/*
 * Lists work order notification events; WorkOrderOverdue, value zero, is the only member.
 */
namespace BrariVan.Business.HelpDesk
{
    public enum WorkOrderNotificationEventType
    {
        WorkOrderOverdue
    }
}
