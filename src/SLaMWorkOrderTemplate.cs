/*
 * Holds eight fixed lists of string keys, each built on its first read and kept in a static field
 * for the rest of the process. Every getter takes the single shared KeysLock, fills its list if
 * the field is still null, and returns that same instance on every later call. All eight lists
 * hold exactly twelve entries in one parallel order: the Active, TaskSummary, TaskType, SubType,
 * Category, Priority, LookupInfo1, LookupInfo2, Technician and TaskDesc keys sit at indexes 0 to
 * 9, and only the last two slots differ between lists. As a result, one index picks the matching
 * key in every list.
 */
namespace BrariVan.Business.HelpDesk
{
    using System.Collections.Specialized;
    using BrariVan.Business.Inventory;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Core.BOM.SystemHealth;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.DAO;
    using BrariVan.Core.Security;
    using BrariVan.Core.Localization;

    /// <summary>
    /// Has no instance state. The constructor does nothing and every member that holds data is
    /// static, so callers read the lists without creating an object.
    /// </summary>
    public class SLaMWorkOrderTemplate
    {
        public SLaMWorkOrderTemplate()
        {
        }

        /// <summary>
        /// This one object guards all eight lazy fills. Building one list therefore blocks a first
        /// read of any other list until that fill ends; each fill is only twelve Add calls.
        /// </summary>
        private static object KeysLock = new object();

