/*
 * Tests the manual notifications the HelpDesk sends about a work order by saving an incident,
 * triggering a send, then parsing the matching files in the mail outbox folder. Each incident gets
 * a random summary, and SentMessages keeps only outbox files whose text holds it, so messages left
 * by other tests are ignored. SavedIncident persists a fresh technician whose devices take
 * 30-character text messages, builds an incident assigned to that technician, adds the requestor
 * and notes, and saves it. The tests then check recipients, subject, filled body tokens, hidden
 * private notes, text truncation, address validation, sender and queue removal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Manual notifications about a work order, read back from the mail service's outbox.
    /// </summary>
    public class NotificationTests
    {
        /// <summary>
        /// Static, so every test shares these credentials; they grant adding and viewing work
        /// orders only.
        /// </summary>
        private static readonly SecurityCredentials Technician = new SecurityCredentials("mail.tech",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder);
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Technician);
        /// <summary>
        /// Opened and connected once per test instance, and passed to every HelpDesk and DAO call
        /// in the class.
        /// </summary>
        private readonly DBSession _session = DBSession.OpenNew(Technician).Connect();

        /// <summary>
        /// The outbox's messages whose text holds the marker.
        /// </summary>
        internal static List<Message> SentMessages(string marker)
        {
            // Reads each outbox file in full and parses only those whose raw text holds the
            // marker, so a match in any header or the body counts. The outbox is shared, so the
            // marker must be unique; every test passes its incident's 32-hex-digit summary.
            return Directory.GetFiles(Email.OutboxFolder).Where(path => File.ReadAllText(path).Contains(marker)).Select(Email.ReadMessageFile).ToList();
        }

        /// <summary>
        /// A saved incident with a unique summary, the requestor Robin and a technician whose
        /// devices take messages of 30 characters.
        /// </summary>
        private Incident SavedIncident(string requestorAddress, params WorkOrderNote[] notes)
        {
            // The GUID keeps each persisted technician distinct, and TextMessageMaximumLength of
            // 30 is the length the text-message test compares against.
            Technician technician = new Technician { Name = "Dana " + Guid.NewGuid().ToString("N"), Email = new EmailAddress { Address = "dana@example.com" }, TextMessageAddress = "5550100@sms.example.com", TextMessageMaximumLength = 30 };
            TechnicianDAO.Instance().Persist(_session, technician);
            // The built work order is cast to Incident and already carries the technician; its
            // GUID summary is the marker later looked up in the outbox.
            Incident incident = (Incident)_helpDesk.BuildWorkOrder(new Incident { Summary = Guid.NewGuid().ToString("N") }, new TechnicianInfo(technician));
            // The address comes from the caller, so the theory can pass a malformed or empty
            // requestor address.
            incident.Requestor = new Requestor { Name = "Robin", Email = new EmailAddress { Address = requestorAddress } };
            // Notes are added before the save so they are persisted with the incident.
            incident.Notes.AddRange(notes);
            _helpDesk.PersistWorkOrder(_session, incident);
            return incident;
        }

        [Fact]
        public void RequestorManualEmailFillsATokenOfEachGroup()
        {
            Incident incident = SavedIncident("robin@example.com", new ResolutionWorkOrderNote { Text = "Replaced the cable" });
            // Set on the in-memory incident after the save; that same object is passed to the send
            // call, and the body is expected to show it as "Text 1: Building 7".
            incident.UserDefinedFields[UserDefinedFieldType.Text][0].Value = "Building 7";
            // A child assignment linked through ParentIncidentId; its summary is one of the
            // expected body tokens.
            _helpDesk.PersistWorkOrder(_session, new Assignment { ParentIncidentId = incident.Id, Summary = "Swap the switch" });

            // The change request supplies the policy name expected in the "Change management
            // policy" line.
            _helpDesk.SendRequestorManualEmail(_session, incident, new RequestForChange { PolicyName = "Weekly board" });

            // Assert.Single fails on zero or several matching messages, so the send must produce
            // exactly one email.
            Message message = Assert.Single(SentMessages(incident.Summary));
            Assert.Equal("robin@example.com", message.ToAddresses.Single().Address);
            // Expected subject format is "Work order <id>: <summary>", built from the saved
            // incident's Id.
            Assert.Equal("Work order " + incident.Id + ": " + incident.Summary, message.Subject);
            // One token per filled group: status, assigned technician, requestor, resolution note,
            // user-defined field, assignment and change policy.
            foreach (string filled in new[] { "Status: Open", "Assigned technician: " + incident.AssignedTechnician.Name, "Requestor: Robin",
                "Replaced the cable", "Text 1: Building 7", "Swap the switch", "Change management policy: Weekly board" })
            {
                Assert.Contains(filled, message.Body);
            }
        }

        [Fact]
        public void RequestorEmailLeavesOutPrivateNotes()
        {
            Incident incident = SavedIncident("robin@example.com", new ResolutionWorkOrderNote { Text = "Rebooted" }, new ResolutionWorkOrderNote { Text = "Admin password reset", IsPrivate = true });

            // No change request is passed.
            _helpDesk.SendRequestorManualEmail(_session, incident, null);

            Message message = Assert.Single(SentMessages(incident.Summary));
            Assert.Contains("Rebooted", message.Body);
            // The note marked IsPrivate must not reach the requestor, while the public note does.
            Assert.DoesNotContain("Admin password reset", message.Body);
        }

        [Fact]
        public void TechnicianGetsTheEmailAndATextMessageCutToItsDevice()
        {
            Incident incident = SavedIncident("robin@example.com");

            _helpDesk.SendTechnicianManualEmail(_session, incident, null);
            _helpDesk.SendTechnicianManualTextMessage(_session, incident, null);

            List<Message> messages = SentMessages(incident.Summary);
            // One email and one text message, the two sends adding a message each.
            Assert.Equal(2, messages.Count);
            Message email = messages.Single(message => message.ToAddresses.Single().Address == "dana@example.com");
            Assert.Contains("Requestor: Robin", email.Body);
            Message text = messages.Single(message => message.ToAddresses.Single().Address == "5550100@sms.example.com");
            // The text message body is expected to be the email body cut to the technician's
            // 30-character limit; Substring throws if the email body is shorter than 30.
            Assert.Equal(email.Body.Substring(0, 30), text.Body);
        }

        /// <summary>
        /// Rows: a requestor note goes to the requestor; a technician note goes to the technician
        /// whatever the requestor address; a malformed or empty requestor address sends nothing, so
        /// the expected address is null.
        /// </summary>
        [Theory]
        [InlineData(RecipientType.Requestor, "robin@example.com", "robin@example.com")]
        [InlineData(RecipientType.AssignedTechnician, "robin@example.com", "dana@example.com")]
        [InlineData(RecipientType.Requestor, "robin at example", null)]
        [InlineData(RecipientType.Requestor, "", null)]
        public void MessageNoteGoesToItsRecipientOnlyAtAValidAddress(RecipientType recipient, string requestorAddress, string expectedAddress)
        {
            EmailMessageWorkOrderNote note = new EmailMessageWorkOrderNote { Text = "Please restart the printer", RecipientType = recipient };
            Incident incident = SavedIncident(requestorAddress, note);

            _helpDesk.SendWorkOrderMessageNoteNotification(_session, note);

            List<Message> messages = SentMessages(incident.Summary);
            // SingleOrDefault yields null when no message was sent and throws if more than one
            // was.
            Assert.Equal(expectedAddress, messages.Select(message => message.ToAddresses.Single().Address).SingleOrDefault());
            // Assert.All passes on an empty list, so in the null rows only the address check has
            // effect.
            Assert.All(messages, message => Assert.Contains("Please restart the printer", message.Body));
            // Each message is expected to carry exactly one reference whose value is the
            // incident's Id.
            Assert.All(messages, message => Assert.Equal(incident.Id, message.References.Single().Value));
        }

        [Fact]
        public void QueuedMessageNoteIsSentFromTheHelpDeskAndLeavesTheQueue()
        {
            // IsMessageQueued marks this note as waiting in the queue before the send.
            EmailMessageWorkOrderNote note = new EmailMessageWorkOrderNote { Text = "Queued reply", RecipientType = RecipientType.Requestor, IsMessageQueued = true };
            Incident incident = SavedIncident("robin@example.com", note);

            _helpDesk.SendWorkOrderMessageNoteNotification(_session, note);

            // The sender is expected to be the configured notificationFromAddress rather than any
            // user's address.
            Assert.Equal(HelpDesk.ConfigurationManager.GetSetting("notificationFromAddress"), SentMessages(incident.Summary).Single().FromAddress.Address);
            // Sending is expected to take the note out of the queued message notes.
            Assert.DoesNotContain(note, _helpDesk.GetQueuedMessageNotes(_session));
        }
    }
}
