/*
 * Holds the help desk's shared fixed values: integer metadata ids grouped by kind, template and
 * table names, length limits and a few configuration keys. Nothing here runs or keeps state, so
 * only the values matter to callers, not the member order or grouping.
 */
namespace BrariVan.Business.HelpDesk
{
	public static class HelpDeskConstants
	{
		/// <summary>
		/// The member name and its text differ: code that passes this constant passes the string
		/// "IncidentRepository", so renaming the member changes nothing at run time while editing
		/// the string does.
		/// </summary>
		public const string WorkOrderRepository = "IncidentRepository";
		/// <summary>
		/// Unlike the int minimum below, the maximum is held here only as a key string, not as a
		/// number, so the limit itself is not fixed in this class.
		/// </summary>
		public const string WorkOrderCopyRangeMaxString = "WorkOrderCopyRangeMax";
		public const int WorkOrderCopyRangeMin = 1;
		public const int MinimumMonitorCycleSleepMinutesValue = 1;

		/// <summary>
		/// These ids are const, so assemblies that use them compile the numbers in; after changing
		/// one, every referencing assembly must be rebuilt or it keeps the old value.
		/// </summary>
		public const int RequestorMetadataId = 1200;
		public const int CallBackNumberMetadataId = 1201;
		public const int AssetMetadataId = 1202;
		public const int SummaryMetadataId = 1204;
		public const int PriorityMetadataId = 1205;
		public const int StatusMetadataId = 1206;
		public const int NoteTypeMetadataId = 1269;
		public const int ActivityCodeMetadataId = 1270;
		public const int NotesDescriptionMetadataId = 1271;
		public const int HoursMetadataId = 1218;
		public const int ChargeMetadataId = 1219;
		public const int LocationMetadataId = 1220;
		public const int DepartmentMetadataId = 1221;
		public const int DepartmentNumberMetadataId = 1222;
		public const int ResolutionCodeMetadataId = 1224;
		public const int ResolutionMetadataId = 1226;
		
		/// <summary>
		/// The field ids are not in numeric order (CompletedDateMetadataId, 1225, sits among the
		/// 1247 to 1266 ids), so check the whole class before picking a new id.
		/// </summary>
		public const int Lookup7MetadataId = 1316;
		public const int Lookup8MetadataId = 1317;
		public const int Date3MetadataId = 1318;
		public const int Date4MetadataId = 1319;
		public const int Text3MetadataId  = 1320;
		public const int Text4MetadataId = 1321;
		public const int Text5MetadataId = 1322;
		public const int Text6MetadataId = 1323;
		public const int Numeric1MetadataId = 1324;
		public const int Integer1MetadataId = 1325;

		public const int TypeMetadataId = 1247;
		public const int SubTypeMetadataId = 1248;
		public const int CategoryMetadataId = 1249;
		public const int AssignedTechnicianMetadataId = 1251;
		public const int ExpectedCompletionDateMetadataId = 1252;
		public const int CompletedDateMetadataId = 1225;
		public const int Lookup1MetadataId = 1257;
		public const int Lookup2MetadataId = 1258;
		public const int Lookup3MetadataId = 1259;
		public const int Lookup4MetadataId = 1260;
		public const int Lookup5MetadataId = 1261;
		public const int Lookup6MetadataId = 1262;
		public const int Text1MetadataId = 1263;
		public const int Text2MetadataId = 1264;
		public const int Date1MetadataId = 1265;
		public const int Date2MetadataId = 1266;

		/// <summary>
		/// From here the ids are in the 6000s, apart from the field ids above; numbers such as 6119
		/// and 6127 are not defined in this class.
		/// </summary>
		public const int MalformedEmailMessageMetadataId = 6112;
		public const int CreatedWorkOrderFromEmailRequestMessageMetadataId = 6113;
		public const int NoPolicyMatchedMetadataId = 6114;
		public const int MultiplePoliciesMatchedMetadataId = 6115;
		public const int MultipleToAddressesInEmailMessageMetadataId = 6116;
		public const int MessageMatchedFromAddressContentRuleMetadataId = 6117;
		public const int PolicyMatchedMetadataId = 6118;

