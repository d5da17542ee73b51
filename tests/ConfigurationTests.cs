/*
 * Checks that work order lifecycle settings and the sender and subject rules are read from the
 * configuration, written back and read again through HelpDesk.ConfigurationManager. Each test that
 * writes first takes the configuration instance in a using block. It makes its change inside try
 * and puts the original value back in finally, so a failed assertion still restores the setting.
 * Tests that only read rely on the settings' starting values.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Configuration;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Tests that change the settings hold the configuration lock from the change until the
    /// original is restored, so other tests never see the changed values; they work on the copies
    /// of the settings in the test output.
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void MonitoringThresholdIsSavedAndReadBack()
        {
            using (ConfigurationFactory.GetInstance())
            {
                WorkOrderLifecycleConfiguration configuration = HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration;
                TimeSpan original = configuration.MonitoringThreshold;
                // The stored threshold is expected to start at 15 minutes; the finally block
                // writes this value back.
                Assert.Equal(TimeSpan.FromMinutes(15), original);
                try
                {
                    // 1 day, 2 hours, 90 minutes and 15 seconds: the 90 minutes carry over into 1
                    // day 3:30, and the test expects the 15 seconds to be lost between the save
                    // and the reread.
                    configuration.MonitoringThreshold = new TimeSpan(1, 2, 90, 15);
                    configuration.SaveChanges();

                    // Reads through the manager again rather than from the edited object.
                    Assert.Equal(new TimeSpan(1, 3, 30, 0), HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration.MonitoringThreshold);
                }
                finally
                {
                    configuration.MonitoringThreshold = original;
                    configuration.SaveChanges();
                }
            }
        }

        [Fact]
        public void EnableNotificationsIsSavedAndReadBack()
        {
            using (ConfigurationFactory.GetInstance())
            {
                WorkOrderLifecycleConfiguration configuration = HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration;
                try
                {
                    configuration.EnableNotifications = false;
                    configuration.SaveChanges();

                    Assert.False(HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration.EnableNotifications);
                }
                finally
                {
                    // Restores true rather than a captured value, so the test relies on
                    // notifications starting enabled.
                    configuration.EnableNotifications = true;
                    configuration.SaveChanges();
                }
            }
        }

        [Fact]
        public void NotificationFrequencyIsDefaultForAnEventTheSettingsLack()
        {
            WorkOrderLifecycleConfiguration configuration = HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration;

            Assert.Equal(WorkOrderNotificationFrequency.Single, configuration.GetNotificationFrequency(WorkOrderNotificationEventType.WorkOrderOverdue));
            // The test expects Single for WorkOrderOverdue and Default for this cast value that
            // the settings have no entry for.
            Assert.Equal(WorkOrderNotificationFrequency.Default, configuration.GetNotificationFrequency((WorkOrderNotificationEventType)7));
        }

        /// <summary>
        /// The three cases show the setting is parsed case sensitively: only the exact text Queued
        /// maps to Queued, and any other text gives Unknown.
        /// </summary>
        [Theory]
        [InlineData("Queued", NotificationType.Queued)]
        [InlineData("queued", NotificationType.Unknown)]
        [InlineData("Later", NotificationType.Unknown)]
        public void MessageNotificationTypeIsUnknownWhenTheSettingDoesNotParse(string setting, NotificationType expected)
        {
            using (Configuration config = ConfigurationFactory.GetInstance())
            {
                ConfigurationLocator locator = ConfigurationLocatorFactory.GetComponentLocator(typeof(HelpDesk).Namespace);
                ConfigurationSection root = config.GetRootSection(locator);
                ConfigurationSection lifecycle = root.GetSubsection("WorkOrderLifecycle");
                // Edits the raw type attribute of the notifications parameter in the
                // WorkOrderLifecycle subsection, bypassing the typed property, so text that does
                // not parse can be stored.
                string original = lifecycle.GetAttributeValue("notifications", "type");
                try
                {
                    lifecycle.SetParameterAttributeValue("notifications", "type", setting);
                    // The whole root section is written back under the locator for the HelpDesk
                    // namespace; the finally block writes it again with the original text.
                    config.SetSection(locator, root);

                    Assert.Equal(expected, HelpDesk.ConfigurationManager.WorkOrderLifecycleConfiguration.MessageNotificationType);
                }
                finally
                {
                    lifecycle.SetParameterAttributeValue("notifications", "type", original);
                    config.SetSection(locator, root);
                }
            }
        }

        [Fact]
        public void SendersDefaultsComeFromTheRulesSection()
        {
            RulesForSendersCollection defaults = HelpDesk.ConfigurationManager.RulesForSendersConfiguration.RulesSendersCollection;

            // The defaults expected are exactly these two, in this order.
            Assert.Equal(new[] { "postmaster@", "mailer-daemon@" }, defaults.Select(rule => rule.RulesSendersValue));
        }

        [Fact]
        public void SendersRulesAreSavedToTheMonitorFileAndReadBack()
        {
            using (ConfigurationFactory.GetInstance())
            {
                RulesForSendersConfiguration configuration = HelpDesk.ConfigurationManager.RulesForSendersConfiguration;
                // The original collection is kept for the restore in finally; the assertion pins
                // the starting values this test relies on.
                StringCollection original = configuration.SendersRules;
                Assert.Equal(new[] { "postmaster@", "mailer-daemon@" }, original.Cast<string>());
                StringCollection changed = new StringCollection();
                changed.AddRange(new[] { "postmaster@", "noreply@example.com" });
                try
                {
                    configuration.SendersRules = changed;
                    configuration.SaveChanges();

                    Assert.Equal(changed.Cast<string>(), HelpDesk.ConfigurationManager.RulesForSendersConfiguration.SendersRules.Cast<string>());
                    // Saving the sender rules must leave the subject rules at their starting
                    // values.
                    Assert.Equal(new[] { "Out of Office", "Undeliverable" }, HelpDesk.ConfigurationManager.RulesForSubjectsConfiguration.SubjectRules.Cast<string>());
                }
                finally
                {
                    configuration.SendersRules = original;
                    configuration.SaveChanges();
                }
            }
        }
    }
}
