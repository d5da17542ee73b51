/*
 * Result codes for copying a help-desk work order and failure reasons for deleting one. None in
 * DeleteWorkOrderFailureReason means no failure, and Success is the only non-failure copy result.
 */
using BrariVan.Framework.ErrorHandling;
using BrariVan.Framework.Component;

using BrariVan.Core.BOM;
using BrariVan.Core.Security;
using BrariVan.Core.DataAccess;

using BrariVan.Utility.Common;
using BrariVan.Core.FileStorage;
namespace BrariVan.Business.HelpDesk
{
    public enum CopyWorkOrderResultType
    {
        Success,
        WorkOrderCannotBeModified,
        WorkOrderIsLockedByOtherUser,
        ParentIncidentIsLocked,
        ParentIncidentIsClosed
    }

    public enum DeleteWorkOrderFailureReason
    {
        None,
        InsufficientRights,
        Locked,
        NotFound
    }
}
