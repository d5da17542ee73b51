using System;
using System.Text;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM;
using BrariVan.Core.DAO.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemNotification;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Common;
using BrariVan.Utility.CodeGeneration;
using System.Linq;
using BrariVan.Business.Inventory;
using BrariVan.Business.Administration;
using BrariVan.Core.Localization;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.SessionManagement;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Maps help desk template tokens to delegates that produce their text for one work order or
    /// assignment. It also covers an optional request for change and a recipient type that decides
    /// note privacy.
    /// </summary>
    internal class HelpDeskNotificationTemplateTokenMap : NotificationTemplateTokenMap
    {
        /// <summary>
        /// Localizer keys for the words placed around notes and for the work order type label.
        /// </summary>
        private const int PrivateMetadataId = 5042;
        private const int PublicMetadataId = 5043;
        private const int EditedMetadataId = 5044;
        private const int ByMetadataId = 5045;
        internal const int WorkOrderMetadataId = 5040;
        internal const int AssignmentMetadataId = 5041;
        
        protected DBSession _dbSession;
        protected WorkOrder _workOrder;
        protected RecipientType _recipientType;
        private BrariVan.Core.BOM.Inventory.Asset _asset;
        private BrariVan.Core.BOM.Administration.Technician _technician;
        private RequestForChange _requestForChange;
        protected System.Globalization.CultureInfo _cultureInfo;
        private ILocalizer _localizer;

        /// <summary>
        /// Gets the asset (if any) associated to the work order.
        /// </summary>
        private BrariVan.Core.BOM.Inventory.Asset Asset
        {
            // Lazy load: the asset is fetched on the first token that needs it. A null result is
            // not cached, so each later access repeats the lookup when the work order has no
            // asset.
            get
            {
                if (_asset == null)
                {
                    _asset = GetAsset();
                }

                return _asset;
            }
        }

        /// <summary>
        /// Gets the technician (if any) associated to the work order.
        /// </summary>
        private BrariVan.Core.BOM.Administration.Technician Technician
        {
            // Lazy load: as with Asset, a null result is not cached and the lookup repeats on each
            // access.
            get
            {
                if (_technician == null)
                {
                    _technician = GetTechnician();
                }

                return _technician;
            }
        }

        /// <summary>
        /// Initializes a new instance of the HelpDeskNotificationTemplateTokenMap class
        /// </summary>
        /// <param name="workOrder">Work order on which this token map is based upon</param>
        /// <param name="recipientType">Indicates the type of recipient that will be notified</param>
        public HelpDeskNotificationTemplateTokenMap(DBSession dbSession, WorkOrder workOrder, RequestForChange requestForChange, RecipientType recipientType)
        {
            _workOrder = workOrder;
            _recipientType = recipientType;
            _dbSession = dbSession;
            _requestForChange = requestForChange;
            // Only the default localizer is used for the words inside notes and for the type
            // label.
            _localizer = Localization.GetDefaultLocalizer();
        }

        /// <summary>
        /// Builds a map associating the tokens with their corresponding actions to retrieve the
        /// formatted value of the token.
        /// </summary>
        protected override void InitializeFormattedValueDelegateMap()
        {
            _formattedValueDelegateMap.Add("ID", new GetFormattedValueDelegate(GetId));
            _formattedValueDelegateMap.Add("SUMMARY", new GetFormattedValueDelegate(GetSummary));
            _formattedValueDelegateMap.Add("REQUESTOR", new GetFormattedValueDelegate(GetRequestor));
            _formattedValueDelegateMap.Add("CALLBACKNUMBER", new GetFormattedValueDelegate(GetCallBackNumber));
            _formattedValueDelegateMap.Add("LOCATION", new GetFormattedValueDelegate(GetLocation));
            _formattedValueDelegateMap.Add("DEPARTMENT", new GetFormattedValueDelegate(GetDepartment));
            _formattedValueDelegateMap.Add("DEPARTMENTNUMBER", new GetFormattedValueDelegate(GetDepartmentNumber));
            _formattedValueDelegateMap.Add("ASSETID", new GetFormattedValueDelegate(GetAssetId));
            _formattedValueDelegateMap.Add("ASSETTYPE", new GetFormattedValueDelegate(GetAssetType));
            _formattedValueDelegateMap.Add("TYPE", new GetFormattedValueDelegate(GetWorkOrderClassificationType));
            _formattedValueDelegateMap.Add("SUBTYPE", new GetFormattedValueDelegate(GetSubType));
            _formattedValueDelegateMap.Add("CATEGORY", new GetFormattedValueDelegate(GetCategory));
            _formattedValueDelegateMap.Add("PRIORITY", new GetFormattedValueDelegate(GetPriority));
            _formattedValueDelegateMap.Add("STATUS", new GetFormattedValueDelegate(GetStatus));
            _formattedValueDelegateMap.Add("TECHNICIANASSIGNED", new GetFormattedValueDelegate(GetTechnicianAssigned));
            _formattedValueDelegateMap.Add("TECHNICIANPHONENUMBER", new GetFormattedValueDelegate(GetTechnicianPhoneNumber));
            _formattedValueDelegateMap.Add("DATEENTERED", new GetFormattedValueDelegate(GetDateEntered));
            _formattedValueDelegateMap.Add("DATEASSIGNED", new GetFormattedValueDelegate(GetDateAssigned));
            _formattedValueDelegateMap.Add("POLICYDUEDATE", new GetFormattedValueDelegate(GetPolicyDueDate));
            _formattedValueDelegateMap.Add("DATECOMPLETED", new GetFormattedValueDelegate(GetDateCompleted));
            _formattedValueDelegateMap.Add("HOURS", new GetFormattedValueDelegate(GetHours));
            _formattedValueDelegateMap.Add("CHARGE", new GetFormattedValueDelegate(GetCharge));
            _formattedValueDelegateMap.Add("DESCRIPTION", new GetFormattedValueDelegate(GetDescription));
            _formattedValueDelegateMap.Add("RESOLUTION", new GetFormattedValueDelegate(GetResolution));
            _formattedValueDelegateMap.Add("TECHNICIANNOTES", new GetFormattedValueDelegate(GetTechnicianNotes));
            _formattedValueDelegateMap.Add("NOTIFICATIONMESSAGES", new GetFormattedValueDelegate(GetNotificationMessageNotes));
            _formattedValueDelegateMap.Add("EXPECTEDCOMPLETIONDATE", new GetFormattedValueDelegate(GetExpectedCompletionDate));
            _formattedValueDelegateMap.Add("EVENTPOLICYNAME", new GetFormattedValueDelegate(GetEventPolicyName));
            _formattedValueDelegateMap.Add("ASSETNAME", new GetFormattedValueDelegate(GetAssetName));
            _formattedValueDelegateMap.Add("WORKORDERTYPE", new GetFormattedValueDelegate(GetWorkOrderType));
            _formattedValueDelegateMap.Add("ASSIGNMENTS", new GetFormattedValueDelegate(GetAssignments));
            _formattedValueDelegateMap.Add("LOOKUP1", new GetFormattedValueDelegate(GetLookup1));
            _formattedValueDelegateMap.Add("LOOKUP2", new GetFormattedValueDelegate(GetLookup2));
            _formattedValueDelegateMap.Add("LOOKUP3", new GetFormattedValueDelegate(GetLookup3));
            _formattedValueDelegateMap.Add("LOOKUP4", new GetFormattedValueDelegate(GetLookup4));
            _formattedValueDelegateMap.Add("LOOKUP5", new GetFormattedValueDelegate(GetLookup5));
            _formattedValueDelegateMap.Add("LOOKUP6", new GetFormattedValueDelegate(GetLookup6));
            _formattedValueDelegateMap.Add("LOOKUP7", new GetFormattedValueDelegate(GetLookup7));
            _formattedValueDelegateMap.Add("LOOKUP8", new GetFormattedValueDelegate(GetLookup8));
            _formattedValueDelegateMap.Add("TEXT1", new GetFormattedValueDelegate(GetText1));
            _formattedValueDelegateMap.Add("TEXT2", new GetFormattedValueDelegate(GetText2));
            _formattedValueDelegateMap.Add("TEXT3", new GetFormattedValueDelegate(GetText3));
            _formattedValueDelegateMap.Add("TEXT4", new GetFormattedValueDelegate(GetText4));
            _formattedValueDelegateMap.Add("TEXT5", new GetFormattedValueDelegate(GetText5));
            _formattedValueDelegateMap.Add("TEXT6", new GetFormattedValueDelegate(GetText6));
            _formattedValueDelegateMap.Add("DATE1", new GetFormattedValueDelegate(GetDate1));
            _formattedValueDelegateMap.Add("DATE2", new GetFormattedValueDelegate(GetDate2));
            _formattedValueDelegateMap.Add("DATE3", new GetFormattedValueDelegate(GetDate3));
            _formattedValueDelegateMap.Add("DATE4", new GetFormattedValueDelegate(GetDate4));
            _formattedValueDelegateMap.Add("NUMERIC1", new GetFormattedValueDelegate(GetNumeric1));
            _formattedValueDelegateMap.Add("INTEGER", new GetFormattedValueDelegate(GetInteger));
            _formattedValueDelegateMap.Add("SERVICELEVELAGREEMENTNAME", new GetFormattedValueDelegate(GetServiceLevelAgreementName));
            _formattedValueDelegateMap.Add("SYSTEMCLOSEDDATE", new GetFormattedValueDelegate(GetSystemClosedDate));
            _formattedValueDelegateMap.Add("REQUESTOREMAIL", new GetFormattedValueDelegate(GetRequestorEmail));
            _formattedValueDelegateMap.Add("TECHNICIANEMAIL", new GetFormattedValueDelegate(GetTechnicianEmail));
            _formattedValueDelegateMap.Add("CHANGEMANAGEMENTPOLICYNAME", new GetFormattedValueDelegate(GetChangeManagementPolicyName));
            _formattedValueDelegateMap.Add("DECISIONDUEDATE", new GetFormattedValueDelegate(GetDecisionDueDate));
            _formattedValueDelegateMap.Add("REQUESTFORCHANGESTATUS", new GetFormattedValueDelegate(GetRequestForChangeStatus));
            _formattedValueDelegateMap.Add("DECISIONCOMPLETEDDATE", new GetFormattedValueDelegate(GetDecisionCompleted));
            _formattedValueDelegateMap.Add("CHANGEMANAGEMENTPOLICYTYPE", new GetFormattedValueDelegate(GetChangeManagementPolicyType));
            _formattedValueDelegateMap.Add("REQUESTFORCHANGEINSTRUCTIONS", new GetFormattedValueDelegate(GetRequestForChangeInstructions));
            _formattedValueDelegateMap.Add("REQUIREDNUMBEROFAPPROVALS", new GetFormattedValueDelegate(GetRequiredNumberOfApprovals));
        }

        /// <summary>
        /// Gets the id of the work order
        /// </summary>
        /// <returns>id of the work order</returns>
        private String GetId()
        {
            return _workOrder.Id.ToString();
        }

        /// <summary>
        /// Gets the summary of the work order
        /// </summary>
        /// <returns>summary of the work order</returns>
        private String GetSummary()
        {
            return _workOrder.Summary;
        }

        /// <summary>
        /// Gets the requestor of the work order
        /// </summary>
        /// <returns></returns>
        private String GetRequestor()
        {
            return (_workOrder.Requestor != null) ? _workOrder.Requestor.Name : null;
        }

        /// <summary>
        /// Gets the requestor phone number of the work order
        /// </summary>
        /// <returns></returns>
        private String GetCallBackNumber()
        {
            return ((_workOrder.Requestor != null) && (_workOrder.Requestor.Phone != null)) ? _workOrder.Requestor.Phone.Number : null;
        }

        /// <summary>
        /// Gets the requestor location for the first line item
        /// </summary>
        /// <returns></returns>
        private String GetLocation()
        {
            // The first invoice line item alone supplies location, department, department number,
            // hours and charge. The invoice must have at least one line item, or indexing [0]
            // throws.
            return (_workOrder.Invoice.LineItems[0].Location != null) ? _workOrder.Invoice.LineItems[0].Location.Name : null;
        }

        /// <summary>
        /// Gets the requestor department for the first line item
        /// </summary>
        /// <returns></returns>
        private String GetDepartment()
        {
            return (_workOrder.Invoice.LineItems[0].Department != null) ? _workOrder.Invoice.LineItems[0].Department.Name : null;
        }

        /// <summary>
        /// Gets the department number for the first line item
        /// </summary>
        /// <returns></returns>
        private String GetDepartmentNumber()
        {
            return (_workOrder.Invoice.LineItems[0].DepartmentNumber != null) ? _workOrder.Invoice.LineItems[0].DepartmentNumber.Number : null;
        }

        /// <summary>
        /// Gets the id of the Asset associated to this work order
        /// </summary>
        /// <returns>Id of the Asset</returns>
        private String GetAssetId()
        {
            String assetId = null;

            if (Asset != null)
            {
                if (Asset.Identifier != null)
                {
                    assetId = Asset.Identifier;
                }
            }

            return assetId;
        }

        /// <summary>
        /// Returns the Asset name if an Asset is associated to the work order.
        /// </summary>
        /// <returns>The Asset name associated to the work order; if there is no Asset associated to the work order, returns Null.</returns>
        private String GetAssetName()
        {
            String assetName = null;

            if (Asset != null)
            {
                assetName = Asset.Name;
            }

            return assetName;
        }

        /// <summary>
        /// Gets the type of Asset associated to the work order
        /// </summary>
        /// <returns>The type of Asset</returns>
        private String GetAssetType()
        {
            String typeName = null;

            if ((Asset != null) && (Asset.Type != null))
            {
                typeName = Asset.Type.LocalizedName;
            }

            return typeName;
        }

        /// <summary>
        /// Gets the classification type of the work order
        /// </summary>
        /// <returns>Type of the work order</returns>
        private String GetWorkOrderClassificationType()
        {
            return (_workOrder.Type != null) ? _workOrder.Type.Name : null;
        }

        /// <summary>
        /// Gets the sub type of the work order if any associated
        /// </summary>
        /// <returns>work order sub type</returns>
        private String GetSubType()
        {
            return (_workOrder.SubType != null) ? _workOrder.SubType.Name : null;
        }

        /// <summary>
        /// Gets the category of the work order if any associated
        /// </summary>
        /// <returns>work order category</returns>
        private String GetCategory()
        {
            return (_workOrder.Category != null) ? _workOrder.Category.Name : null;
        }

        /// <summary>
        /// Gets the priority of the work order if any associated
        /// </summary>
        /// <returns>work order priority</returns>
        private String GetPriority()
        {
            return (_workOrder.Priority != null) ? _workOrder.Priority.Name : null;
        }

        /// <summary>
        /// Gets the status of the work order if any associated
        /// </summary>
        /// <returns>work order status</returns>
        private String GetStatus()
        {
            return (_workOrder.Status != null) ? _workOrder.Status.Name : null;
        }

        /// <summary>
        /// Gets the technician assigned of the work order
        /// </summary>
        /// <returns>technician assigned</returns>
        private String GetTechnicianAssigned()
        {
            // The name comes from the work order itself, without loading the technician record.
            // TECHNICIANPHONENUMBER and TECHNICIANEMAIL need the loaded record instead.
            return (_workOrder.AssignedTechnician != null) ? _workOrder.AssignedTechnician.Name : null;
        }

        /// <summary>
        /// Gets the technician phone number
        /// </summary>
        /// <returns>the technician phone number</returns>
        private String GetTechnicianPhoneNumber()
        {
            // Unlike most tokens, a missing technician or phone gives an empty string rather than
            // null.
            String technicianPhoneNumber = string.Empty;
            if (Technician != null && Technician.Phone != null)
            {
                technicianPhoneNumber = Technician.Phone.Number;
            }

            return technicianPhoneNumber;
        }

        /// <summary>
        /// Gets the date entered/opened of the work order
        /// </summary>
        /// <returns>date entered/opened of the work order</returns>
        private String GetDateEntered()
        {
            return FormatDateTime(_workOrder.CreatedDate);
        }

        /// <summary>
        /// Gets the date assigned of the work order
        /// </summary>
        /// <returns></returns>
        private String GetDateAssigned()
        {
            return FormatDateTime(_workOrder.AssignedDate);
        }

        /// <summary>
        /// Gets the policy due date of the work order
        /// </summary>
        /// <returns>the policy due date for the activity</returns>
        private String GetPolicyDueDate()
        {
            return FormatDateTime(_workOrder.PolicyDueDate);
        }

        /// <summary>
        /// Gets the date completed of the work order
        /// </summary>
        /// <returns>date completed of the work order</returns>
        private String GetDateCompleted()
        {
            return FormatDateTime(_workOrder.EnteredCompletionDate);
        }

        /// <summary>
        /// Gets the hours for the work order first line item
        /// </summary>
        /// <returns>hours</returns>
        private String GetHours()
        {
            // The hours value is rendered with its own ToString, not with the recipient culture
            // used for dates.
            return FormatObject(_workOrder.Invoice.LineItems[0].Hours);
        }

        /// <summary>
        /// Gets the charge for the work order first line item
        /// </summary>
        /// <returns>charge</returns>
        private string GetCharge()
        {
            return FormatObject(_workOrder.Invoice.LineItems[0].Charge);
        }

        /// <summary>
        /// Gets the description for the work order
        /// </summary>
        /// <returns>the description (Issue Description Notes) for the work order</returns>
        private String GetDescription()
        {
            return GetNotes(_workOrder.IssueDescriptionNotes);
        }

        /// <summary>
        /// Gets the resolution notes for the work order 
        /// </summary>
        /// <returns>the resolution (Resolution Notes) for the work order</returns>
        private String GetResolution()
        {
            return GetNotes(_workOrder.ResolutionNotes);
        }

        /// <summary>
        /// Gets the technician notes for the work order 
        /// </summary>
        /// <returns>the technician notes for the work order</returns>
        private string GetTechnicianNotes()
        {
            return GetNotes(_workOrder.TechnicianNotes);
        }

        /// <summary>
        /// Gets the notification messages for the work order 
        /// </summary>
        /// <returns>the notification messages for the work order</returns>
        private string GetNotificationMessageNotes()
        {
            return GetNotes(_workOrder.EmailMessageNotes);
        }

        /// <summary>
        /// Gets the expected completion date of the work order
        /// </summary>
        /// <returns>the excpected completion date for the work order</returns>
        private String GetExpectedCompletionDate()
        {
            return FormatDateTime(_workOrder.ExpectedCompletionDate);
        }

        /// <summary>
        /// Gets the lifecyle event policy name for the work order
        /// </summary>
        /// <returns>the lifecyle event policy name for the work order</returns>
        private String GetEventPolicyName()
        {
            return _workOrder.WorkOrderLifecyclePolicyName;
        }

        /// <summary>
        /// Gets if the work order is an Work Order or an Assignment
        /// </summary>
        /// <returns>the work order type identifier</returns>
        private String GetWorkOrderType()
        {
            string typeLocalized;

            // Assignment is checked by runtime type. Any other work order subtype, Incident
            // included, is labelled as a work order.
            if (_workOrder is Assignment)
            {
                typeLocalized = _localizer[AssignmentMetadataId];
            }
            else
            {
                typeLocalized = _localizer[WorkOrderMetadataId];
            }

            return typeLocalized;
        }

        /// <summary>
        /// Gets the value for UDF lookup1
        /// </summary>
        /// <returns></returns>
        private string GetLookup1()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 0);
        }

        /// <summary>
        /// Gets the value for UDF lookup2
        /// </summary>
        /// <returns></returns>
        private string GetLookup2()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 1);
        }

        /// <summary>
        /// Gets the value for UDF lookup3
        /// </summary>
        /// <returns></returns>
        private string GetLookup3()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 2);
        }

        /// <summary>
        /// Gets the value for UDF lookup4
        /// </summary>
        /// <returns></returns>
        private string GetLookup4()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 3);
        }

        /// <summary>
        /// Gets the value for UDF lookup5
        /// </summary>
        /// <returns></returns>
        private string GetLookup5()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 4);
        }

        /// <summary>
        /// Gets the value for UDF lookup6
        /// </summary>
        /// <returns></returns>
        private string GetLookup6()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 5);
        }

        /// <summary>
        /// Gets the value for UDF lookup7
        /// </summary>
        /// <returns></returns>
        private string GetLookup7()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 6);
        }

        /// <summary>
        /// Gets the value for UDF lookup8
        /// </summary>
        /// <returns></returns>
        private string GetLookup8()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Lookups, 7);
        }

        /// <summary>
        /// Gets the value for UDF text1
        /// </summary>
        /// <returns></returns>
        private string GetText1()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Text, 0);
        }

        /// <summary>
        /// Gets the value for UDF text2
        /// </summary>
        /// <returns></returns>
        private string GetText2()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Text, 1);
        }

        /// <summary>
        /// Gets the value for UDF text3
        /// </summary>
        /// <returns></returns>
        private string GetText3()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Text, 2);
        }

        /// <summary>
        /// Gets the value for UDF text4
        /// </summary>
        /// <returns></returns>
        private string GetText4()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Text, 3);
        }

        /// <summary>
        /// Gets the value for UDF text5
        /// </summary>
        /// <returns></returns>
        private string GetText5()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Text, 4);
        }

        /// <summary>
        /// Gets the value for UDF text6
        /// </summary>
        /// <returns></returns>
        private string GetText6()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Text, 5);
        }

        /// <summary>
        /// Gets the value for UDF date1
        /// </summary>
        /// <returns></returns>
        private string GetDate1()
        {
            return FormatUserDefinedField(UserDefinedFieldType.DateTime, 0);
        }

        /// <summary>
        /// Gets the value for UDF date2
        /// </summary>
        /// <returns></returns>
        private string GetDate2()
        {
            return FormatUserDefinedField(UserDefinedFieldType.DateTime, 1);
        }

        /// <summary>
        /// Gets the value for UDF date3
        /// </summary>
        /// <returns></returns>
        private string GetDate3()
        {
            return FormatUserDefinedField(UserDefinedFieldType.DateTime, 2);
        }

        /// <summary>
        /// Gets the value for UDF date4
        /// </summary>
        /// <returns></returns>
        private string GetDate4()
        {
            return FormatUserDefinedField(UserDefinedFieldType.DateTime, 3);
        }

        /// <summary>
        /// Gets the value for UDF Number1
        /// </summary>
        /// <returns></returns>
        private string GetNumeric1()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Numeric, 0);
        }

        /// <summary>
        /// Gets the value for UDF Integer1
        /// </summary>
        /// <returns></returns>
        private string GetInteger()
        {
            return FormatUserDefinedField(UserDefinedFieldType.Integer, 0);
        }

        /// <summary>
        /// Gets the service level agreement name
        /// </summary>
        /// <returns>the service level agreement name</returns>
        private string GetServiceLevelAgreementName()
        {
            return _workOrder.SLAName;
        }

        /// <summary>
        /// Gets the system closed date, if the work order is closed or completed
        /// </summary>
        /// <returns>null if the work order is not completed/closed or the system closed date</returns>
        private String GetSystemClosedDate()
        {
            // CompletedStatusDate is null unless the work order has reached a completed or closed
            // status, and null dates format to null.
            return FormatDateTime(_workOrder.CompletedStatusDate);
        }

        /// <summary>
        /// Gets the requestor email address
        /// Validation to Returns string.empty
        /// </summary>
        /// <returns>the requestor email address</returns>
        private String GetRequestorEmail()
        {
            // Starts as empty so that a missing requestor gives an empty string.
            string emailAddress = string.Empty;

            if (_workOrder.Requestor != null)
            {
                // The outcome of TryGetEmailAddress is ignored. Whatever it leaves in the out
                // value is returned.
                _workOrder.Requestor.TryGetEmailAddress(out emailAddress);
            }

            return emailAddress;
        }

        /// <summary>
        /// Gets the assigned technician email address
        /// </summary>
        /// <returns>empty if the work order does not have an assigned technician or the email address if the work order has an assigned technician</returns>
        private String GetTechnicianEmail()
        {
            String emailAddress = string.Empty;

            // An empty or null address is treated the same as a missing technician, and the method
            // returns an empty string.
            bool existsEmailAddress = Technician != null && Technician.Email != null && !ValueUtility.IsEmptyOrNullString(Technician.Email.Address);
            if (existsEmailAddress)
            {
                emailAddress = Technician.Email.Address;
            }

            return emailAddress;
        }

        /// <summary>
        /// Formats UDF values
        /// </summary>
        /// <param name="userDefinedFieldType">the field type</param>
        /// <param name="index">the index for the field</param>
        /// <returns></returns>
        private String FormatUserDefinedField(UserDefinedFieldType userDefinedFieldType, int index)
        {
            // The index is zero based within the field type: LOOKUP1 is index 0 and LOOKUP8 is
            // index 7. The collection for that type must hold that many entries, or indexing
            // throws.
            object fieldValue = _workOrder.UserDefinedFields[userDefinedFieldType][index].Value;
            // A null field value yields null. Any other value uses its own ToString, so DATE1 to
            // DATE4 are not formatted with the recipient culture, unlike the work order dates.
            return (fieldValue != null) ? fieldValue.ToString() : null;
        }

        /// <summary>
        /// Gets the list of child work orders as assignments, used just for incidents assignments
        /// </summary>
        /// <returns></returns>
        public string GetAssignments()
        {
            var assignmentsBuilder = new StringBuilder();

            // Only incidents list child assignments. For any other work order type the token is an
            // empty string.
            if (_workOrder is Incident)
            {
                var workOrderDAO = WorkOrderDAO.Instance();
                // Child work order infos are looked up by the parent id, through the same database
                // session.
                WorkOrderInfoCollection workOrderInfoCollection = workOrderDAO.FindAllInfos(_dbSession, _workOrder.Id);

                if (workOrderInfoCollection != null && workOrderInfoCollection.Count > 0)
                {
                    bool firstItem = true;
                    foreach (WorkOrderInfo workOrderInfo in workOrderInfoCollection)
                    {
                        // Line breaks go between entries only, so the text has no trailing
                        // newline. For example, children 12 and 13 become a tab, "12 - Summary", a
                        // newline, a tab, "13 - Summary".
                        if (firstItem)
                        {
                            firstItem = false;
                        }
                        else
                        {
                            assignmentsBuilder.AppendLine();
                        }

                        // A child without an identifier still gets its summary appended, but
                        // without the leading tab.
                        if (workOrderInfo.Identifier.HasValue)
                        {
                            assignmentsBuilder.Append("\t").Append(workOrderInfo.Identifier);
                        }

                        if (!ValueUtility.IsEmptyOrNullString(workOrderInfo.Summary))
                        {
                            assignmentsBuilder.Append(" - ").Append(workOrderInfo.Summary);
                        }
                    }
                }
            }

            return assignmentsBuilder.ToString();
        }

        /// <summary>
        /// Gets the notes for a work order; depending on the recipient type will have public and private notes.
        /// </summary>
        /// <typeparam name="T">the type of note</typeparam>
        /// <param name="workOrderNotes">the notes to filter and sort</param>
        /// <returns>the notes built</returns>
        private string GetNotes<T>(BindingCollection<T> workOrderNotes) where T : WorkOrderNote
        {
            // The sort direction is read from the help desk notes configuration on every call. It
            // is not captured when the map is built.
            bool sortAscending = (HelpDesk.ConfigurationManager.NotesConfiguration.NotesSort == System.ComponentModel.ListSortDirection.Ascending);
            // Private notes are dropped only when the recipient is the requestor. Every other
            // recipient type gets both private and public notes.
            var notesAsStrings = from note in workOrderNotes 
                                 where !note.IsPrivate || _recipientType != RecipientType.Requestor
                                 orderby (sortAscending) ? note.CreatedDate : DateTime.MinValue,
                                 (sortAscending) ? DateTime.MinValue : note.CreatedDate descending
                                 select BuildNote(note);

            // Notes are separated by a blank line, two NewLines. An empty note collection produces
            // an empty string, not null.
            return string.Join(Environment.NewLine + Environment.NewLine, notesAsStrings.ToArray());
        }

        /// <summary>
        /// Formats the Change Management policy name
        /// </summary>
        /// <returns></returns>
        private string GetChangeManagementPolicyName()
        {
            string policyName = null;
            if (_requestForChange != null)
            {
                policyName = _requestForChange.PolicyName;
            }

            return policyName;
        }

        /// <summary>
        /// Gets the RFC decision due date
        /// </summary>
        /// <returns></returns>
        private string GetDecisionDueDate()
        {
            string dueDate = null;
            if (_requestForChange != null)
            {
                // A request for change with no due date gives null, the same as a missing request
                // for change.
                if (_requestForChange.DueDate.HasValue)
                {
                    dueDate = FormatDateTime(_requestForChange.DueDate);
                }
            }

            return dueDate;
        }

        /// <summary>
        /// Gets the RFC status
        /// </summary>
        /// <returns></returns>
        private string GetRequestForChangeStatus()
        {
            string status = null;
            if (_requestForChange != null)
            {
                status = _requestForChange.LocalizedStatus;
            }

            return status;
        }

        /// <summary>
        /// Gets the RFC decision completed date
        /// </summary>
        /// <returns></returns>
        private string GetDecisionCompleted()
        {
            string finalDecisionDate = null;
            if (_requestForChange != null)
            {
                // The final decision date stays null until a decision is recorded.
                if (_requestForChange.FinalDecisionDate.HasValue)
                {
                    finalDecisionDate = FormatDateTime(_requestForChange.FinalDecisionDate);
                }
            }

            return finalDecisionDate;
        }

        /// <summary>
        /// Gets the policy type (workflow) for the RFC
        /// </summary>
        /// <returns></returns>
        private string GetChangeManagementPolicyType()
        {
            string approvalWorkflow = null;
            if (_requestForChange != null)
            {
                approvalWorkflow = _requestForChange.LocalizedApprovalWorkflow;
            }

            return approvalWorkflow;
        }

        /// <summary>
        /// Gets the instructions for the RFC
        /// </summary>
        /// <returns></returns>
        private string GetRequestForChangeInstructions()
        {
            string instructions = null;
            if (_requestForChange != null)
            {
                instructions = _requestForChange.Instructions;
            }

            return instructions;
        }

        /// <summary>
        /// Gets the required number of approvals for the RFC
        /// </summary>
        /// <returns></returns>
        private string GetRequiredNumberOfApprovals()
        {
            if (_requestForChange == null)
            {
                return null;
            }

            // The count is rendered with the default ToString of its type, not with the recipient
            // culture.
            return _requestForChange.RequiredNumberOfApprovals.ToString();
        }

        /// <summary>
        /// Builds the note as: date created by creator (Private or Public)
        /// and in a separete line the category (if exists) and the text (if exists),
        /// and in a separated line date edited by last modifier (if exists)
        /// e.g. 05/20/2011 1:15 PM by TECH(Private) \n Category description \n Note text \n (edited 05/20/2011 1:16 PM by TEST)
        /// </summary>
        /// <param name="workOrderNote">the work order note to build</param>
        /// <returns>the note built as a string</returns>
        private string BuildNote(WorkOrderNote workOrderNote)
        {
            var builder = new StringBuilder();
            if (workOrderNote != null)
            {
                string createdDate = FormatDateTime(workOrderNote.CreatedDate);
                string byMetadata = _localizer[ByMetadataId];

                // FormatDateTime on a non-nullable date never returns null, so this check always
                // passes.
                if (createdDate != null)
                {
                    builder.Append("\t").Append(createdDate);
                }

                if (!ValueUtility.IsEmptyOrNullString(workOrderNote.CreatedBy))
                {
                    builder.Append(" ").Append(byMetadata).Append(" ").Append(workOrderNote.CreatedBy);
                }

                // Only technician recipients see the private or public marker. Other recipients
                // get just the header line.
                if (_recipientType == RecipientType.Technician)
                {
                    string privacyMetadata = "";
                    if (workOrderNote.IsPrivate)
                    {
                        privacyMetadata = _localizer[PrivateMetadataId];
                    }
                    else
                    {
                        privacyMetadata = _localizer[PublicMetadataId];
                    }
 
                    // AppendLine ends the header on both branches, so the category and the text
                    // always start on a new line.
                    builder.Append(" - ").Append("(").Append(privacyMetadata).AppendLine(")");
                }
                else
                {
                    builder.AppendLine();
                }

                if (workOrderNote.Category != null && !ValueUtility.IsEmptyOrNullString(workOrderNote.Category.LocalizedDescription))
                {
                    builder.Append("\t").AppendLine(workOrderNote.Category.LocalizedDescription);
                }

                // The text is appended without a trailing newline, so the edited line below adds
                // its own line break first.
                if (!ValueUtility.IsEmptyOrNullString(workOrderNote.Text))
                {
                    builder.Append("\t").Append(workOrderNote.Text);
                }

                // The edited line appears only when a modifier is named and the modification date
                // differs from the creation date. A note that is saved but never edited shows no
                // edited line.
                if (!ValueUtility.IsEmptyOrNullString(workOrderNote.LastModifiedBy) && workOrderNote.LastModifiedDate != workOrderNote.CreatedDate)
                {
                    builder.AppendLine();
                    string lastModifiedDate = FormatDateTime(workOrderNote.LastModifiedDate);
                    string editedMetadata = _localizer[EditedMetadataId];
 
                    builder.Append("\t").Append("(").Append(editedMetadata).Append(" ").Append(lastModifiedDate).Append(" ").Append(byMetadata).Append(" ").Append(workOrderNote.LastModifiedBy).Append(")");
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Formats an object to string
        /// </summary>
        /// <param name="value">Object to format</param>
        /// <returns>formatted string or null</returns>
        public String FormatObject(Object value)
        {
            // Null gives null. Anything else uses its own ToString, which follows the current
            // thread culture rather than the recipient culture.
            return (value != null) ? value.ToString() : null;
        }
        
        /// <summary>
        /// Formats nullable DateTime into a string with the format of the client
        /// </summary>
        /// <param name="dateTime">DateTime to convert using the culture</param>
        /// <returns>string in the client culture</returns>
        private String FormatDateTime(DateTime? dateTime)
        {
            // A null date gives null rather than an empty string, so date tokens for unset dates
            // come back as null.
            if (dateTime != null)
            {
                return FormatDateTime(dateTime.Value);
            }

            return null;
        }

        /// <summary>
        /// Formats DateTime into a string with the format of the client
        /// </summary>
        /// <param name="dateTime">DateTime to convert using the culture</param>
        /// <returns>string in the client culture</returns>
        private string FormatDateTime(DateTime dateTime)
        {
            // The culture is resolved once, on the first date formatted, and is then reused for
            // every date token this instance formats.
            if (_cultureInfo == null)
            {
                ClientSessionInfo clientSessionInfo = null;

                using (BrariVan.Core.SessionManagement.SessionManagement sessionManagement = BrariVan.Core.SessionManagement.SessionManagementFactory.GetInstance())
                {
                    // The client session is looked up through the credentials of the session
                    // passed to the constructor. The culture therefore follows that session's
                    // user.
                    clientSessionInfo = sessionManagement.GetClientSessionInfo(_dbSession.Credentials);
                }

                // The user's own culture wins. The default culture name is used only when the user
                // culture name is empty or null.
                if (ValueUtility.IsEmptyOrNullString(clientSessionInfo.UserCultureName))
                {
                    _cultureInfo = new System.Globalization.CultureInfo(clientSessionInfo.DefaultCultureName);
                }
                else
                {
                    _cultureInfo = new System.Globalization.CultureInfo(clientSessionInfo.UserCultureName);
                }
            }

            // The full date/time pattern of the recipient's culture is used, so the output carries
            // the long day and month names and the seconds of that culture, not the short pattern.
            return dateTime.ToString(_cultureInfo.DateTimeFormat.FullDateTimePattern);
        }
        
        /// <summary>
        /// Gets the asset (if any) associated to the work order.
        /// </summary>
        /// <returns>The Asset (if any) associated to the work order; otherwise, Null.</returns>
        private BrariVan.Core.BOM.Inventory.Asset GetAsset()
        {
            BrariVan.Core.BOM.Inventory.Asset asset = null;

            // With no asset id there is no inventory call at all, and the asset stays null.
            if (_workOrder.AssetId != null)
            {
                using (BrariVan.Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(_dbSession.Credentials))
                {
                    asset = inventory.GetAsset(_dbSession, _workOrder.AssetId);
                }
            }

            return asset;
        }

        /// <summary>
        /// Gets the technician (if any) associated to the work order.
        /// </summary>
        /// <returns>The technician (if any) associated to the work order; otherwise, Null.</returns>
        private BrariVan.Core.BOM.Administration.Technician GetTechnician()
        {
            BrariVan.Core.BOM.Administration.Technician technician = null;

            // The technician is looked up by name, so an empty or null name skips the lookup.
            if (_workOrder.AssignedTechnician != null && !ValueUtility.IsEmptyOrNullString(_workOrder.AssignedTechnician.Name))
            {
                using (BrariVan.Business.Administration.Administration administration = BrariVan.Business.Administration.AdministrationFactory.GetInstance(_dbSession.Credentials))
                {
                    try
                    {
                        technician = administration.GetTechnicianByName(_dbSession, _workOrder.AssignedTechnician.Name);
                    }
                    catch(ObjectNotFoundException ex)
                    {
                        Log.Error(ex, "Could not retrieve the technician with name {0}.", _workOrder.AssignedTechnician.Name);
                        technician = null;
                    }
                }
            }

            return technician;
        }
    }
}
