// Stand-in for the product's notification business objects (BrariVan.Core.BOM.Notification):
// the mail message, the notification template stored in the in-memory store, and who a
// template is written for.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>
    /// Who a notification is written for; a template is stored per name and recipient type.
    /// </summary>
    public enum RecipientType
    {
        Requestor,
        AssignedTechnician,
        Technician
    }

    /// <summary>
    /// What a message refers to.
    /// </summary>
    public enum NotificationReferenceType
    {
        WorkOrder
    }

    /// <summary>
    /// A mail message: sender, recipients, subject, body, attachment paths and references.
    /// </summary>
    public class Message
    {
        private readonly ToAddressCollection _toAddresses = new ToAddressCollection();
        private readonly List<string> _attachments = new List<string>();
        private readonly List<KeyValuePair<NotificationReferenceType, int>> _references = new List<KeyValuePair<NotificationReferenceType, int>>();

        /// <summary>
        /// The sender, or null when the mail client is to supply it.
        /// </summary>
        public FromAddress FromAddress { get; set; }

        public ToAddressCollection ToAddresses
        {
            get { return _toAddresses; }
        }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// When the message was written to or read from a mail folder.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// The attachments, each as its repository and name: "repository/name".
        /// </summary>
        public List<string> Attachments
        {
            get { return _attachments; }
        }

        public List<KeyValuePair<NotificationReferenceType, int>> References
        {
            get { return _references; }
        }

        /// <summary>
        /// Records that the message is about the object of the given type and id.
        /// </summary>
        public void AddReference(NotificationReferenceType referenceType, int id)
        {
            _references.Add(new KeyValuePair<NotificationReferenceType, int>(referenceType, id));
        }
    }

    /// <summary>
    /// A notification template: subject and body text holding tokens written %NAME%, which
    /// BuildSubject and BuildBody fill from a token map. Unknown tokens stay as written.
    /// </summary>
    public class Template : BusinessObject
    {
        private static readonly Regex TokenPattern = new Regex("%([A-Za-z0-9_]+)%");

        public string Name { get; set; }

        public RecipientType RecipientType { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// Whether a text message is also sent to technicians for this template.
        /// </summary>
        public bool EnableTextMessage { get; set; }

        /// <summary>
        /// The name shown to users; templates are not translated, so it is the name.
        /// </summary>
        public string LocalizedName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// The subject with its tokens filled from the map.
        /// </summary>
        public string BuildSubject(NotificationTemplateTokenMap tokenMap)
        {
            return FillTokens(this.Subject, tokenMap);
        }

        /// <summary>
        /// The body with its tokens filled from the map.
        /// </summary>
        public string BuildBody(NotificationTemplateTokenMap tokenMap)
        {
            return FillTokens(this.Body, tokenMap);
        }

        private static string FillTokens(string text, NotificationTemplateTokenMap tokenMap)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return TokenPattern.Replace(text, match =>
            {
                string value;
                return tokenMap.TryGetFormattedValue(match.Groups[1].Value, out value) ? value ?? string.Empty : match.Value;
            });
        }
    }
}
