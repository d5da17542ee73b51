/*
 * Declares six help desk exception types that differ only in name, so a catch block can single out
 * locking, assignment creation, duplicate policy criteria, status change, work order or attachment
 * failures. Each derives from HelpDeskException and forwards the same five constructors unchanged
 * to it, adding no fields or logic; the error code, its message values and any wrapped exception
 * are handed to the base.
 */
using BrariVan.Framework.ErrorHandling;
using System;
using System.Runtime.Serialization;

namespace BrariVan.Business.HelpDesk
{
    #region WorkOrderLockingException
    /// <summary>
    /// The Serializable attribute and the protected (SerializationInfo, StreamingContext)
    /// constructor let the runtime rebuild the exception after serialization; a new type added here
    /// needs both.
    /// </summary>
    [Serializable]
    public class WorkOrderLockingException : HelpDeskException 
    {
        public WorkOrderLockingException() : base() {}
        /// <summary>
        /// The code and its parameters go to the base together. Pass the values in the order of the
        /// placeholders in the code's default message; for LockWorkOrderError, that is the lock
        /// holder.
        /// </summary>
        public WorkOrderLockingException(ErrorCode code, params object[] parameters) : base(code, parameters) {}
        /// <summary>
        /// Keeps the underlying exception next to the code, so the original cause is still
        /// reachable after rethrowing as this type.
        /// </summary>
        public WorkOrderLockingException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) {}
        public WorkOrderLockingException(Exception wrappedException) : base(wrappedException) {}
        protected WorkOrderLockingException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
    #endregion

    #region CreateAssignmentException

    [Serializable]
    public class CreateAssignmentException : HelpDeskException
    {
        public CreateAssignmentException() : base() { }
        public CreateAssignmentException(ErrorCode code, params object[] parameters) : base(code, parameters) { }
        public CreateAssignmentException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) { }
        public CreateAssignmentException(Exception wrappedException) : base(wrappedException) { }
        protected CreateAssignmentException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion

    #region DuplicateWorkOrderPolicyMatchingCriteriaException
    [Serializable]
    public class WorkOrderPolicyDuplicateMatchingCriteriaException : HelpDeskException
    {
        public WorkOrderPolicyDuplicateMatchingCriteriaException() : base() { }
        public WorkOrderPolicyDuplicateMatchingCriteriaException(ErrorCode code, params object[] parameters) : base(code, parameters) { }
        public WorkOrderPolicyDuplicateMatchingCriteriaException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) { }
        public WorkOrderPolicyDuplicateMatchingCriteriaException(Exception wrappedException) : base(wrappedException) { }
        protected WorkOrderPolicyDuplicateMatchingCriteriaException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion

    #region WorkOrderStatusChangeException
    [Serializable]
    public class WorkOrderStatusChangeException : HelpDeskException 
    {
		public WorkOrderStatusChangeException() : base() {}
		public WorkOrderStatusChangeException(ErrorCode code, params object[] parameters) : base(code, parameters) {}
		public WorkOrderStatusChangeException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) {}
		public WorkOrderStatusChangeException(Exception wrappedException) : base(wrappedException) {}
		protected WorkOrderStatusChangeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
    #endregion

    #region WorkOrderException
    /// <summary>
    /// WorkOrderException is a sibling of the other types here, not their base, so catching it does
    /// not catch WorkOrderLockingException or WorkOrderStatusChangeException; catch
    /// HelpDeskException to get all of them.
    /// </summary>
    [Serializable]
    public class WorkOrderException : HelpDeskException 
    {
        public WorkOrderException() : base() {}
        public WorkOrderException(ErrorCode code, params object[] parameters) : base(code, parameters) {}
        public WorkOrderException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) {}
        public WorkOrderException(Exception wrappedException) : base(wrappedException) {}
        protected WorkOrderException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
    #endregion

    #region AttachmentException
    [Serializable]
    public class AttachmentException : HelpDeskException 
    {
        public AttachmentException() : base() {}
        public AttachmentException(ErrorCode code, params object[] parameters) : base(code, parameters) {}
        public AttachmentException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) {}
        public AttachmentException(Exception wrappedException) : base(wrappedException) {}
        protected AttachmentException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
    #endregion
}
