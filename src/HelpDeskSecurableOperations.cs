/*
 * Sets up the 'HelpDesk' security domain's operations as one shared instance. Each operation is a
 * static readonly field built from the domain name, an operation name and text looked up through
 * Localizer by a metadata ID. Every operation is created with SecurableOperationPermission.Deny.
 * The private constructor-time registration passes the operations to the base class through
 * AddOperation. Because C# runs static field initializers in textual order, the metadata IDs, then
 * the operation fields, then _instance must stay in that order so each value exists before it is
 * read.
 */
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Framework.Component;
using System.Data.Common;
using BrariVan.Core.Localization;
namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Defines securable operations defined in the 'HelpDesk' security domain.
    /// </summary>
    public class HelpDeskSecurableOperations : ComponentSecurableOperations
    {
        #region Constructors
        /// <summary>
        /// Runs once, while _instance is being initialized, which is after every operation field
        /// above it has been assigned. That ordering is why each argument here is an already-built
        /// operation rather than null. The order of these AddOperation calls is the order in which
        /// the base class receives them.
        /// </summary>
        protected HelpDeskSecurableOperations()
        {
            AddOperation(AddWorkOrder);
            AddOperation(ViewWorkOrder);
            AddOperation(ModifyWorkOrder);
            AddOperation(DeleteWorkOrder);
            AddOperation(AddOnTheFlyWorkOrderType);
            AddOperation(AddOnTheFlyIssueDescriptionCategory);
            AddOperation(AddOnTheFlyTechnicianNoteCategory);
            AddOperation(AddOnTheFlyResolutionNoteCategory);
            AddOperation(AddOnTheFlyWorkOrderStatus);
            AddOperation(AddOnTheFlyServiceLevelAgreement);
        }
        #endregion

        #region Public Fields
        /// <summary>
        /// Returns a reference of singleton instance.
        /// </summary>
        public static HelpDeskSecurableOperations Instance
        {
            // Returns the object built during static initialization. The runtime runs that
            // initialization once per type, so no locking or lazy creation is needed here.
            get { return _instance; }
        }
        #endregion

        #region Protected Fields
        /// <summary>
        /// The first argument to every CreateOperation and CreateAddOnTheFlyOperation call in this
        /// class, so all these operations share one domain.
        /// </summary>
        protected const string SecurityDomain = "HelpDesk";
        #endregion

        #region Private Fields
        /// <summary>
        /// Metadata IDs. This is to ensure easier maintainability
        /// </summary>        
        private static readonly int MetadataIDAddOnFlyWorkOrderType = 1939;
        /// <summary>
        /// These are static readonly rather than const, so they are only assigned when their
        /// initializers run. Moving an operation field above them would make Localizer receive 0
        /// instead of the intended ID.
        /// </summary>
        private static readonly int MetadataIDAddOnFlyIssueDescriptionCategory = 1940;
        private static readonly int MetadataIDAddOnFlyTechnicianNoteCategory = 1941;
        private static readonly int MetadataIDAddOnFlyResolutionNoteCategory = 1942;
        private static readonly int MetadataIDAddOnFlyWorkOrderStatus = 1943;
        private static readonly int MetadataIDDeleteTopic = 1961;
        private static readonly int MetadataIDAddIncident = 1951;
        private static readonly int MetadataIDDeleteIncident = 1952;
        private static readonly int MetadataIDModifyIncident = 1953;
        private static readonly int MetadataIDViewIncident = 1954;
        private static readonly int MetadataIDAddOnFlyServiceLevelAgreement = 3748;
        #endregion

        #region Public AddOnTheFly Fields

        /// <summary>
        /// Add-on-the-fly operations take their own field name as the operation name, so a rename
        /// should keep the field and the string in step.
        /// </summary>
        public static readonly AddOnTheFlySecurableOperation AddOnTheFlyWorkOrderStatus =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyWorkOrderStatus",
                                       Localizer[MetadataIDAddOnFlyWorkOrderStatus],
                                       SecurableOperationPermission.Deny);
        public static readonly AddOnTheFlySecurableOperation AddOnTheFlyWorkOrderType =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyWorkOrderType",
                                       Localizer[MetadataIDAddOnFlyWorkOrderType],
                                       SecurableOperationPermission.Deny);

        #endregion

        #region Public Fields

        /// <summary>
        /// The standard work-order operations are named after SecurableDataPermission values. For
        /// example, Read.ToString() yields "Read", so ViewWorkOrder becomes operation "Read" in
        /// domain "HelpDesk".
        /// </summary>
        public static readonly SecurableOperation ViewWorkOrder =
            CreateOperation(SecurityDomain, SecurableDataPermission.Read.ToString(),
                Localizer[MetadataIDViewIncident], SecurableOperationPermission.Deny);

        public static readonly SecurableOperation AddWorkOrder =
            CreateOperation(SecurityDomain, SecurableDataPermission.Create.ToString(),
                Localizer[MetadataIDAddIncident], SecurableOperationPermission.Deny);

        public static readonly SecurableOperation ModifyWorkOrder =
            CreateOperation(SecurityDomain, SecurableDataPermission.Update.ToString(),
                Localizer[MetadataIDModifyIncident], SecurableOperationPermission.Deny);

        public static readonly SecurableOperation DeleteWorkOrder =
            CreateOperation(SecurityDomain, SecurableDataPermission.Delete.ToString(),
                Localizer[MetadataIDDeleteIncident], SecurableOperationPermission.Deny);

        /// <summary>
        /// Uses a custom name, "DeleteTopic", rather than a SecurableDataPermission value. Its text
        /// comes from metadata ID 1961.
        /// </summary>
        public static readonly SecurableOperation DeleteTopic =
            CreateOperation(SecurityDomain, "DeleteTopic",
                            Localizer[MetadataIDDeleteTopic],
                            SecurableOperationPermission.Deny);

        public static readonly AddOnTheFlySecurableOperation AddOnTheFlyIssueDescriptionCategory =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyIssueDescriptionCategory",
                                       Localizer[MetadataIDAddOnFlyIssueDescriptionCategory],
                                       SecurableOperationPermission.Deny);

        public static readonly AddOnTheFlySecurableOperation AddOnTheFlyTechnicianNoteCategory =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyTechnicianNoteCategory",
                                       Localizer[MetadataIDAddOnFlyTechnicianNoteCategory],
                                       SecurableOperationPermission.Deny);

        public static readonly AddOnTheFlySecurableOperation AddOnTheFlyResolutionNoteCategory =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyResolutionNoteCategory",
                                       Localizer[MetadataIDAddOnFlyResolutionNoteCategory],
                                       SecurableOperationPermission.Deny);

        public static readonly AddOnTheFlySecurableOperation AddOnTheFlyServiceLevelAgreement =
            CreateAddOnTheFlyOperation(SecurityDomain, "AddOnTheFlyServiceLevelAgreement",
                                        Localizer[MetadataIDAddOnFlyServiceLevelAgreement],
                                        SecurableOperationPermission.Deny);
        #endregion

        #region Private Fields
        /// <summary>
        /// Declared after every operation field on purpose. If it were moved above them, the
        /// constructor would run first and pass null operations to AddOperation.
        /// </summary>
        private static HelpDeskSecurableOperations _instance = new HelpDeskSecurableOperations();
        #endregion
    }
}