        /// <summary>
        /// Stays null until AssetLicenseRevokedKeys is first read. After that it is never reset, so
        /// the list is built once per AppDomain.
        /// </summary>
        private static StringCollection _assetLicenseRevokedKeys = null;
        /// <summary>
        /// Returns the shared list itself rather than a copy, so an Add or Remove made through this
        /// property changes what every later caller sees.
        /// </summary>
        public static StringCollection AssetLicenseRevokedKeys
        {
            get
            {
                // The null check and fill are locked, so two threads reading at once see one
                // list, only once it is full.
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._assetLicenseRevokedKeys == null)
                {
                    // The field is assigned before the Adds run. Every reader checks it under the
                    // same lock, though, so no reader can observe it while it is only partly
                    // filled.
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys = new StringCollection();
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("ActiveLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("TaskSummaryLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("TaskTypeLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("SubTypeLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("CategoryLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("PriorityLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("LookupInfo1LicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("LookupInfo2LicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("TechnicianLicDissWS");
                    SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("TaskDescLicDissWS");
					// Indexes 10 and 11 are added as empty entries. This brings the count to
					// twelve, the same length as the other lists, and keeps each position aligned
					// with them.
					SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("");
					SLaMWorkOrderTemplate._assetLicenseRevokedKeys.Add("");
                }
                // This read happens after the lock is released. It still returns the filled list,
                // because the field is written only inside the lock and is never set back to null.
                return SLaMWorkOrderTemplate._assetLicenseRevokedKeys;
            }
        }

        /// <summary>
        /// Same lazy pattern as AssetLicenseRevokedKeys: null until the first read, then filled
        /// once under KeysLock.
        /// </summary>
        private static StringCollection _unauthorizedInstallKeys = null;
        public static StringCollection UnauthorizedInstallKeys
        {
            get
            {
                // Shares KeysLock with every other getter, so a first read here waits while any
                // other list is being built.
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._unauthorizedInstallKeys == null)
                {
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys = new StringCollection();
                    // The keys follow the shared slot order, with the WSUnauth suffix in place of
                    // LicDissWS.
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("ActiveWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("TaskSummaryWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("TaskTypeWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("SubTypeWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("CategoryWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("PriorityWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("LookupInfo1WSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("LookupInfo2WSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("TechnicianWSUnauth");
                    SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("TaskDescWSUnauth");
					// Indexes 10 and 11 are empty here as well, which keeps this list at twelve
					// entries.
					SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("");
					SLaMWorkOrderTemplate._unauthorizedInstallKeys.Add("");
                }
                return SLaMWorkOrderTemplate._unauthorizedInstallKeys;
            }
        }

        /// <summary>
        /// Backs LicenseDeletedKeys. Its keys end in LicDel and use the same slot order as the
        /// other lists.
        /// </summary>
        private static StringCollection _licenseDeletedKeys = null;
        public static StringCollection LicenseDeletedKeys
        {
            get
            {
                // Fill-once-under-lock, as in the other getters: the first caller builds the list
                // and every later caller gets that same instance.
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._licenseDeletedKeys == null)
                {
                    SLaMWorkOrderTemplate._licenseDeletedKeys = new StringCollection();
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("ActiveLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("TaskSummaryLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("TaskTypeLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("SubTypeLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("CategoryLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("PriorityLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("LookupInfo1LicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("LookupInfo2LicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("TechnicianLicDel");
                    SLaMWorkOrderTemplate._licenseDeletedKeys.Add("TaskDescLicDel");
					SLaMWorkOrderTemplate._licenseDeletedKeys.Add("");
					SLaMWorkOrderTemplate._licenseDeletedKeys.Add("");
                }
                return SLaMWorkOrderTemplate._licenseDeletedKeys;
            }
        }

        /// <summary>
        /// Backs LicenseExpiredKeys. Its keys end in LicExp, and both extra slots are empty.
        /// </summary>
        private static StringCollection _licenseExpiredKeys = null;
        public static StringCollection LicenseExpiredKeys
        {
            get
            {
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._licenseExpiredKeys == null)
                {
                    // Writes out the full name of StringCollection. This is the same type the
                    // other getters create through the using directive.
                    SLaMWorkOrderTemplate._licenseExpiredKeys = new System.Collections.Specialized.StringCollection();
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("ActiveLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("TaskSummaryLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("TaskTypeLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("SubTypeLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("CategoryLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("PriorityLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("LookupInfo1LicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("LookupInfo2LicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("TechnicianLicExp");
                    SLaMWorkOrderTemplate._licenseExpiredKeys.Add("TaskDescLicExp");
					SLaMWorkOrderTemplate._licenseExpiredKeys.Add("");
					SLaMWorkOrderTemplate._licenseExpiredKeys.Add("");
                }
                return SLaMWorkOrderTemplate._licenseExpiredKeys;
            }
        }

        /// <summary>
        /// Backs LicenseExpiringKeys, the only list whose index 10 holds a real key; only index 11
        /// is left empty.
        /// </summary>
        private static StringCollection _licenseExpiringKeys = null;
        public static StringCollection LicenseExpiringKeys
        {
            get
            {
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._licenseExpiringKeys == null)
                {
                    SLaMWorkOrderTemplate._licenseExpiringKeys = new StringCollection();
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("ActiveLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("TaskSummaryLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("TaskTypeLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("SubTypeLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("CategoryLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("PriorityLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("LookupInfo1LicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("LookupInfo2LicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("TechnicianLicPendExp");
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("TaskDescLicPendExp");
                    // Fills index 10, the slot that holds an empty entry in every other list, so
                    // reading index 10 returns a non-empty key only for this list.
                    SLaMWorkOrderTemplate._licenseExpiringKeys.Add("NotifyDaysLicPendExp");
					SLaMWorkOrderTemplate._licenseExpiringKeys.Add("");
                }
                return SLaMWorkOrderTemplate._licenseExpiringKeys;
            }
        }

        /// <summary>
        /// Backs LicenseRetiredKeys. Its keys end in LicRet, and both extra slots are empty.
        /// </summary>
        private static StringCollection _licenseRetiredKeys = null;
        public static StringCollection LicenseRetiredKeys
        {
            get
            {
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._licenseRetiredKeys == null)
                {
                    SLaMWorkOrderTemplate._licenseRetiredKeys = new StringCollection();
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("ActiveLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("TaskSummaryLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("TaskTypeLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("SubTypeLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("CategoryLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("PriorityLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("LookupInfo1LicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("LookupInfo2LicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("TechnicianLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("TaskDescLicRet");
                    SLaMWorkOrderTemplate._licenseRetiredKeys.Add("");
					SLaMWorkOrderTemplate._licenseRetiredKeys.Add("");
                }
                return SLaMWorkOrderTemplate._licenseRetiredKeys;
            }
        }

        /// <summary>
        /// Backs LicenseUsageKeys, which reverses LicenseExpiringKeys: index 10 is empty and index
        /// 11 holds a key.
        /// </summary>
        private static StringCollection _licenseUsageKeys = null;
        public static StringCollection LicenseUsageKeys
        {
            get
            {
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._licenseUsageKeys == null)
                {
                    SLaMWorkOrderTemplate._licenseUsageKeys = new StringCollection();
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("ActiveTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("TaskSummaryTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("TaskTypeTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("SubTypeTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("CategoryTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("PriorityTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("LookupInfo1TitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("LookupInfo2TitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("TechnicianTitlCriUse");
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("TaskDescTitlCriUse");
					SLaMWorkOrderTemplate._licenseUsageKeys.Add("");
                    // The only non-empty index 11 among the eight lists.
                    SLaMWorkOrderTemplate._licenseUsageKeys.Add("UsageLevelTitlCriUse");
                }
                return SLaMWorkOrderTemplate._licenseUsageKeys;
            }
        }

        /// <summary>
        /// Backs UnderLicenseTitleKeys. Its keys end in TitlOveUse, and both extra slots are empty.
        /// </summary>
        private static StringCollection _underLicenseTitleKeys = null;
        public static StringCollection UnderLicenseTitleKeys
        {
            get
            {
                lock (KeysLock)
                if (SLaMWorkOrderTemplate._underLicenseTitleKeys == null)
                {
                    SLaMWorkOrderTemplate._underLicenseTitleKeys = new StringCollection();
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("ActiveTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("TaskSummaryTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("TaskTypeTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("SubTypeTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("CategoryTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("PriorityTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("LookupInfo1TitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("LookupInfo2TitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("TechnicianTitlOveUse");
                    SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("TaskDescTitlOveUse");
					SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("");
					SLaMWorkOrderTemplate._underLicenseTitleKeys.Add("");
                }
                // Once the first fill has run, every call returns that same instance.
                return SLaMWorkOrderTemplate._underLicenseTitleKeys;
            }
        }
    }
}
