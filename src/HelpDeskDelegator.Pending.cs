using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Search;
using BrariVan.Framework.Component;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The members of the areas not written yet.
    /// </summary>
    public partial class HelpDeskDelegator
    {
    }
}
