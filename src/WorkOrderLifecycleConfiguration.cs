using System;
using System.Collections.Generic;
using BrariVan.Core.Configuration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Defines the behavior of the Work Order Lifecycle.
    /// </summary>
    public class WorkOrderLifecycleConfiguration : ConfigurationDataHandler
    {
        // Lifecycle configuration section names
        private const string RetroEnabledRulesParameterName = "RetroEnabledRules";

        // Monitoring Cycle configuration section names
        private const string MonitoringCycleParameterName = "monitoringCycle";
        /// <summary>
        /// Together with the hours and minutes attributes this makes up MonitoringThreshold;
        /// seconds are not stored.
        /// </summary>
        private const string MonitoringThreadThresholdDaysAttributeName = "thresholdDays";
        private const string MonitoringThreadThresholdHoursAttributeName = "thresholdHours";
        private const string MonitoringThreadThresholdMinutesAttributeName = "thresholdMinutes";
        /// <summary>
        /// Flag key that SaveChangesCore checks before it writes the threshold attributes.
        /// </summary>
        private const string MonitoringThreadThresholdPropertyName = "MonitoringThreshold";

        // Notifications section names
        private const string NotificationsParameterName = "notifications";
        /// <summary>
        /// Also used as the update flag key for MessageNotificationType.
        /// </summary>
        private const string NotificationsTypeAttributName = "type";

        // Notification Events section names
        private const string NotificationEventsSectionName = "Events";
        private const string FrequencyAttributeName = "frequency";

        private const string WorkOrderLifecycleSectionName = "WorkOrderLifecycle";

        /// <summary>
        /// Taken from the component root when the object is built; every getter and setter reads or
        /// writes this in-memory copy.
        /// </summary>
        private ConfigurationSection _workOrderLifecycleConfig;
  
        /// <summary>
        /// Gets a value that indicates whether the retroactive processing is supposed to be processed for the given rule or not.
        /// </summary>
        /// <param name="ruleName">The configuration name of the rule.</param>
        public bool IsRuleRetroEnabled(string ruleName)
        {
            // If the parameter is missing or is not a list, the cast gives null and the rule
            // counts as not retro-enabled.
            var parameter = _workOrderLifecycleConfig.GetParameter(RetroEnabledRulesParameterName) as ListConfigurationParameter;
            var isRetroEnabled = false;

            if (parameter != null)
            {
                var rules = parameter.Value;
                // The match is on whole entries of the list.
                isRetroEnabled = rules.Contains(ruleName);
            }

            return isRetroEnabled;
        }


        /// <summary>
        /// Gets or set the Monitoring Thread Threshold.
        /// </summary>
        public TimeSpan MonitoringThreshold
        {
            get
            {
                // int.Parse throws if an attribute is missing or not numeric; there is no fallback
                // default.
                var day = int.Parse(_workOrderLifecycleConfig.GetAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdDaysAttributeName));
                var hour = int.Parse(_workOrderLifecycleConfig.GetAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdHoursAttributeName));
                var minute = int.Parse(_workOrderLifecycleConfig.GetAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdMinutesAttributeName));
                // For example, days 1, hours 2, minutes 30 give a threshold of 1.02:30:00.
                return new TimeSpan(day, hour, minute, 0);
            }
            set
            {
                // Seconds and milliseconds of the value are dropped. Hours and Minutes are
                // components, so 90 minutes is stored as hours 1 and minutes 30.
                _workOrderLifecycleConfig.SetParameterAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdDaysAttributeName, value.Days.ToString());
                _workOrderLifecycleConfig.SetParameterAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdHoursAttributeName, value.Hours.ToString());
                _workOrderLifecycleConfig.SetParameterAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdMinutesAttributeName, value.Minutes.ToString());
                // Marks the threshold so SaveChangesCore copies it into the latest section.
                ConfigurationUpdateFlags[MonitoringThreadThresholdPropertyName] = true;
            }
        }

        /// <summary>
        /// Gets or set a value that indicates whether notifications will be sent.
        /// </summary>
        public bool EnableNotifications
        {
            get
            {
                return IsEnabled(_workOrderLifecycleConfig, NotificationsParameterName);
            }
            set
            {
                _workOrderLifecycleConfig.SetParameterAttributeValue(NotificationsParameterName, "enable", value.ToString());
                ConfigurationUpdateFlags[NotificationsParameterName] = true;
            }
        }

        /// <summary>
        /// Gets or set the type of the notification.
        /// </summary>
        public NotificationType MessageNotificationType
        {
            get
            {
                var notificationTypeString = _workOrderLifecycleConfig.GetAttributeValue(NotificationsParameterName, NotificationsTypeAttributName);
                try
                {
                    // Enum.Parse is case-sensitive here; any value it cannot parse ends up as
                    // Unknown.
                    return (NotificationType)Enum.Parse(typeof(NotificationType), notificationTypeString);
                }
                catch (Exception)
                {
                    // We retreived silently the enum since the exception is taken care of in this method
                }

                return NotificationType.Unknown;
            }
            set
            {
                _workOrderLifecycleConfig.SetParameterAttributeValue(NotificationsParameterName, NotificationsTypeAttributName, value.ToString());
                // The flag is keyed by the attribute name "type" rather than by the section name.
                ConfigurationUpdateFlags[NotificationsTypeAttributName] = true;
            }
        }

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the WorkOrderLifecycleConfiguration class. This constructor is intended to act as factory for default (and overriden) values.
        /// </summary>
        internal WorkOrderLifecycleConfiguration()
            : base(typeof(HelpDesk).Namespace)
        {
            // Binds to the WorkOrderLifecycle subsection of this component's root section.
            _workOrderLifecycleConfig = ComponentRootSection.GetSubsection(WorkOrderLifecycleSectionName);
        }

        #endregion

        /// <summary>
        /// Returns a new instance with defaults restored and leaves this instance as it was.
        /// </summary>
        public override ConfigurationDataHandler GetDefaultValues()
        {
            WorkOrderLifecycleConfiguration workOrderLifecycleConfiguration = new WorkOrderLifecycleConfiguration();
            workOrderLifecycleConfiguration.RestoreDefaultValues();

            return workOrderLifecycleConfiguration;
        }

        /// <summary>
        /// Copies only the flagged values into the freshly loaded section, so settings changed
        /// elsewhere in the meantime are kept.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            // The getters below read this object's own section; the values are then written into
            // the latest one.
            var workOrderLifecycleConfig = latestComponentRootSection.GetSubsection(WorkOrderLifecycleSectionName);

            // Monitoring Cycle properties
            if (ConfigurationUpdateFlags[MonitoringThreadThresholdPropertyName])
            {
                // Days, hours and minutes are written separately, so all three must go together to
                // keep the threshold consistent.
                workOrderLifecycleConfig.SetParameterAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdDaysAttributeName, MonitoringThreshold.Days.ToString());
                workOrderLifecycleConfig.SetParameterAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdHoursAttributeName, MonitoringThreshold.Hours.ToString());
                workOrderLifecycleConfig.SetParameterAttributeValue(MonitoringCycleParameterName, MonitoringThreadThresholdMinutesAttributeName, MonitoringThreshold.Minutes.ToString());
            }

            // Notification properties
            if (ConfigurationUpdateFlags[NotificationsParameterName])
            {
                workOrderLifecycleConfig.SetParameterAttributeValue(NotificationsParameterName, "enable", EnableNotifications.ToString());
            }
            if (ConfigurationUpdateFlags[NotificationsTypeAttributName])
            {
                workOrderLifecycleConfig.SetParameterAttributeValue(NotificationsParameterName, NotificationsTypeAttributName, MessageNotificationType.ToString());
            }
        }

        /// <summary>
        /// Gets the frequency at which a work order must be evaluated for a given event.
        /// </summary>
        /// <param name="eventType">The type of the event.</param>
        /// <returns>The frequency at which a work order must be evaluated for a given event.</returns>
        public WorkOrderNotificationFrequency GetNotificationFrequency(WorkOrderNotificationEventType eventType)
        {
            // Default is returned when the Events subsection, the matching event, or its frequency
            // attribute is missing.
            WorkOrderNotificationFrequency frequency = WorkOrderNotificationFrequency.Default;
            ConfigurationSection notificationEvents = _workOrderLifecycleConfig.GetSubsection(NotificationEventsSectionName);

            if (notificationEvents != null)
            {
                Dictionary<string, ConfigurationParameter>.ValueCollection parameters = notificationEvents.GetParameters().Values;

                foreach (ConfigurationParameter parameter in parameters)
                {
                    // The event name is matched without regard to case; the first match ends the
                    // search.
                    if (parameter.Name.Equals(eventType.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        ParameterAttribute parameterAttribute = parameter.GetAttribute(FrequencyAttributeName);

                        if (parameterAttribute == null)
                        {
                            break;
                        }

                        // If parsing fails, TryParse still overwrites frequency with the zero
                        // value of the enum, which might not be Default.
                        Enum.TryParse(parameterAttribute.Value, true, out frequency);
                        break;
                    }
                }
            }

            return frequency;
        }
    }
}
