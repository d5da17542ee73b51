// Stand-in for the product's notification and mail service (BrariVan.Core.SystemNotification).
// The mail server is not rebuilt: sending writes each message as a text file into an outbox
// folder, scheduling writes it into a queue folder, and the mailbox read for e-mail requests is
// an inbox folder of the same form. A message file is header lines ("Name: value"), an empty
// line, then the body.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Text;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Notification;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.SystemNotification
{
    /// <summary>
    /// A mail address with an optional display name.
    /// </summary>
    public abstract class InternetAddress
    {
        protected InternetAddress(string address, string displayName)
        {
            this.Address = address;
            this.DisplayName = displayName;
        }

        public string Address { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// True when Address is one plain internet mail address (no display name in it).
        /// </summary>
        public bool IsValidInternetAddress()
        {
            MailAddress mailAddress;
            return !string.IsNullOrEmpty(this.Address)
                && MailAddress.TryCreate(this.Address, out mailAddress)
                && mailAddress.Address == this.Address;
        }

        /// <summary>
        /// "Display Name &lt;address&gt;", or the address alone when there is no display name.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(this.DisplayName) ? this.Address : this.DisplayName + " <" + this.Address + ">";
        }

        /// <summary>
        /// Splits text of the ToString form into its address and display name.
        /// </summary>
        internal static void Parse(string text, out string address, out string displayName)
        {
            int start = text.LastIndexOf('<');
            if (start >= 0 && text.EndsWith(">"))
            {
                address = text.Substring(start + 1, text.Length - start - 2).Trim();
                displayName = text.Substring(0, start).Trim().Trim('"');
            }
            else
            {
                address = text.Trim();
                displayName = null;
            }
        }
    }

    /// <summary>
    /// The sender of a message.
    /// </summary>
    public class FromAddress : InternetAddress
    {
        public FromAddress(string address, string displayName) : base(address, displayName)
        {
        }
    }

    /// <summary>
    /// A recipient of a message.
    /// </summary>
    public class ToAddress : InternetAddress
    {
        public ToAddress(string address, string displayName) : base(address, displayName)
        {
        }
    }

    public class ToAddressCollection : List<ToAddress>
    {
        /// <summary>
        /// A collection holding the address, or an empty one when the address is null.
        /// </summary>
        public static ToAddressCollection ConvertToCollection(ToAddress toAddress)
        {
            ToAddressCollection collection = new ToAddressCollection();
            if (toAddress != null)
            {
                collection.Add(toAddress);
            }
            return collection;
        }
    }

    /// <summary>
    /// Maps template token names (case-insensitive) to delegates giving their text. Subclasses
    /// fill the map in InitializeFormattedValueDelegateMap, which runs on first use.
    /// </summary>
    public abstract class NotificationTemplateTokenMap
    {
        protected delegate string GetFormattedValueDelegate();

        protected readonly Dictionary<string, GetFormattedValueDelegate> _formattedValueDelegateMap = new Dictionary<string, GetFormattedValueDelegate>(StringComparer.OrdinalIgnoreCase);

        private bool _isInitialized;

        protected abstract void InitializeFormattedValueDelegateMap();

        /// <summary>
        /// Gives the token's text (which may be null); false when the map has no such token.
        /// </summary>
        public bool TryGetFormattedValue(string token, out string value)
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                this.InitializeFormattedValueDelegateMap();
            }
            GetFormattedValueDelegate getFormattedValue;
            if (_formattedValueDelegateMap.TryGetValue(token, out getFormattedValue))
            {
                value = getFormattedValue();
                return true;
            }
            value = null;
            return false;
        }
    }

    /// <summary>
    /// Builds a message.
    /// </summary>
    public abstract class MessageBuilder
    {
        public abstract Message BuildMessage();
    }

    /// <summary>
    /// Builds a message from a template whose tokens are filled from a token map. An e-mail
    /// carries the attachments (as "repository/name"); a text message carries none.
    /// </summary>
    public class TemplateMessageBuilder : MessageBuilder
    {
        private readonly FromAddress _fromAddress;
        private readonly ToAddressCollection _toAddresses;
        private readonly Template _template;
        private readonly NotificationTemplateTokenMap _tokenMap;
        private readonly IEnumerable<string> _attachmentNames;
        private readonly string _repositoryName;
        private readonly bool _isTextMessage;

        public TemplateMessageBuilder(DBSession dbSession, FromAddress fromAddress, ToAddressCollection toAddresses, Template template,
            NotificationTemplateTokenMap tokenMap, IEnumerable<string> attachmentNames, string repositoryName, bool isTextMessage)
        {
            _fromAddress = fromAddress;
            _toAddresses = toAddresses;
            _template = template;
            _tokenMap = tokenMap;
            _attachmentNames = attachmentNames;
            _repositoryName = repositoryName;
            _isTextMessage = isTextMessage;
        }

        /// <summary>
        /// The message; with no sender given, its From is the mail service's default sender.
        /// </summary>
        public override Message BuildMessage()
        {
            Message message = new Message();
            message.FromAddress = _fromAddress ?? Email.DefaultFromAddress;
            if (_toAddresses != null)
            {
                message.ToAddresses.AddRange(_toAddresses);
            }
            message.Subject = _template.BuildSubject(_tokenMap);
            message.Body = _template.BuildBody(_tokenMap);
            if (!_isTextMessage && _attachmentNames != null)
            {
                foreach (string name in _attachmentNames)
                {
                    message.Attachments.Add(_repositoryName + "/" + name);
                }
            }
            return message;
        }
    }

    /// <summary>
    /// Wraps a builder so the built message's body is cut to a maximum length.
    /// </summary>
    public class TruncationDecorator : MessageBuilder
    {
        private readonly MessageBuilder _messageBuilder;
        private readonly int _maximumLength;

        public TruncationDecorator(MessageBuilder messageBuilder, int maximumLength)
        {
            _messageBuilder = messageBuilder;
            _maximumLength = maximumLength;
        }

        public override Message BuildMessage()
        {
            Message message = _messageBuilder.BuildMessage();
            if (message.Body != null && message.Body.Length > _maximumLength)
            {
                message.Body = message.Body.Substring(0, _maximumLength);
            }
            return message;
        }
    }

    /// <summary>
    /// Mail delivery through folders: Send and SendClientSideMapiMailMessage write into
    /// OutboxFolder, Schedule into QueueFolder, ReceiveMessages reads InboxFolder.
    /// </summary>
    public static class Email
    {
        private static readonly string MailRoot = Path.Combine(Path.GetTempPath(), "BrariVan.HelpDesk.Mail");

        /// <summary>
        /// Where sent messages are written; set it from the settings at start.
        /// </summary>
        public static string OutboxFolder { get; set; } = Path.Combine(MailRoot, "Outbox");

        /// <summary>
        /// Where scheduled messages are written; set it from the settings at start.
        /// </summary>
        public static string QueueFolder { get; set; } = Path.Combine(MailRoot, "Queue");

        /// <summary>
        /// The mailbox read by ReceiveMessages; set it from the settings at start.
        /// </summary>
        public static string InboxFolder { get; set; } = Path.Combine(MailRoot, "Inbox");

        /// <summary>
        /// The sender of a message built with none given; set it from the settings at start.
        /// </summary>
        public static FromAddress DefaultFromAddress { get; set; }

        /// <summary>
        /// Sends the message: writes it into the outbox folder and returns the file's path.
        /// </summary>
        public static string Send(Message message)
        {
            return Write(message, OutboxFolder, null);
        }

        /// <summary>
        /// Hands the message to the user's mail client, which is the outbox folder here.
        /// </summary>
        public static string SendClientSideMapiMailMessage(Message message)
        {
            return Send(message);
        }

        /// <summary>
        /// Queues the message for delivery at the given time: writes it into the queue folder.
        /// </summary>
        public static string Schedule(Message message, DateTime deliveryTime)
        {
            return Write(message, QueueFolder, deliveryTime);
        }

        /// <summary>
        /// Takes the inbox's messages, oldest file first, and removes their files from it.
        /// </summary>
        public static List<Message> ReceiveMessages()
        {
            List<Message> messages = new List<Message>();
            if (!Directory.Exists(InboxFolder))
            {
                return messages;
            }
            string[] paths = Directory.GetFiles(InboxFolder, "*.txt");
            Array.Sort(paths, StringComparer.Ordinal);
            foreach (string path in paths)
            {
                messages.Add(ReadMessageFile(path));
                File.Delete(path);
            }
            return messages;
        }

        /// <summary>
        /// Reads a message file of any of the mail folders.
        /// </summary>
        public static Message ReadMessageFile(string path)
        {
            Message message = new Message();
            message.Date = File.GetLastWriteTime(path);
            using (StringReader reader = new StringReader(File.ReadAllText(path, Encoding.UTF8)))
            {
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                {
                    int colon = line.IndexOf(':');
                    if (colon < 0)
                    {
                        continue;
                    }
                    string value = line.Substring(colon + 1).Trim();
                    string address;
                    string displayName;
                    switch (line.Substring(0, colon).Trim().ToLowerInvariant())
                    {
                        case "from":
                            InternetAddress.Parse(value, out address, out displayName);
                            message.FromAddress = value.Length == 0 ? null : new FromAddress(address, displayName);
                            break;
                        case "to":
                            InternetAddress.Parse(value, out address, out displayName);
                            message.ToAddresses.Add(new ToAddress(address, displayName));
                            break;
                        case "subject":
                            message.Subject = value;
                            break;
                        case "date":
                            message.Date = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                            break;
                        case "reference":
                            string[] parts = value.Split(' ');
                            message.AddReference((NotificationReferenceType)Enum.Parse(typeof(NotificationReferenceType), parts[0]), int.Parse(parts[1], CultureInfo.InvariantCulture));
                            break;
                        case "attachment":
                            message.Attachments.Add(value);
                            break;
                    }
                }
                message.Body = reader.ReadToEnd();
            }
            return message;
        }

        private static string Write(Message message, string folder, DateTime? deliveryTime)
        {
            message.Date = DateTime.Now;
            StringBuilder text = new StringBuilder();
            AppendHeader(text, "From", message.FromAddress);
            foreach (ToAddress toAddress in message.ToAddresses)
            {
                AppendHeader(text, "To", toAddress);
            }
            AppendHeader(text, "Subject", message.Subject);
            AppendHeader(text, "Date", message.Date.ToString("o", CultureInfo.InvariantCulture));
            if (deliveryTime.HasValue)
            {
                AppendHeader(text, "Deliver-At", deliveryTime.Value.ToString("o", CultureInfo.InvariantCulture));
            }
            foreach (KeyValuePair<NotificationReferenceType, int> reference in message.References)
            {
                AppendHeader(text, "Reference", reference.Key + " " + reference.Value.ToString(CultureInfo.InvariantCulture));
            }
            foreach (string attachment in message.Attachments)
            {
                AppendHeader(text, "Attachment", attachment);
            }
            text.AppendLine();
            text.Append(message.Body);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, message.Date.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
            return path;
        }

        private static void AppendHeader(StringBuilder text, string name, object value)
        {
            string line = value == null ? string.Empty : value.ToString().Replace("\r", " ").Replace("\n", " ");
            text.Append(name).Append(": ").AppendLine(line);
        }
    }

    /// <summary>
    /// The notification service of one caller.
    /// </summary>
    public class SystemNotification : IDisposable
    {
        private bool _isDisposed;

        /// <summary>
        /// The template stored under the name for the recipient type (an int of RecipientType).
        /// </summary>
        public Template GetTemplate(DBSession dbSession, string templateName, int recipientType)
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException("SystemNotification");
            }
            Template template = TemplateDAO.Instance().FindByName(dbSession, templateName, (RecipientType)recipientType);
            if (template == null)
            {
                throw new ObjectNotFoundException("No notification template " + templateName + " for " + (RecipientType)recipientType + ".");
            }
            return template;
        }

        public void Dispose()
        {
            _isDisposed = true;
        }
    }

    public static class SystemNotificationFactory
    {
        /// <summary>
        /// A new notification service for the caller; dispose it after use.
        /// </summary>
        public static SystemNotification GetInstance(SecurityCredentials credentials)
        {
            return new SystemNotification();
        }
    }
}