		public const int CheckEmailRequestMessagesMetadataId = 6120;
		public const int DeletedEmailRequestPolicyMetadataId = 6121;
		public const int EmailRequestManagementConfigurationChangedMetadataId = 6122;
		public const int EmailRequestManagementStartedMetadataId = 6123;
		public const int EmailRequestManagementStoppedMetadataId = 6124;
		public const int UnknownErrorMetadataId = 6125;
		public const int ProcessingMessagesInMailboxMetadataId = 6126;
		public const int MessageMatchedSubjectContentRuleMetadataId = 6128;
		public const int MessageMatchedBodyContentRuleMetadataId = 6129;
		public const int MailMonitorFailedToCheckMailMetadataId = 6130;
		public const int UnsupportedSimpleMAPIDetectedMetadataId = 6131;
		public const int ErrorProcessingEmailAttachmentMetadataId = 6132;
		public const int ErrorProcessingEmailMetadataId = 6133;
		public const int ErrorAppendingDescriptionToWorkOrderFromEmailMetadataId = 6134;

		public const int WorkOrderUpdateWasAttemptedBySenderMetadataId = 6148;
		public const int UpdateAttemptedByUserOtherThanOriginalRequestorMetadataId = 6149;
		public const int FailureToSendResponseMessageMetadataId = 6150;
		public const int MessageMatchedMultipleRequestorsMetadataId = 6151;
		public const int RequestorSubmittedInfoForClosedWorkOrderMetadataId = 6898;

		public const int InitialWorkOrderNoteTemplateMetadataId = 6239;
		public const int InitialWorkOrderNoteAttachmentTemplateMetadataId = 6240;
		public const int InitialWorkOrderNoteNoAttachmentsTemplateMetadataId = 6241;

		public const int EmailSummaryTemplateMetadataId = 6331;
		public const int EmailSummaryAttachmentTemplateMetadataId = 6332;
		public const int EmailSummaryNoAttachmentsTemplateMetadataId = 6333;

		public const int RequestorSubmittedAdditionalInformationMetadataId = 6334;

		public const int StatusRequestForWorkOrderMetadataId = 6335;
		public const int StatusRequestForAllRecentWorkOrdersMetadataId = 6336;

		public const int ProcessEmailNowClickedMultipleTimesMetadataId = 6371;

		public const int RequestorDataTruncationOccurredMetadataId = 6835;
		public const int SummaryDataTruncationOccurredMetadataId = 6834;
		public const int AppendToClosedWorkOrderSummaryMetadataId = 6897;

		public const string ManualNotificationTemplateName = "ManualNotification";
		public const string EmailRequestManagementTemplateName = "EmailRequestReceipt";

		/// <summary>
		/// Both limits are three short of a round number (97 + 3 = 100, 47 + 3 = 50), the length of
		/// Ellipsis; text cut to one of these lengths and then given Ellipsis comes to 100 or 50
		/// characters.
		/// </summary>
		public const int MaxEmailSubjectLength = 97;
		public const int MaxRequestorNameLength = 47;
		public const string Ellipsis = "...";

		public const string AssetTable = "WORKSTAT";
		public const string WorkOrderNoteTable = "TaskNote";
		public const string UserTable = "TIUSER";
		public const string WorkOrderTable = "TASKS";
		public const string WorkOrderStatusTable = "WorkOrderStatus";

		/// <summary>
		/// This is static readonly rather than const, so its value is read from this assembly at
		/// run time and callers need no rebuild when it changes; it also cannot serve where C#
		/// needs a constant, such as a case label or an attribute argument.
		/// </summary>
		public static readonly string EmailMonitorUser = "EmailMonitor";

		public const int ConfigurationLoadFailedMetadataId = 6454;
		public const int WorkOrderLifecycleMonitoringProblemMetadataId = 6457;
		public const int UnexpectedProblemMetadataId = 6458;
		public const int NotificationQueuedMetadataId = 6823;
		public const int NotificationSentMetadataId = 6825;
		public const int InvalidUserEmailMetadataId = 6464;
		public const int InvalidTechnicianEmailMetadataId = 6814;
		public const int BadFromAddressMetadataId = 6465;

		public const int NoEventPoliciesHaveBeenCreatedMetadataId = 6469;

		public const int WorkOrderEscalatedMetadataId = 6829;
	}
}
