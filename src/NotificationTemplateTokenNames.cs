/*
 * Holds compile-time string constants of two kinds: display labels for token groups, written with
 * spaces and mixed case, and token names, written in upper case without spaces. Since they are
 * const, their values are copied into each calling assembly when it compiles, so a changed value
 * reaches other assemblies only after they are rebuilt.
 */
using System;

namespace BrariVan.Business.HelpDesk
{
	/// <summary>
	/// Static, so it cannot be instantiated; members are read only through the class name, for
	/// example NotificationTemplateTokenNames.Summary.
	/// </summary>
	public static class  NotificationTemplateTokenNames
	{
		/// <summary>
		/// Token Groups
		/// </summary>
		public const String GeneralGroup = "General(Header)";
		/// <summary>
		/// Group labels keep spaces and mixed case, unlike the token values below, so a group label
		/// cannot be used where a token name is expected.
		/// </summary>
		public const String ManageAndSchedulingGroup = "Manage and Scheduling";
		public const String ResolutionGroup = "Resolution";
		public const String NotesGroup = "Notes";
		public const String RequestorAndAssetGroup = "Requestor and Asset";
		public const String UserDefinedFieldsGroup = "User Defined Fields";
		public const String AssignmentsGroup = "Assignments";
		public const String ChangeManagementGroup = "Change Management";

		/// <summary>
		/// Notification Tokens
		/// </summary>
		/// <remarks>
		/// When you add a new token to this section, make sure you check the
		/// BrariVan.Core.DataAccess -> NOTIFICATIONTOKEN table, as there may
		/// already be a value that supports the token you need.
		/// </remarks>
		public const String Id = "ID";
		/// <summary>
		/// Each token value is the constant's name in upper case, for example TechnicianPhoneNumber
		/// becomes TECHNICIANPHONENUMBER; DecisionCompleted further down is the one whose value
		/// adds DATE.
		/// </summary>
		public const String Summary = "SUMMARY";
		public const String Requestor = "REQUESTOR";
		public const String CallbackNumber = "CALLBACKNUMBER";
		public const String Location = "LOCATION";
		public const String Department = "DEPARTMENT";
        public const String DepartmentNumber = "DEPARTMENTNUMBER";
		public const String AssetId = "ASSETID";
		public const String AssetType = "ASSETTYPE";
		public const String Type = "TYPE";
		public const String Subtype = "SUBTYPE";
		public const String Category = "CATEGORY";
		public const String Priority = "PRIORITY";
		public const String Status = "STATUS";
		public const String TechnicianAssigned = "TECHNICIANASSIGNED";
		public const String TechnicianPhoneNumber = "TECHNICIANPHONENUMBER";
		public const String DateEntered = "DATEENTERED";
		public const String DateAssigned = "DATEASSIGNED";
		public const String PolicyDueDate = "POLICYDUEDATE";
		public const String DateCompleted = "DATECOMPLETED";
		public const String Hours = "HOURS";
		public const String Charge = "CHARGE";
		public const String Description = "DESCRIPTION";
		public const String Resolution = "RESOLUTION";
		public const String TechnicianNotes = "TECHNICIANNOTES";
		public const String NotificationMessages = "NOTIFICATIONMESSAGES";
		public const String ExpectedCompletionDate = "EXPECTEDCOMPLETIONDATE";
		public const String EventPolicyName = "EVENTPOLICYNAME";
		public const String AssetName = "ASSETNAME";
		public const String WorkOrderType = "WORKORDERTYPE";
		public const String Assignments = "ASSIGNMENTS";
		//
		// The user defined field items
		//
		public const String Lookup1 = "LOOKUP1";
		/// <summary>
		/// Lookup slots run from 1 to 8; a ninth would need its own constant here.
		/// </summary>
		public const String Lookup2 = "LOOKUP2";
		public const String Lookup3 = "LOOKUP3";
		public const String Lookup4 = "LOOKUP4";
		public const String Lookup5 = "LOOKUP5";
		public const String Lookup6 = "LOOKUP6";
		public const String Lookup7 = "LOOKUP7";
		public const String Lookup8 = "LOOKUP8";

		/// <summary>
		/// Six text slots, TEXT1 to TEXT6.
		/// </summary>
		public const String Text1 = "TEXT1";
		public const String Text2 = "TEXT2";
		public const String Text3 = "TEXT3";
		public const String Text4 = "TEXT4";
		public const String Text5 = "TEXT5";
		public const String Text6 = "TEXT6";

		/// <summary>
		/// Four date slots, DATE1 to DATE4.
		/// </summary>
		public const String Date1 = "DATE1";
		public const String Date2 = "DATE2";
		public const String Date3 = "DATE3";
		public const String Date4 = "DATE4";

		/// <summary>
		/// Only one numeric slot is defined, and INTEGER carries no number suffix.
		/// </summary>
		public const String Numeric1 = "NUMERIC1";
		public const String Integer = "INTEGER";
		public const String ServiceLevelAgreementName = "SERVICELEVELAGREEMENTNAME";
		public const String SystemClosedDate = "SYSTEMCLOSEDDATE";
		public const String RequestorEmail = "REQUESTOREMAIL";
		public const String TechnicianEmail = "TECHNICIANEMAIL";
		public const String ChangeManagementPolicyName = "CHANGEMANAGEMENTPOLICYNAME";
		public const String DecisionDueDate = "DECISIONDUEDATE";
		public const String RequestForChangeStatus = "REQUESTFORCHANGESTATUS";
		/// <summary>
		/// The name omits Date but the value ends in DATE, so build the string from this constant,
		/// not from the name.
		/// </summary>
		public const String DecisionCompleted = "DECISIONCOMPLETEDDATE";
		public const String ChangeManagementPolicyType = "CHANGEMANAGEMENTPOLICYTYPE";
		public const String RequestForChangeInstructions = "REQUESTFORCHANGEINSTRUCTIONS";
		public const String RequiredNumberOfApprovals = "REQUIREDNUMBEROFAPPROVALS";
	}
}
