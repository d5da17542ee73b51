/*
 * Tests SlamWorkOrderTemplateConfiguration, which keeps a licence work order template as stored
 * configuration entries named by one of eight SLaMWorkOrderTemplate key lists. Stored reads the
 * entries for a list's non-empty keys and Clear deletes them, so each test starts with nothing
 * stored, and KeyLists feeds every list to the theories. The tests check that loading creates only
 * missing entries with their types, that saved values load back, that negative counts are stored
 * as zero, that blank keys leave their fields at zero, and that the conditional constructor reads
 * only the first key's flag while it is off.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Configuration;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// The software licence work order templates, each kept as the stored settings its key list
    /// names. Every test first removes the stored settings of its list.
    /// </summary>
    public class SlamTemplateTests
    {
        /// <summary>
        /// No securable operations are passed for these credentials.
        /// </summary>
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("slam");

        /// <summary>
        /// One theory row per key list.
        /// </summary>
        public static IEnumerable<object[]> KeyLists()
        {
            yield return new object[] { SLaMWorkOrderTemplate.AssetLicenseRevokedKeys };
            yield return new object[] { SLaMWorkOrderTemplate.UnauthorizedInstallKeys };
            yield return new object[] { SLaMWorkOrderTemplate.LicenseDeletedKeys };
            yield return new object[] { SLaMWorkOrderTemplate.LicenseExpiredKeys };
            yield return new object[] { SLaMWorkOrderTemplate.LicenseExpiringKeys };
            yield return new object[] { SLaMWorkOrderTemplate.LicenseRetiredKeys };
            yield return new object[] { SLaMWorkOrderTemplate.LicenseUsageKeys };
            yield return new object[] { SLaMWorkOrderTemplate.UnderLicenseTitleKeys };
        }

        private static ConfigurationEntryCollection Stored(StringCollection keys)
        {
            // Empty keys are dropped because some lists leave a position blank for a field they do
            // not store.
            return ConfigurationEntryDAO.Instance().FindConfigurationEntriesByKeyName(DBSession.OpenNew(Credentials), keys.Cast<string>().Where(key => key != "").ToList());
        }

        private static void Clear(StringCollection keys)
        {
            foreach (ConfigurationEntry entry in Stored(keys))
            {
                // Each deletion opens its own session.
                ConfigurationEntryDAO.Instance().Delete(DBSession.OpenNew(Credentials), entry);
            }
        }

        [Theory]
        [MemberData(nameof(KeyLists))]
        public void LoadingCreatesOnlyTheMissingEntries(StringCollection keys)
        {
            Clear(keys);
            new SlamWorkOrderTemplateConfiguration(Credentials, keys);
            // The second load must find every entry and add none, so the count below equals the
            // number of non-empty keys.
            new SlamWorkOrderTemplateConfiguration(Credentials, keys);

            ConfigurationEntryCollection entries = Stored(keys);
            Assert.Equal(keys.Cast<string>().Count(key => key != ""), entries.Count);
            Assert.All(entries, entry => Assert.Equal("SLaM", entry.ConfigurationType.Name));
            // The first key holds the generation flag as Int "0"; the second holds the summary as
            // empty Text.
            Assert.Equal("0", entries[keys[0]].Value);
            Assert.Equal("Int", entries[keys[0]].ConfigurationDataType.Name);
            Assert.Equal("", entries[keys[1]].Value);
            Assert.Equal("Text", entries[keys[1]].ConfigurationDataType.Name);
        }

        [Theory]
        [MemberData(nameof(KeyLists))]
        public void SavedValuesComeBackOnTheNextLoad(StringCollection keys)
        {
            Clear(keys);
            SlamWorkOrderTemplateConfiguration template = new SlamWorkOrderTemplateConfiguration(Credentials, keys);
            template.IsWorkOrderGenerationEnabled = true;
            template.WorkOrderSummary = "Licence " + keys[0];
            template.TaskType = "Software";
            template.SubTaskType = "Licence";
            template.Category = "Audit";
            template.PrioritySelected = new PriorityInfo { Name = "High" };
            template.LookupInfo1Selected = new UserLookup1Info { Value = "L1" };
            template.LookupInfo2Selected = new UserLookup2Info { Value = "L2" };
            template.TechnicianSelected = new TechnicianInfo { Name = "Ann" };
            template.Description = "Check the licence.";
            template.NotifyDaysPend = 30;
            template.NotifyUsageLevel = 80;
            template.SaveChanges();

            SlamWorkOrderTemplateConfiguration loaded = new SlamWorkOrderTemplateConfiguration(Credentials, keys);
            Assert.True(loaded.IsWorkOrderGenerationEnabled);
            Assert.Equal("Licence " + keys[0], loaded.WorkOrderSummary);
            Assert.Equal(new[] { "Software", "Licence", "Audit", "High", "L1", "L2", "Ann", "Check the licence." },
                new[] { loaded.TaskType, loaded.SubTaskType, loaded.Category, loaded.PrioritySelected.Name, loaded.LookupInfo1Selected.Value, loaded.LookupInfo2Selected.Value, loaded.TechnicianSelected.Name, loaded.Description });
            // A list whose key at position 10 is blank stores no days value, so it loads as 0;
            // position 11 works the same for the usage level.
            Assert.Equal(keys[10] == "" ? 0 : 30, loaded.NotifyDaysPend);
            Assert.Equal(keys[11] == "" ? 0 : 80, loaded.NotifyUsageLevel);
        }

        [Fact]
        public void NegativeCountsAreSavedAsZero()
        {
            StringCollection keys = SLaMWorkOrderTemplate.LicenseExpiringKeys;
            Clear(keys);
            SlamWorkOrderTemplateConfiguration template = new SlamWorkOrderTemplateConfiguration(Credentials, keys);
            // A negative value is saved as "0" under the key at position 10.
            template.NotifyDaysPend = -5;
            template.SaveChanges();

            Assert.Equal("0", Stored(keys)[keys[10]].Value);
        }

        [Theory]
        [MemberData(nameof(KeyLists))]
        public void ConditionalLoadingReadsOnlyTheActiveFlagWhenItIsOff(StringCollection keys)
        {
            Clear(keys);
            // A conditional load with nothing stored creates only the first key's entry.
            new SlamWorkOrderTemplateConfiguration(Credentials, keys, true);
            Assert.Equal(new[] { keys[0] }, Stored(keys).Select(entry => entry.Key));

            SlamWorkOrderTemplateConfiguration template = new SlamWorkOrderTemplateConfiguration(Credentials, keys);
            template.WorkOrderSummary = "Kept";
            template.SaveChanges();

            // The flag is off, so the stored summary "Kept" is not loaded and stays null.
            SlamWorkOrderTemplateConfiguration off = new SlamWorkOrderTemplateConfiguration(Credentials, keys, true);
            Assert.False(off.IsWorkOrderGenerationEnabled);
            Assert.Null(off.WorkOrderSummary);

            template.IsWorkOrderGenerationEnabled = true;
            template.SaveChanges();

            // With the flag on, the conditional load reads the whole template.
            SlamWorkOrderTemplateConfiguration on = new SlamWorkOrderTemplateConfiguration(Credentials, keys, true);
            Assert.True(on.IsWorkOrderGenerationEnabled);
            Assert.Equal("Kept", on.WorkOrderSummary);

            // Switched on from a conditional load of a list that has nothing stored yet.
            Clear(keys);
            SlamWorkOrderTemplateConfiguration first = new SlamWorkOrderTemplateConfiguration(Credentials, keys, true);
            first.IsWorkOrderGenerationEnabled = true;
            first.SaveChanges();
            // Saving the switched-on template writes "1" under the first key.
            Assert.Equal("1", Stored(keys)[keys[0]].Value);
        }
    }
}
