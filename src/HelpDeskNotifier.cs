/*
 * Builds and delivers help-desk notifications about a work order, either as plain-text email or as
 * length-limited text messages, from templates filled by a token map over the work order and an
 * optional change request. Static members handle manual sends: they look up the recipient's
 * address, fetch the "ManualNotification" template for the recipient type, build the message and
 * hand it to a client-side mail call. Instances handle automatic sends. A subclass supplies the
 * work order, the email message and the suppression rule. NotifyViaEmail and NotifyViaTextMessage
 * then validate the addresses, tag the message with the work order id, and either schedule it for
 * now or send it at once, writing a system-log entry. The work order is loaded lazily and reused
 * by every later step of an instance.
 */
using System;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemLog;
using BrariVan.Core.SystemNotification;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.HelpDesk
{
  /// <summary>
  /// Subclasses must implement Notify, GetWorkOrder, GetEmailMessage and
  /// ShouldSuppressTechnicianNotification. The shared state below is set by the constructor, or by
  /// the protected setters, and is read by the send and log helpers.
  /// </summary>
  public abstract class HelpDeskNotifier
  {
    #region Members

    private DBSession _dbSession;
    private FromAddress _fromAddress;
    /// <summary>
    /// Not set by the constructor; the WorkOrder property fills it from GetWorkOrder on first read.
    /// </summary>
    private WorkOrder _workOrder;
    /// <summary>
    /// When true, the instance send paths schedule messages for the current time instead of sending
    /// them at once. The chosen path also decides whether a "sent" or a "queued" system-log entry
    /// is written.
    /// </summary>
    private bool _enableQueuedMessaging;
    private Context _systemLogContext;
    /// <summary>
    /// Policy.Name goes into every sent or queued log entry, so a policy must be present before any
    /// automatic notification is delivered.
    /// </summary>
    private RulesPolicy _policy;

    #endregion Members

    #region Constructors

    public HelpDeskNotifier(DBSession dbSesion,
      FromAddress fromAddress,
      bool enableQueuedMessaging,
      Context systemLogContext,
      RulesPolicy policy)
    {
      _dbSession = dbSesion;
      _fromAddress = fromAddress;
      _enableQueuedMessaging = enableQueuedMessaging;
      _systemLogContext = systemLogContext;
      _policy = policy;
    }

    #endregion Constructors

    #region Properties

    protected DBSession DBSession
    {
      get { return _dbSession; }
      set { _dbSession = value; }
    }

    public FromAddress FromAddress
    {
      // Each read returns a new FromAddress copied from the stored address and display name, so
      // changing the returned object leaves the stored one unchanged.
      get { return new FromAddress(_fromAddress.Address, _fromAddress.DisplayName); }
      set { _fromAddress = value; }
    }

    protected WorkOrder WorkOrder
    {
      get
      {
        // GetWorkOrder runs once per instance. If it returns null, it runs again on the next read.
        if (_workOrder == null)
        {
          _workOrder = this.GetWorkOrder();
        }
        return _workOrder;
      }
    }

    protected bool EnableQueuedMessaging
    {
      get { return _enableQueuedMessaging; }
      set { _enableQueuedMessaging = value; }
    }

    protected Context SystemLogContext
    {
      get { return _systemLogContext; }
      set { _systemLogContext = value; }
    }

    protected RulesPolicy Policy
    {
      get { return _policy; }
      set { _policy = value; }
    }

    #endregion Properties

    #region Methods

    public abstract void Notify();

    protected abstract WorkOrder GetWorkOrder();

    /// <summary>
    /// When the work order has no requestor, or TryGetEmailAddress finds no address, toAddress
    /// stays null and is still passed to the builder. The from address given to the builder is
    /// null.
    /// </summary>
    public static Message BuildRequestorManualEmailMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
    {
      ValueUtility.AssertNotNullObject("dbSession", dbSession);
      ValueUtility.AssertNotNullObject("workOrder", workOrder);

      ToAddress toAddress = null;
      if (workOrder.Requestor != null)
      {
        workOrder.Requestor.TryGetEmailAddress(out toAddress);
      }

      // The template is chosen by its name together with the recipient type, so requestors and
      // technicians can receive different wording for the same manual notification.
      Template template = HelpDeskNotifier.GetTemplate(dbSession, "ManualNotification", RecipientType.Requestor);

      MessageBuilder messageBuilder = HelpDeskNotifier.GetPlainTextEmailMessageBuilder(dbSession, workOrder, requestForChange, null, template, toAddress, RecipientType.Requestor);
      return messageBuilder.BuildMessage();
    }

    public static void SendRequestorManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
    {
      ValueUtility.AssertNotNullObject("dbSession", dbSession);
      ValueUtility.AssertNotNullObject("workOrder", workOrder);

      Message message = HelpDeskNotifier.BuildRequestorManualEmailMessage(dbSession, workOrder, requestForChange);

      // This goes through the client-side mail call, not the schedule or send path used by
      // instances. No address validation, work order reference or system-log entry happens here.
      Email.SendClientSideMapiMailMessage(message);
    }

    public static Message BuildAssignedTechnicianManualEmailMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
    {
      ValueUtility.AssertNotNullObject("dbSession", dbSession);
      ValueUtility.AssertNotNullObject("workOrder", workOrder);

      ToAddress toAddress = null;
      Technician technician;
      // If the technician lookup fails, toAddress stays null and the message is still built.
      if (HelpDeskNotifier.TryGetTechnician(dbSession, workOrder, out technician))
      {
        technician.TryGetEmailAddress(out toAddress);
      }

      Template template = HelpDeskNotifier.GetTemplate(dbSession, "ManualNotification", RecipientType.AssignedTechnician);

      MessageBuilder messageBuilder = HelpDeskNotifier.GetPlainTextEmailMessageBuilder(dbSession, workOrder, requestForChange, null, template, toAddress, RecipientType.AssignedTechnician);
      return messageBuilder.BuildMessage();
    }

    public static void SendAssignedTechnicianManualEmail(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
    {
      ValueUtility.AssertNotNullObject("dbSession", dbSession);
      ValueUtility.AssertNotNullObject("workOrder", workOrder);

      Message message = HelpDeskNotifier.BuildAssignedTechnicianManualEmailMessage(dbSession, workOrder, requestForChange);

      Email.SendClientSideMapiMailMessage(message);
    }

    public static Message BuildAssignedTechnicianManualTextMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
    {
      ValueUtility.AssertNotNullObject("dbSession", dbSession);
      ValueUtility.AssertNotNullObject("workOrder", workOrder);

      ToAddress toAddress = null;
      // The value 160 survives only when no technician is found. Once TryGetTextMessageAddress
      // runs, its out argument replaces the value whether or not an address is found.
      int maximumMessageLength = 160;
      Technician technician;
      if (HelpDeskNotifier.TryGetTechnician(dbSession, workOrder, out technician))
      {
        technician.TryGetTextMessageAddress(out toAddress, out maximumMessageLength);
      }

      Template template = HelpDeskNotifier.GetTemplate(dbSession, "ManualNotification", RecipientType.AssignedTechnician);

      MessageBuilder messageBuilder = HelpDeskNotifier.GetTextMessageBuilder(dbSession, workOrder, requestForChange, null, template, toAddress, RecipientType.AssignedTechnician, maximumMessageLength);
      return messageBuilder.BuildMessage();
    }

    public static void SendAssignedTechnicianManualTextMessage(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange)
    {
      ValueUtility.AssertNotNullObject("dbSession", dbSession);
      ValueUtility.AssertNotNullObject("workOrder", workOrder);

      Message message = HelpDeskNotifier.BuildAssignedTechnicianManualTextMessage(dbSession, workOrder, requestForChange);

      // Manual text messages use the same client-side mail call as the manual emails.
      Email.SendClientSideMapiMailMessage(message);
    }

    /// <summary>
    /// Returns false if the work order has no assigned technician name, if the lookup finds none,
    /// or if loading it throws DataAccessException; that error is logged, not rethrown. Other
    /// exception types propagate.
    /// Throws if workOrder is null.
    /// </summary>
    public static bool TryGetTechnician(DBSession dbSession, WorkOrder workOrder, out Technician technician)
    {
      bool found = false;
      technician = null;

      // A lookup needs both a non-null AssignedTechnician and a non-empty name, because the name
      // is the only lookup key.
      bool hasAssignedTechnician = workOrder.AssignedTechnician != null && ValueUtility.IsNotEmptyOrNullString(workOrder.AssignedTechnician.Name);

      if (hasAssignedTechnician)
      {
        // The using block disposes the administration object even when the lookup throws.
        using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(dbSession.Credentials))
        {
          try
          {
            technician = administration.GetTechnicianByName(dbSession, workOrder.AssignedTechnician.Name);
            // A null result from GetTechnicianByName counts as not found.
            found = technician != null;
          }
          catch (DataAccessException ex)
          {
            Log.Error(ex, "A problem occured while loading the assigned technician");
            Log.Error("Work Order ID: {0}  Assigned Technician {1}", workOrder.Id, workOrder.AssignedTechnician.Name);
          }
        }
      }

      return found;
    }

    public static MessageBuilder GetPlainTextEmailMessageBuilder(DBSession dbSession,
      WorkOrder workOrder,
      RequestForChange requestForChange,
      FromAddress fromAddress,
      Template template,
      ToAddress toAddress,
      RecipientType recipientType)
    {
      // Wraps the single address in a collection and defers to the collection overload, so both
      // overloads build identical messages.
      ToAddressCollection toAddressCollection = ToAddressCollection.ConvertToCollection(toAddress);
      return HelpDeskNotifier.GetPlainTextEmailMessageBuilder(dbSession, workOrder, requestForChange, fromAddress, template, toAddressCollection, recipientType);
    }

    public static MessageBuilder GetPlainTextEmailMessageBuilder(DBSession dbSession,
      WorkOrder workOrder,
      RequestForChange requestForChange,
      FromAddress fromAddress,
      Template template,
      ToAddressCollection toAddressCollection,
      RecipientType recipientType)
    {
      HelpDeskNotificationTemplateTokenMap notificationMap = new HelpDeskNotificationTemplateTokenMap(dbSession, workOrder, requestForChange, recipientType);
      // Differs from GetTextMessageBuilder in two ways: the final flag is false here and true
      // there, and there is no truncation wrapper. The work order's attachments are passed to the
      // builder in both.
      return new TemplateMessageBuilder(dbSession, fromAddress, toAddressCollection, template, notificationMap, workOrder.Attachments, "IncidentRepository", false);
    }

    public static MessageBuilder GetTextMessageBuilder(DBSession dbSession,
      WorkOrder workOrder,
      RequestForChange requestForChange,
      FromAddress fromAddress,
      Template template,
      ToAddress toAddress,
      RecipientType recipientType,
      int maxMessageLength)
    {
      ToAddressCollection toAddressCollection = ToAddressCollection.ConvertToCollection(toAddress);
      HelpDeskNotificationTemplateTokenMap notificationMap = new HelpDeskNotificationTemplateTokenMap(dbSession, workOrder, requestForChange, recipientType);
      MessageBuilder messageBuilder = new TemplateMessageBuilder(dbSession, fromAddress, toAddressCollection, template, notificationMap, workOrder.Attachments, "IncidentRepository", true);
      // The template builder is wrapped, so BuildMessage runs through TruncationDecorator with
      // maxMessageLength. The callers in this class use 160 unless the technician supplies a
      // limit.
      messageBuilder = new TruncationDecorator(messageBuilder, maxMessageLength);

      return messageBuilder;
    }

    public static Template GetTemplate(DBSession dbSession, string templateName, RecipientType recipientType)
    {
      Template template;
      // Each call creates a SystemNotification instance from the session credentials and disposes
      // it after the single lookup. The recipient type is passed as its integer value.
      using (BrariVan.Core.SystemNotification.SystemNotification systemNotification = BrariVan.Core.SystemNotification.SystemNotificationFactory.GetInstance(dbSession.Credentials))
      {
        template = systemNotification.GetTemplate(dbSession, templateName, (int)recipientType);
      }

      return template;
    }

    /// <summary>
    /// Subclasses may override this. The base version builds the message from instance state, with
    /// no change request and with the stored from address.
    /// </summary>
    protected virtual Message GetTextMessage(Template template, ToAddress toAddress, RecipientType recipientType, int maxMessageLength)
    {
      MessageBuilder messageBuilder = HelpDeskNotifier.GetTextMessageBuilder(
        this.DBSession,
        this.WorkOrder,
        null,
        this.FromAddress,
        template,
        toAddress,
        recipientType,
        maxMessageLength);

      return messageBuilder.BuildMessage();
    }

    protected void NotifyViaEmail(Template template, ToAddress toAddress, RecipientType recipientType)
    {
      Message message = this.GetEmailMessage(template, toAddress, recipientType);

      // Both checks log their own failures. The && skips the from-address check once a recipient
      // is invalid. On either failure nothing is sent or queued, and the caller gets no exception.
      if (AreReceipientsValid(message.ToAddresses, recipientType) && IsValidFromAddress(message.FromAddress))
      {
        // The reference links the queued or sent message to the work order id.
        message.AddReference(NotificationReferenceType.WorkOrder, this.WorkOrder.Id);
        if (this._enableQueuedMessaging)
        {
          // Queued with the current local time as its send time. The log entry records it as
          // queued, not sent.
          Email.Schedule(message, DateTime.Now);
          LogNotificationQueued(template, toAddress);
        }
        else
        {
          Email.Send(message);
          LogNotificationSent(template, toAddress);
        }
      }
    }

    protected void NotifyViaTextMessage(Template template, ToAddress toAddress, RecipientType recipientType, int maxMessageLength)
    {
      Message message = this.GetTextMessage(template, toAddress, recipientType, maxMessageLength);

      // Follows the same steps as NotifyViaEmail: validate, add the work order reference, then
      // schedule or send, with the text message in place of the email.
      if (AreReceipientsValid(message.ToAddresses, recipientType) && IsValidFromAddress(message.FromAddress))
      {
        message.AddReference(NotificationReferenceType.WorkOrder, this.WorkOrder.Id);
        if (this._enableQueuedMessaging)
        {
          Email.Schedule(message, DateTime.Now);
          LogNotificationQueued(template, toAddress);
        }
        else
        {
          Email.Send(message);
          LogNotificationSent(template, toAddress);
        }
      }
    }

    protected bool TryNotifyTechnician(Technician technician, Template template)
    {
      bool technicianNotified = false;
      if (technician != null)
      {
        string technicianName = string.Empty;
        if (technician.Name != null)
        {
          technicianName = technician.Name;
        }
        // An unnamed technician is passed as an empty string, so overrides never receive null.
        // When suppression applies, the logged warning states that the technician last modified
        // the work order.
        bool suppressNotification = ShouldSuppressTechnicianNotification(technicianName);
        if (!suppressNotification)
        {
          bool emailSent = false;
          ToAddress emailAddress = null;
          bool foundTechnicianEmailAddress = technician.TryGetEmailAddress(out emailAddress);
          if (foundTechnicianEmailAddress)
          {
            this.NotifyViaEmail(template, emailAddress, RecipientType.AssignedTechnician);
            // This flag records that an address was found and NotifyViaEmail was called. That
            // method can still send nothing if address validation fails.
            emailSent = true;
          }
          else
          {
            Log.Warn("Email not sent to technician.  Reason: An email address could not be determined for the technician: {0}.", technician.Name);
          }

          bool textMessageSent = false;
          // Text messages are tried only when the template enables them, independently of the
          // email outcome, so a technician with both addresses receives both.
          if (template.EnableTextMessage)
          {
            ToAddress textMessageAddress = null;
            int maxMessageLength = 160;

            bool foundTechnicianTextMessageAddress = technician.TryGetTextMessageAddress(out textMessageAddress, out maxMessageLength);
            if (foundTechnicianTextMessageAddress)
            {
              this.NotifyViaTextMessage(template, textMessageAddress, RecipientType.AssignedTechnician, maxMessageLength);
              textMessageSent = true;
            }
            else
            {
              Log.Warn("Text message not sent to technician.  Reason: A text message address could not be determined for the technician: {0}.", technician.Name);
            }
          }
          // For example, a technician with no email address but a valid text address gives true,
          // through the text message alone.
          technicianNotified = emailSent || textMessageSent;
        }
        else
        {
          Log.Warn("Suppressing assigned technician notification for work order {0}. Reason: The assigned technician was the last to modify the work order.", this.WorkOrder.Id);
        }
      }

      return technicianNotified;
    }

    private bool IsValidFromAddress(FromAddress fromAddress)
    {
      bool isValid = false;
      if (fromAddress.IsValidInternetAddress())
      {
        isValid = true;
      }
      else
      {
        Log.Error("Notification not sent because the From Address address was not valid.  Address: {0} Name: {1}", fromAddress.Address, fromAddress.DisplayName);
      }
      return isValid;
    }

    private bool AreReceipientsValid(ToAddressCollection toAddresses, RecipientType recipientType)
    {
      // Starts true, so an empty collection counts as valid. The loop does not stop early, so
      // every invalid address is logged and written to the system log, not just the first.
      bool isValid = true;
      foreach (ToAddress toAddress in toAddresses)
      {
        if (!toAddress.IsValidInternetAddress())
        {
          isValid = false;
          switch (recipientType)
          {
            case RecipientType.AssignedTechnician:
              Log.Error("Notification not sent to technician because address was not valid.  Address: {0} Name: {1}", toAddress.Address, toAddress.DisplayName);
              SystemLogHelper.Create(this.SystemLogContext, EventType.Error, HelpDeskConstants.InvalidTechnicianEmailMetadataId, toAddress.Address, toAddress.DisplayName);
              break;

            case RecipientType.Requestor:
              Log.Error("Notification not sent to user because address was not valid.  Address: {0} Name: {1}", toAddress.Address, toAddress.DisplayName);
              SystemLogHelper.Create(this.SystemLogContext, EventType.Error, HelpDeskConstants.InvalidUserEmailMetadataId, toAddress.Address, toAddress.DisplayName);
              break;

            default:
              // A recipient type other than technician or requestor throws only when one of its
              // addresses is invalid; valid addresses pass for any type.
              throw new NotSupportedException("Unknown RecipientType.");
          }
        }
      }
      return isValid;
    }

    private void LogNotificationSent(Template template, ToAddress toAddress)
    {
      // Reads WorkOrder and Policy. The work order id is logged as text along with the template's
      // localized name and the recipient's name and address.
      Log.Debug("Notification sent. Work Order ID: {0} Policy Name: {1} Event: {2} Recipient: {3} Address: {4}", this.WorkOrder.Id.ToString(), this.Policy.Name, template.LocalizedName, toAddress.DisplayName, toAddress.Address);
      SystemLogHelper.Create(this.SystemLogContext, EventType.Information, HelpDeskConstants.NotificationSentMetadataId, this.WorkOrder.Id.ToString(), this.Policy.Name, template.LocalizedName, toAddress.DisplayName, toAddress.Address);
    }

    private void LogNotificationQueued(Template template, ToAddress toAddress)
    {
      Log.Debug("Notification queued. Work Order ID: {0} Policy Name: {1} Event: {2} Recipient: {3} Address: {4}", this.WorkOrder.Id.ToString(), this.Policy.Name, template.LocalizedName, toAddress.DisplayName, toAddress.Address);
      SystemLogHelper.Create(this.SystemLogContext, EventType.Information, HelpDeskConstants.NotificationQueuedMetadataId, this.WorkOrder.Id.ToString(), this.Policy.Name, template.LocalizedName, toAddress.DisplayName, toAddress.Address);
    }

    protected abstract Message GetEmailMessage(Template template, ToAddress toAddress, RecipientType recipientType);
    /// <summary>
    /// Receives the technician's name, or an empty string, from TryNotifyTechnician. Returning true
    /// stops both the email and the text message.
    /// </summary>
    protected abstract bool ShouldSuppressTechnicianNotification(string displayName);

    #endregion Methods
  }
}
