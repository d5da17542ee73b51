/*
 * Defines the closed set of help desk error codes. Each code is a static readonly instance of a
 * sealed class whose constructor is private, so the instances declared here are the only ones, and
 * none can be added at run time. Each instance passes a dotted string of the form
 * Business.HelpDesk.NNN to the ErrorCode base, and carries a DefaultErrorMessageAttribute whose
 * text holds {n} placeholders for values supplied when the code is raised. The exception types in
 * this namespace take one of these codes along with a params array of such values.
 */
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The class declares no instance fields of its own, so whatever is serialized with a code
    /// comes from ErrorCode; the static fields below are not part of it.
    /// </summary>
    [System.Serializable]
    public sealed class HelpDeskErrorCode : ErrorCode 
    {
        /// <summary>
        /// Codes run from 001 to 048 in declaration order, one per field. A new code continues at
        /// 049, and two fields that shared a string would carry the same code, because the string,
        /// not the field name, is what reaches the base.
        /// </summary>
        [DefaultErrorMessageAttribute("An error occurred while creating attachment: {0}.")]
		public static readonly HelpDeskErrorCode CreateAttachment = new HelpDeskErrorCode("Business.HelpDesk.001");

		[DefaultErrorMessageAttribute("An error occurred while deleting attachment: {0}.")]
		public static readonly HelpDeskErrorCode DeleteAttachment = new HelpDeskErrorCode("Business.HelpDesk.002");

		[DefaultErrorMessageAttribute("An error occurred while getting content of attachment: {0}.")]
		public static readonly HelpDeskErrorCode GetAttachmentContent = new HelpDeskErrorCode("Business.HelpDesk.003");

		/// <summary>
		/// Two placeholders: {0} is the attachment's original name and {1} the new name, so raising
		/// this code takes both values in that order.
		/// </summary>
		[DefaultErrorMessageAttribute("An error occurred while persisting an attachment with original name {0}, to new name: {1}.")]
		public static readonly HelpDeskErrorCode PersistAttachment = new HelpDeskErrorCode("Business.HelpDesk.004");

		[DefaultErrorMessageAttribute("An error occurred while renaming an attachment from {0}, to {1}.")]
		public static readonly HelpDeskErrorCode RenameAttachment = new HelpDeskErrorCode("Business.HelpDesk.005");

		[DefaultErrorMessageAttribute("An error occurred while creating an WorkOrder")]
		public static readonly HelpDeskErrorCode CreateWorkOrder = new HelpDeskErrorCode("Business.HelpDesk.006");

		[DefaultErrorMessageAttribute("An error occurred while saving an WorkOrder")]
		public static readonly HelpDeskErrorCode PersistWorkOrder = new HelpDeskErrorCode("Business.HelpDesk.007");

		[DefaultErrorMessageAttribute("An error occurred while deleting an WorkOrder")]
		public static readonly HelpDeskErrorCode DeleteWorkOrder = new HelpDeskErrorCode("Business.HelpDesk.008");

		/// <summary>
		/// Only {0}, the parent incident id, appears in the text; the assignment being worked on is
		/// not named.
		/// </summary>
		[DefaultErrorMessageAttribute("An error occured while attempting to lock the parent Incident of an Assignment.  Parent Incident Id = {0}.")]
		public static readonly HelpDeskErrorCode ParentIncidentLockingError = new HelpDeskErrorCode("Business.HelpDesk.009");

		[DefaultErrorMessageAttribute("An error occured while trying to apply the notification template '{0}' to work order {1}.")]
		public static readonly HelpDeskErrorCode MessageFromNotificationTemplateError = new HelpDeskErrorCode("Business.HelpDesk.010");

		[DefaultErrorMessageAttribute("Error copying workorder {0}, workOrder.Id")]
		public static readonly HelpDeskErrorCode CopyWorkOrderError = new HelpDeskErrorCode("Business.HelpDesk.011");

		/// <summary>
		/// {0} is the expected and {1} the actual deleted row count. For example, expected 5 with 3
		/// deleted reads "Expected 5 deleted row(s) but actually deleted 3 row(s)."
		/// </summary>
		[DefaultErrorMessageAttribute("An unexpected row count was observed When deleting a batch of WorkOrders.  Expected {0} deleted row(s) but actually deleted {1} row(s).")]
		public static readonly HelpDeskErrorCode UnexpectedBatchWorkOrderDeleteRowCount = new HelpDeskErrorCode("Business.HelpDesk.012");

		[DefaultErrorMessageAttribute("An unexpected error occured while deleting work orders in batch.")]
		public static readonly HelpDeskErrorCode UnexpectedBatchWorkOrderDeleteError = new HelpDeskErrorCode("Business.HelpDesk.013");

		[DefaultErrorMessageAttribute("An unexpected error occured while deleting the attachments associates with a batch work order delete request")]
		public static readonly HelpDeskErrorCode UnexpectedBatchAssociatedAttachmentsDeleteError = new HelpDeskErrorCode("Business.HelpDesk.014");

		/// <summary>
		/// This code and the next one are a pair: 015 covers an open request that carries a
		/// non-Open status, and 016 a close request that carries a non-Closed status.
		/// </summary>
		[DefaultErrorMessageAttribute("An attempt was made to open a WorkOrder by setting the WorkOrder status to a non-Open value")]
		public static readonly HelpDeskErrorCode InvalidOpenWorkOrderStatusError = new HelpDeskErrorCode("Business.HelpDesk.015");

		[DefaultErrorMessageAttribute("An attempt was made to close a WorkOrder by setting the WorkOrder status to a non-Closed value")]
		public static readonly HelpDeskErrorCode InvalidClosedWorkOrderStatusError = new HelpDeskErrorCode("Business.HelpDesk.016");

		[DefaultErrorMessageAttribute("An attempt was made to close a parent Incident that contains multiple open Assignments")]
		public static readonly HelpDeskErrorCode ParentIncidentContainsMultipleOpenAssignmentsError = new HelpDeskErrorCode("Business.HelpDesk.017");

		[DefaultErrorMessageAttribute("An attempt was made to lock an Incident in order to close it but a lock could not be obtained")]
		public static readonly HelpDeskErrorCode IncidentCouldNotBeLockedError = new HelpDeskErrorCode("Business.HelpDesk.018");

		[DefaultErrorMessageAttribute("An attempt was made to lock an Assignment in order to close it but a lock could not be obtained")]
		public static readonly HelpDeskErrorCode AssignmentCouldNotBeLockedError = new HelpDeskErrorCode("Business.HelpDesk.019");

		[DefaultErrorMessageAttribute("An attempt was made to Re-open an Assignment but its parent Incident was Closed")]
		public static readonly HelpDeskErrorCode AssignmentCouldNotBeReopenedError = new HelpDeskErrorCode("Business.HelpDesk.020");

		[DefaultErrorMessageAttribute("An attempt was made to create an Assignment from an Incident but the Incident has Assignments.")]
		public static readonly HelpDeskErrorCode IncidentHasAssignmentsError = new HelpDeskErrorCode("Business.HelpDesk.021");

		/// <summary>
		/// {0} is the number of rows the update touched. Code 042 below has the same form of
		/// message for assignment records.
		/// </summary>
		[DefaultErrorMessageAttribute("An attempt was made to create an Assignment from an Incident but a database exception occurred.  {0} row(s) updated.")]
		public static readonly HelpDeskErrorCode InvalidRowCountWhenUpdatingIncidentRecordError = new HelpDeskErrorCode("Business.HelpDesk.022");

		[DefaultErrorMessageAttribute("An unexpected error occured while deleting solutions in batch.")]
		public static readonly HelpDeskErrorCode UnexpectedBatchSolutionDeleteError = new HelpDeskErrorCode("Business.HelpDesk.023");

		[DefaultErrorMessageAttribute("An unexpected error occured while deleting topicsin batch.")]
		public static readonly HelpDeskErrorCode UnexpectedBatchTopicOrderDeleteError = new HelpDeskErrorCode("Business.HelpDesk.024");

		[DefaultErrorMessageAttribute("An error occurred while deleting a Work Order Type")]
		public static readonly HelpDeskErrorCode DeleteWorkOrderType = new HelpDeskErrorCode("Business.HelpDesk.025");

		[DefaultErrorMessageAttribute("Fail to connect to Knowledge Base.")]
		public static readonly HelpDeskErrorCode KnowledgeBaseConnectionError = new HelpDeskErrorCode("Business.HelpDesk.026");

		[DefaultErrorMessageAttribute("Current license does not have access to KnowledgeBase")]
		public static readonly HelpDeskErrorCode NoKnowledgeBaseLicenseError = new HelpDeskErrorCode("Business.HelpDesk.027");

		/// <summary>
		/// Lock codes come in pairs. The lock message takes the current holder as {0}, while the
		/// unlock message takes the item itself. The same layout repeats for Solution (030, 031)
		/// and Topic (032, 033).
		/// </summary>
		[DefaultErrorMessageAttribute("WorkOrder could not be locked.  Locked by {0}.")]
		public static readonly HelpDeskErrorCode LockWorkOrderError = new HelpDeskErrorCode("Business.HelpDesk.028");

		[DefaultErrorMessageAttribute("WorkOrder {0} could not be unlocked.")]
		public static readonly HelpDeskErrorCode UnlockWorkOrderError = new HelpDeskErrorCode("Business.HelpDesk.029");

		[DefaultErrorMessageAttribute("Solution could not be locked.  Locked by {0}.")]
		public static readonly HelpDeskErrorCode LockSolutionError = new HelpDeskErrorCode("Business.HelpDesk.030");

		[DefaultErrorMessageAttribute("Solution {0} could not be unlocked.")]
		public static readonly HelpDeskErrorCode UnlockSolutionError = new HelpDeskErrorCode("Business.HelpDesk.031");

		[DefaultErrorMessageAttribute("Topic could not be locked.  Locked by {0}.")]
		public static readonly HelpDeskErrorCode LockTopicError = new HelpDeskErrorCode("Business.HelpDesk.032");

		[DefaultErrorMessageAttribute("Topic {0} could not be unlocked.")]
		public static readonly HelpDeskErrorCode UnlockTopicError = new HelpDeskErrorCode("Business.HelpDesk.033");

		[DefaultErrorMessageAttribute("The configuration for the e-mail monitor is missing.  The Timonitor.ini file could not be found.")]
		public static readonly HelpDeskErrorCode EmailMonitorConfigurationMissingError = new HelpDeskErrorCode("Business.HelpDesk.034");

		[DefaultErrorMessageAttribute("A work order with the same matching criteria already exists.")]
		public static readonly HelpDeskErrorCode DuplicateWorkOrderPolicyMatchingCriteria = new HelpDeskErrorCode("Business.HelpDesk.035");

		/// <summary>
		/// Three placeholders, in order: the assignment, its parent incident, and whoever holds the
		/// lock on that incident.
		/// </summary>
		[DefaultErrorMessageAttribute("Assignment {0} cannot be copied because its parent incident {1} is locked by {2}.")]
		public static readonly HelpDeskErrorCode CannotCopyAssignmentBecauseParentIncidnetIsLockedError = new HelpDeskErrorCode("Business.HelpDesk.036");

        [DefaultErrorMessageAttribute("Error retreiving sub type info ojects.")]
        public static readonly HelpDeskErrorCode SubTypeInfoObjectsError = new HelpDeskErrorCode("Business.HelpDesk.037");

        [DefaultErrorMessageAttribute("Error retreiving category info ojects.")]
        public static readonly HelpDeskErrorCode CategoryInfoObjectsError = new HelpDeskErrorCode("Business.HelpDesk.038");
        
        [DefaultErrorMessageAttribute("Error retreiving parent type info ojects.")]
        public static readonly HelpDeskErrorCode ParentTypeInfoObjectsError = new HelpDeskErrorCode("Business.HelpDesk.039");

		[DefaultErrorMessageAttribute("Attempt to delete default Email Request Policy denied.")]
		public static readonly HelpDeskErrorCode DeleteDefaultEmailRequestPolicyError = new HelpDeskErrorCode("Business.HelpDesk.040");

		/// <summary>
		/// {0}, {1} and {2} are the From, To and Subject of the message that matched no policy.
		/// </summary>
		[DefaultErrorMessageAttribute("No Email Request Policy matched this email message: From: {0} To: {1} Subject: {2}")]
		public static readonly HelpDeskErrorCode NoEmailRequestPolicyMatchedError = new HelpDeskErrorCode("Business.HelpDesk.041");

		[DefaultErrorMessageAttribute("An attempt was made to create an Work Order from an Assignment but a database exception occurred.  {0} row(s) updated.")]
		public static readonly HelpDeskErrorCode InvalidRowCountWhenUpdatingAssignmentRecordError = new HelpDeskErrorCode("Business.HelpDesk.042");

		[DefaultErrorMessageAttribute("No permissions to modify Work Order {0}.")]
		public static readonly HelpDeskErrorCode WorkOrderModifyPermissionError = new HelpDeskErrorCode("Business.HelpDesk.043");

		[DefaultErrorMessageAttribute("Cannot assign Work Order {0} to itself.")]
		public static readonly HelpDeskErrorCode AssignWorkOrderToItselfError = new HelpDeskErrorCode("Business.HelpDesk.044");

		[DefaultErrorMessageAttribute("Work Order {0} is an Assignment and cannot be a parent Work Order.")]
		public static readonly HelpDeskErrorCode AssignWorkOrderToAssignmentError = new HelpDeskErrorCode("Business.HelpDesk.045");

		/// <summary>
		/// Codes 046 and 047 both take the work order as {0}; 043 and 047 keep modify and view
		/// permission failures apart.
		/// </summary>
		[DefaultErrorMessageAttribute("Work Order {0} could not be found.")]
		public static readonly HelpDeskErrorCode WorkOrderNotFoundError = new HelpDeskErrorCode("Business.HelpDesk.046");

		[DefaultErrorMessageAttribute("No permissions to view Work Order {0}.")]
		public static readonly HelpDeskErrorCode WorkOrderViewPermissionError = new HelpDeskErrorCode("Business.HelpDesk.047");

		/// <summary>
		/// {0} is the operation's display name, {1} the work order being saved.
		/// </summary>
		[DefaultErrorMessageAttribute("Missing permission '{0}' while saving Work Order {1}.")]
		public static readonly HelpDeskErrorCode AddOnTheFlyPermissionError = new HelpDeskErrorCode("Business.HelpDesk.048");

		
		/// <summary>
		/// Because this constructor is private, the fields above are the only HelpDeskErrorCode
		/// objects; each one passes its code string straight to ErrorCode.
		/// </summary>
		private HelpDeskErrorCode (string code) : base(code)
        {
        }
    }
}
