/*
 * Exercises the help desk's e-mail intake: how a message becomes an incident, which policy
 * applies, which messages are skipped, how failures surface and how the summary is built. Every
 * message the tests build is addressed to the mailbox registered in the constructor. Each instance
 * gets a mailbox address with a fresh GUID, so policies tied to one test's mailbox never match
 * another's. Calls go through the factory's HelpDesk and one connected session, except where a
 * test needs other credentials.
 */
using System;
using System.IO;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// E-mail requests: monitored mailboxes, their policies, and the mail monitor turning the
    /// inbox's messages into incidents. Each test monitors a mailbox of its own.
    /// </summary>
    public class EmailRequestTests
    {
        /// <summary>
        /// Grants only add and view rights on work orders. The failure test swaps these for
        /// credentials with no operations, so that creating the work order fails.
        /// </summary>
        private static readonly SecurityCredentials Monitor = new SecurityCredentials("mail.monitor",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Monitor);
        private readonly DBSession _session = DBSession.OpenNew(Monitor).Connect();
        /// <summary>
        /// The GUID keeps this mailbox, and any policy tied to it, apart from those of every other
        /// test instance.
        /// </summary>
        private readonly EmailMonitorAddress _mailbox = new EmailMonitorAddress { EmailAddress = "desk-" + Guid.NewGuid().ToString("N") + "@example.com", DisplayName = "Help Desk" };

        public EmailRequestTests()
        {
            // Registers the mailbox before any test body runs. A message to an address that is not
            // registered matches no policy, as the failure test shows.
            _helpDesk.PersistEmailMonitorAddress(_session, _mailbox);
        }

        /// <summary>
        /// Builds a message addressed to this test's mailbox, with null display names. Tests hand
        /// it to the help desk directly instead of writing it to the inbox folder.
        /// </summary>
        private Message Request(string from, string subject, string body)
        {
            Message message = new Message { FromAddress = new FromAddress(from, null), Subject = subject, Body = body };
            message.ToAddresses.Add(new ToAddress(_mailbox.EmailAddress, null));
            return message;
        }

        private static bool AnyIncidentWithSummary(string summary)
        {
            // Scans every stored work order for an exact summary, passing a null session. Tests
            // add a GUID to their subjects, so a match can only come from the same run.
            return WorkOrderDAO.Instance().FindAll(null, row => row.Summary == summary).Any();
        }

        [Fact]
        public void InboxMessageBecomesAnIncidentOfItsMailboxPolicyAndIsAnswered()
        {
            WorkOrderType hardware = new WorkOrderType { Name = "Hardware" };
            WorkOrderTypeDAO.Instance().Persist(_session, hardware);
            _helpDesk.PersistEmailRequestPolicy(_session, new EmailRequestPolicy { Name = "Printers", IsEnabled = true, EmailMonitorAddress = _mailbox, Type = hardware });
            string sender = "pat-" + Guid.NewGuid().ToString("N") + "@example.com";
            // Sixty characters, which is more than the requestor name keeps. The assertion below
            // expects 47 'P's followed by '...', 50 characters in all.
            string name = new string('P', 60);
            Directory.CreateDirectory(Email.InboxFolder);
            // The To address is written in upper case, so matching it to the mailbox must ignore
            // case. The blank line separates the headers from the body.
            File.WriteAllText(Path.Combine(Email.InboxFolder, Guid.NewGuid().ToString("N") + ".txt"),
                "From: " + name + " <" + sender + ">\nTo: Help Desk <" + _mailbox.EmailAddress.ToUpperInvariant() + ">\nSubject: Printer jammed\n\nThe printer on floor 3 is jammed.");

            // Runs the monitor over the inbox folder, so it reads the file just written instead of
            // a built message.
            _helpDesk.CheckEmailRequestMessages(_session);

            Message receipt = Assert.Single(NotificationTests.SentMessages(sender));
            Assert.Equal(_mailbox.EmailAddress, receipt.FromAddress.Address);
            // The receipt's only reference carries the new incident's id, which is the one link
            // from the reply back to the work order.
            WorkOrder incident = _helpDesk.GetWorkOrder(_session, receipt.References.Single().Value);
            Assert.Equal("Printer jammed", incident.Summary);
            Assert.Same(hardware, incident.Type);
            Assert.Equal(new string('P', 47) + "...", incident.Requestor.Name);
            Assert.Equal(sender, incident.Requestor.Email.Address);
            WorkOrderNote description = Assert.Single(incident.IssueDescriptionNotes);
            Assert.Equal("The printer on floor 3 is jammed.", description.Text);
            // The description note is attributed to the fixed e-mail monitor user, not to the
            // credentials' user name.
            Assert.Equal(HelpDeskConstants.EmailMonitorUser, description.CreatedBy);
            Assert.Contains("The printer on floor 3 is jammed.", receipt.Body);
        }

        /// <summary>
        /// Each row trips a different ignore rule: a postmaster sender, an out-of-office subject,
        /// and an automatic-reply body.
        /// </summary>
        [Theory]
        [InlineData("postmaster@example.com", "Request", "Please help")]
        [InlineData("pat@example.com", "Out of Office: back Monday", "Please help")]
        [InlineData("pat@example.com", "Request", "This is an automatic reply from Pat")]
        public void MessageOnAnIgnoreListMakesNoIncident(string from, string subject, string body)
        {
            // The GUID suffix makes the subject, and so the summary searched for, unique to this
            // run.
            string marker = " " + Guid.NewGuid().ToString("N");

            _helpDesk.ExecuteEmailRequestPolicy(_session, Request(from, subject + marker, body));

            Assert.False(AnyIncidentWithSummary(subject + marker));
        }

        /// <summary>
        /// One row sends to an unmonitored address with full rights, which should match no policy.
        /// The other sends to the mailbox with credentials that have no operations, which should
        /// fail while creating the work order.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void FailuresRaiseEmailRequestException(bool toMonitoredMailbox, bool mayAddWorkOrders)
        {
            SecurityCredentials credentials = mayAddWorkOrders ? Monitor : new SecurityCredentials("mail.reader");
            Message message = Request("pat@example.com", "Broken screen " + Guid.NewGuid().ToString("N"), "It flickers");
            if (!toMonitoredMailbox)
            {
                // Points the only To address away from the monitored mailbox.
                message.ToAddresses[0].Address = "nobody@example.com";
            }

            // Uses a help desk and session built from the row's credentials, not the fixture's.
            EmailRequestException exception = Assert.Throws<EmailRequestException>(() => HelpDeskFactory.GetInstance(credentials).ExecuteEmailRequestPolicy(DBSession.OpenNew(credentials).Connect(), message));

            Assert.Same(toMonitoredMailbox ? HelpDeskErrorCode.CreateWorkOrder : HelpDeskErrorCode.NoEmailRequestPolicyMatchedError, exception.ErrorCode);
            // In both cases no incident may be stored under the subject.
            Assert.False(AnyIncidentWithSummary(message.Subject));
        }

        /// <summary>
        /// Subjects up to 97 characters are kept whole. Longer ones keep their first 97 characters
        /// plus three more: the 98-character row yields a 100-character summary.
        /// </summary>
        [Theory]
        [InlineData(97, 97)]
        [InlineData(98, 100)]
        public void SummaryIsTheSubjectCutToTheLimit(int subjectLength, int summaryLength)
        {
            string subject = new string('s', subjectLength);

            string summary = _helpDesk.BuildLocalizedEmailSummary(_session, Request("pat@example.com", subject, null));

            Assert.Equal(summaryLength, summary.Length);
            Assert.StartsWith(subject.Substring(0, 97), summary);
            // A blank subject falls back to a summary naming the sender.
            Assert.Equal("E-mail request from pat@example.com", _helpDesk.BuildLocalizedEmailSummary(_session, Request("pat@example.com", " ", null)));
        }

        /// <summary>
        /// With no policy of its own, or only a disabled one, the mailbox falls back to the policy
        /// named Default. Only an enabled own policy wins.
        /// </summary>
        [Theory]
        [InlineData(null, "Default")]
        [InlineData(false, "Default")]
        [InlineData(true, "Own")]
        public void PolicyOfTheMailboxElseTheDefault(bool? ownPolicyEnabled, string expected)
        {
            if (ownPolicyEnabled.HasValue)
            {
                // Tied to this test's mailbox, so it cannot change another test's lookup.
                _helpDesk.PersistEmailRequestPolicy(_session, new EmailRequestPolicy { Name = "Own", IsEnabled = ownPolicyEnabled.Value, EmailMonitorAddress = _mailbox });
            }
            EmailRequestPolicy policy;

            // Expected to succeed in every row, because a default policy exists even when the
            // mailbox has none of its own.
            Assert.True(_helpDesk.TryGetPolicy(_session, Request("pat@example.com", "Hi", null), out policy));
            Assert.Equal(expected, policy.Name);
        }

        [Fact]
        public void DefaultPolicyIsNotDeleted()
        {
            EmailRequestPolicy own = new EmailRequestPolicy { Name = "Short lived " + Guid.NewGuid().ToString("N") };
            _helpDesk.PersistEmailRequestPolicy(_session, own);
            // Expects exactly one enabled policy flagged as default.
            EmailRequestPolicy defaultPolicy = _helpDesk.FindAllEnabledEmailRequestPolicies(_session).Single(policy => policy.IsDefault);

            // Deleting the default is refused with its own error code, while the ordinary policy
            // below is deleted.
            EmailRequestException exception = Assert.Throws<EmailRequestException>(() => _helpDesk.DeleteEmailRequestPolicy(_session, defaultPolicy));
            _helpDesk.DeleteEmailRequestPolicy(_session, own);

            Assert.Same(HelpDeskErrorCode.DeleteDefaultEmailRequestPolicyError, exception.ErrorCode);
            Assert.Same(defaultPolicy, _helpDesk.GetEmailRequestPolicy(_session, defaultPolicy.Id));
            // The name is searched in upper case, and nothing is found after the delete.
            Assert.Empty(_helpDesk.FindEmailRequestPoliciesByName(_session, own.Name.ToUpperInvariant()));
        }
    }
}
