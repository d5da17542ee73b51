using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.SystemLog;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// E-mail requests: the monitored mailboxes, the e-mail request policies, and the mail monitor
    /// that turns the mailboxes' messages into incidents.
    /// </summary>
    public partial class HelpDeskDelegator
    {
        /// <summary>
        /// Held while the mail monitor checks the mailbox, so one check runs at a time.
        /// </summary>
        private static readonly object MailMonitorLock = new object();

        #region EmailMonitorAddress

        /// <summary>
        /// The monitored mailbox with the id, or null.
        /// </summary>
        public EmailMonitorAddress GetEmailMonitorAddress(SecurityCredentials credentials, DBSession session, object id)
        {
            return EmailMonitorAddressDAO.Instance().Find(session, ToId(id));
        }

        /// <summary>
        /// The info of the monitored mailbox with the id, or null.
        /// </summary>
        public EmailMonitorAddressInfo GetEmailMonitorAddressInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            EmailMonitorAddress address = this.GetEmailMonitorAddress(credentials, session, id);
            return address == null ? null : new EmailMonitorAddressInfo(address);
        }

        public EmailMonitorAddress Convert(SecurityCredentials credentials, DBSession session, EmailMonitorAddressInfo info)
        {
            return this.GetEmailMonitorAddress(credentials, session, info.Id);
        }

        public void PersistEmailMonitorAddress(SecurityCredentials credentials, DBSession session, EmailMonitorAddress o)
        {
            EmailMonitorAddressDAO.Instance().Persist(session, o);
        }

        public void DeleteEmailMonitorAddress(SecurityCredentials credentials, DBSession session, EmailMonitorAddress o)
        {
            EmailMonitorAddressDAO.Instance().Delete(session, o);
        }

        public EmailMonitorAddressCollection GetAllEmailMonitorAddresses(SecurityCredentials credentials, DBSession session)
        {
            return FindEmailMonitorAddresses(session, null);
        }

        public EmailMonitorAddressInfoCollection GetAllEmailMonitorAddressInfos(SecurityCredentials credentials, DBSession session)
        {
            return Collect<EmailMonitorAddressInfoCollection, EmailMonitorAddressInfo>(EmailMonitorAddressDAO.Instance().FindAll(session).Select(address => new EmailMonitorAddressInfo(address)));
        }

        /// <summary>
        /// The monitored mailboxes of the e-mail address, ignoring case.
        /// </summary>
        public EmailMonitorAddressCollection FindEmailMonitorAddressesByEmailAddress(SecurityCredentials credentials, DBSession session, string emailAddress)
        {
            return FindEmailMonitorAddresses(session, address => string.Equals(address.EmailAddress, emailAddress, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The monitored mailboxes of the display name, ignoring case.
        /// </summary>
        public EmailMonitorAddressCollection FindEmailMonitorAddressesByDisplayName(SecurityCredentials credentials, DBSession session, string name)
        {
            return FindEmailMonitorAddresses(session, address => IsSameName(address.DisplayName, name));
        }

        #endregion EmailMonitorAddress

        #region EmailRequestPolicy

        /// <summary>
        /// The e-mail request policy with the id, or null.
        /// </summary>
        public EmailRequestPolicy GetEmailRequestPolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            return EmailRequestPolicyDAO.Instance().Find(session, ToId(id));
        }

        /// <summary>
        /// The policies of the name, ignoring case.
        /// </summary>
        public EmailRequestPolicyCollection FindEmailRequestPoliciesByName(SecurityCredentials credentials, DBSession session, string policyName)
        {
            return FindEmailRequestPolicies(session, policy => IsSameName(policy.Name, policyName));
        }

        public EmailRequestPolicyCollection FindAllEnabledEmailRequestPolicies(SecurityCredentials credentials, DBSession session)
        {
            return FindEmailRequestPolicies(session, policy => policy.IsEnabled);
        }

        public void PersistEmailRequestPolicy(SecurityCredentials credentials, DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            EmailRequestPolicyDAO.Instance().Persist(session, emailRequestPolicy);
        }

        /// <summary>
        /// DeleteDefaultEmailRequestPolicyError for the default policy.
        /// </summary>
        public void DeleteEmailRequestPolicy(SecurityCredentials credentials, DBSession session, EmailRequestPolicy emailRequestPolicy)
        {
            EmailRequestPolicy stored = EmailRequestPolicyDAO.Instance().Find(session, emailRequestPolicy.Id);
            if (emailRequestPolicy.IsDefault || (stored != null && stored.IsDefault))
            {
                throw new EmailRequestException(HelpDeskErrorCode.DeleteDefaultEmailRequestPolicyError);
            }
            EmailRequestPolicyDAO.Instance().Delete(session, emailRequestPolicy);
        }

        #endregion EmailRequestPolicy

        #region E-mail requests

        /// <summary>
        /// The policy for a message sent to a monitored mailbox: the first enabled policy of that
        /// mailbox, else the enabled default policy. False for a message to no monitored mailbox.
        /// </summary>
        public bool TryGetPolicy(SecurityCredentials credentials, DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy)
        {
            matchingEmailRequestPolicy = null;
            EmailMonitorAddress mailbox = FindMonitoredMailbox(session, message);
            if (mailbox != null)
            {
                List<EmailRequestPolicy> enabled = EmailRequestPolicyDAO.Instance().FindAll(session, policy => policy.IsEnabled);
                matchingEmailRequestPolicy = enabled.FirstOrDefault(policy => !policy.IsDefault && policy.EmailMonitorAddress != null && policy.EmailMonitorAddress.Id == mailbox.Id)
                    ?? enabled.FirstOrDefault(policy => policy.IsDefault);
            }
            return matchingEmailRequestPolicy != null;
        }

        /// <summary>
        /// Skips a message that an ignore rule (sender, subject, body) matches; else creates an
        /// incident from it with the policy's type and priority, the sender as requestor and the
        /// body as its description note, and answers the sender with the EmailRequestReceipt
        /// template. NoEmailRequestPolicyMatchedError when no policy takes the message; an
        /// incident that cannot be saved raises CreateWorkOrder; both as EmailRequestException.
        /// </summary>
        public void ExecuteEmailRequestPolicy(SecurityCredentials credentials, DBSession session, Message message)
        {
            if (IsIgnoredEmailRequest(message))
            {
                return;
            }
            EmailRequestPolicy policy;
            if (!this.TryGetPolicy(credentials, session, message, out policy))
            {
                throw new EmailRequestException(HelpDeskErrorCode.NoEmailRequestPolicyMatchedError, message.FromAddress, string.Join("; ", message.ToAddresses), message.Subject);
            }
            Incident incident = new Incident();
            try
            {
                this.BuildWorkOrder(credentials, incident, null);
                incident.Summary = this.BuildLocalizedEmailSummary(credentials, session, message);
                if (message.FromAddress != null)
                {
                    incident.Requestor = new Requestor();
                    incident.Requestor.Name = CutToLength(string.IsNullOrEmpty(message.FromAddress.DisplayName) ? message.FromAddress.Address : message.FromAddress.DisplayName, HelpDeskConstants.MaxRequestorNameLength);
                    incident.Requestor.Email = new EmailAddress();
                    incident.Requestor.Email.Address = message.FromAddress.Address;
                }
                incident.Type = policy.Type ?? incident.Type;
                incident.Priority = policy.Priority ?? incident.Priority;
                IssueDescriptionWorkOrderNote description = new IssueDescriptionWorkOrderNote();
                description.Text = message.Body;
                description.CreatedBy = HelpDeskConstants.EmailMonitorUser;
                incident.Notes.Add(description);
                this.PersistWorkOrder(credentials, session, incident);
            }
            catch (HelpDeskException exception)
            {
                throw new EmailRequestException(exception, HelpDeskErrorCode.CreateWorkOrder);
            }
            SystemLogHelper.Create(null, EventType.Information, HelpDeskConstants.CreatedWorkOrderFromEmailRequestMessageMetadataId, incident.Id, policy.Name, message.FromAddress);
            SendEmailRequestReceipt(session, incident, message, FindMonitoredMailbox(session, message));
        }

        /// <summary>
        /// The message's subject, or for a message without one the localized "e-mail request from"
        /// text naming the sender; cut to MaxEmailSubjectLength and an ellipsis when longer.
        /// </summary>
        public string BuildLocalizedEmailSummary(SecurityCredentials credentials, DBSession session, Message message)
        {
            string summary = string.IsNullOrWhiteSpace(message.Subject)
                ? string.Format(Localization.GetDefaultLocalizer()[HelpDeskConstants.EmailSummaryTemplateMetadataId], message.FromAddress)
                : message.Subject.Trim();
            return CutToLength(summary, HelpDeskConstants.MaxEmailSubjectLength);
        }

        /// <summary>
        /// Takes the messages of the monitored mailboxes (the mail service's inbox) and runs the
        /// e-mail request policies on each; a message that fails is logged and the next one goes
        /// on. Nothing is read while no mailbox is monitored.
        /// </summary>
        public void CheckEmailRequestMessages(SecurityCredentials credentials, DBSession session)
        {
            lock (MailMonitorLock)
            {
                if (EmailMonitorAddressDAO.Instance().FindAll(session).Count == 0)
                {
                    return;
                }
                foreach (Message message in Email.ReceiveMessages())
                {
                    try
                    {
                        this.ExecuteEmailRequestPolicy(credentials, session, message);
                    }
                    catch (EmailRequestException exception)
                    {
                        SystemLogHelper.Create(null, EventType.Error, HelpDeskConstants.ErrorProcessingEmailMetadataId, message.FromAddress, message.Subject, exception.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Waits until a running check of the mailbox has finished. A check works on its caller's
        /// thread and has taken its messages from the mailbox already, so it stops once they are
        /// all processed.
        /// </summary>
        public void StopAndWaitForMailMonitorToCompleteIfRunning(SecurityCredentials credentials)
        {
            Monitor.Enter(MailMonitorLock);
            Monitor.Exit(MailMonitorLock);
        }

        #endregion E-mail requests

        #region E-mail request helpers

        private static EmailMonitorAddressCollection FindEmailMonitorAddresses(DBSession session, Func<EmailMonitorAddress, bool> predicate)
        {
            return Collect<EmailMonitorAddressCollection, EmailMonitorAddress>(EmailMonitorAddressDAO.Instance().FindAll(session, predicate));
        }

        private static EmailRequestPolicyCollection FindEmailRequestPolicies(DBSession session, Func<EmailRequestPolicy, bool> predicate)
        {
            return Collect<EmailRequestPolicyCollection, EmailRequestPolicy>(EmailRequestPolicyDAO.Instance().FindAll(session, predicate));
        }

        /// <summary>
        /// The first monitored mailbox the message is addressed to, or null.
        /// </summary>
        private static EmailMonitorAddress FindMonitoredMailbox(DBSession session, Message message)
        {
            return EmailMonitorAddressDAO.Instance().FindAll(session, address => message.ToAddresses
                .Exists(toAddress => string.Equals(toAddress.Address, address.EmailAddress, StringComparison.OrdinalIgnoreCase))).FirstOrDefault();
        }

        /// <summary>
        /// True, and logged, when the sender address, the subject or the body holds an entry of
        /// the mail monitor's ignore rules (ignoring case).
        /// </summary>
        private static bool IsIgnoredEmailRequest(Message message)
        {
            HelpDeskConfigurationManager settings = HelpDesk.ConfigurationManager;
            return MatchesIgnoreRule(settings.RulesForSendersConfiguration.SendersRules, message.FromAddress == null ? null : message.FromAddress.Address, HelpDeskConstants.MessageMatchedFromAddressContentRuleMetadataId)
                || MatchesIgnoreRule(settings.RulesForSubjectsConfiguration.SubjectRules, message.Subject, HelpDeskConstants.MessageMatchedSubjectContentRuleMetadataId)
                || MatchesIgnoreRule(settings.RulesForBodyConfiguration.BodyRules, message.Body, HelpDeskConstants.MessageMatchedBodyContentRuleMetadataId);
        }

        private static bool MatchesIgnoreRule(StringCollection rules, string text, int metadataId)
        {
            string rule = rules == null || string.IsNullOrEmpty(text) ? null
                : rules.Cast<string>().FirstOrDefault(entry => !string.IsNullOrEmpty(entry) && text.IndexOf(entry, StringComparison.OrdinalIgnoreCase) >= 0);
            if (rule != null)
            {
                SystemLogHelper.Create(null, EventType.Information, metadataId, rule);
            }
            return rule != null;
        }

        /// <summary>
        /// The text, or its first maximumLength characters and an ellipsis when it is longer.
        /// </summary>
        private static string CutToLength(string text, int maximumLength)
        {
            return text != null && text.Length > maximumLength ? text.Substring(0, maximumLength) + HelpDeskConstants.Ellipsis : text;
        }

        /// <summary>
        /// Sends the requestor the EmailRequestReceipt e-mail about the incident, from the
        /// monitored mailbox; a sender address that is not valid is logged instead.
        /// </summary>
        private static void SendEmailRequestReceipt(DBSession session, WorkOrder workOrder, Message request, EmailMonitorAddress mailbox)
        {
            ToAddress requestor = request.FromAddress == null ? null : new ToAddress(request.FromAddress.Address, workOrder.Requestor.Name);
            if (requestor == null || !requestor.IsValidInternetAddress())
            {
                SystemLogHelper.Create(null, EventType.Error, HelpDeskConstants.FailureToSendResponseMessageMetadataId, workOrder.Id, request.FromAddress);
                return;
            }
            Template template = HelpDeskNotifier.GetTemplate(session, HelpDeskConstants.EmailRequestManagementTemplateName, RecipientType.Requestor);
            FromAddress fromAddress = new FromAddress(mailbox.EmailAddress, mailbox.DisplayName);
            Message receipt = HelpDeskNotifier.GetPlainTextEmailMessageBuilder(session, workOrder, null, fromAddress, template, requestor, RecipientType.Requestor).BuildMessage();
            receipt.AddReference(NotificationReferenceType.WorkOrder, workOrder.Id);
            Email.Send(receipt);
        }

        #endregion E-mail request helpers
    }
}
