using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Search;
using BrariVan.Framework.Component;

namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Contract for the help desk business layer. Almost every member takes SecurityCredentials,
    /// and most also take a DBSession, so each call runs under the caller's authorization and on
    /// the caller's database connection. Methods whose parameter is named "locked..." expect the
    /// caller to hold the lock already, which is obtained through the Lock* or Get*(...,
    /// obtainLock) members and released through the Unlock* members. The interface extends
    /// IDisposable, and the lifecycle hooks are OnInit, OnReinit, OnRegister, OnDispose and
    /// OnRelease.
    /// </summary>
    public interface IHelpDeskSecureDelegator : IDisposable
    {
        /// <summary>
        /// Returns an InstanceInformation object which contains the name and version of the assembly.
        /// </summary>
        InstanceInformation GetInstanceInformation();

        /// <summary>
        /// Retrieves the WorkOrder for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderId">ID used to identify the WorkOrder.</param>
        /// <param name="lockWorkOrder">Specify whether to obtain a lock on the WorkOrder.</param>
        /// <returns>The WorkOrder for the specified ID.</returns>
        /// <remarks>
        /// This method also retrieves the WorkOrder's solution, if available.
        /// </remarks>
        WorkOrder GetWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId, bool lockWorkOrder);

        /// <summary>
        /// Retrieves the WorkOrder for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderId">ID used to identify the WorkOrder.</param>
        /// <returns>The WorkOrder for the specified ID.</returns>
        /// <remarks>
        /// This method also retrieves the WorkOrder's solution, if available.
        /// </remarks>
        WorkOrder GetWorkOrder(SecurityCredentials credentials, DBSession session, int workOrderId);

        /// <summary>
        /// Populates some of the WorkOrder's properties with default values.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="workOrder">The WorkOrder for setting default values on.</param>
        /// <param name="technicianInfo">The logged in technician.</param>
        /// <returns>The WorkOrder with the specified default values set. Note that this is the same WorkOrder that got passed in as the first parameter.</returns>
        WorkOrder BuildWorkOrder(SecurityCredentials credentials, WorkOrder workOrder, TechnicianInfo technicianInfo);

        /// <summary>
        /// Populates some of the WorkOrder's properties with default values.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="workOrder">The WorkOrder for setting default values on.</param>
        /// <param name="technicianInfo">The logged in technician.</param>
        /// <param name="useMetadataDefaultValues">Determines whether it will use the data from the WorkOrder if the default values are null.</param>
        /// <returns>The WorkOrder with the specified default values set. Note that this is the same WorkOrder that got passed in as the first parameter.</returns>
        WorkOrder BuildWorkOrder(
            SecurityCredentials credentials,
            WorkOrder workOrder,
            TechnicianInfo technicianInfo,
            bool useMetadataDefaultValues
        );

        /// <summary>
        /// Sets the WorkOrder's status to the WorkOrderStatus with the specified localized name.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">The WorkOrder for setting the WorkOrderStatus for.</param>
        /// <param name="localizedStatusName">
        /// The localized name of the WorkOrderStatus to set on the WorkOrder.
        /// This should correspond to a WorkOrderStatus's LocalizedName property.
        /// </param>
        /// <returns>True if the WorkOrderStatus exists and the WorkOrder's status has been set. False otherwise.</returns>
        bool TrySetWorkOrderStatusByLocalizedName(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder,
            string localizedStatusName
        );

        /// <summary>
        /// Saves the WorkOrder and applies the ChangeManagementPolicy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedWorkOrder">The locked WorkOrder to be saved and to have the ChangeManagementPolicy applied to.</param>
        /// <param name="changeManagementPolicy">The ChangeManagementPolicy to apply to the specified WorkOrder.</param>
        /// <remarks>
        /// This will ignore WorkOrders that are inactive.
        /// </remarks>
        void PersistWorkOrder(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder lockedWorkOrder,
            ChangeManagementPolicy changeManagementPolicy
        );

        /// <summary>
        /// Saves the specified WorkOrder.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedWorkOrder">The locked WorkOrder to be saved.</param>
        /// <remarks>
        /// This will ignore WorkOrders that are inactive.
        /// </remarks>
        void PersistWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder);

        /// <summary>
        /// Deletes the WorkOrderType as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrderType">The WorkOrderType to be deleted.</param>
        void DeleteWorkOrderType(SecurityCredentials credentials, DBSession dbSession, WorkOrderType workOrderType);

        /// <summary>
        /// Copies the WorkOrder a specified number of times.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="sourceWorkOrder">The WorkOrder to be copied.</param>
        /// <param name="numberOfCopies">The number of copies to be created.</param>
        /// <param name="copyAssignments">Copy the source work order's assignments, yes or no/</param>
        /// <param name="copyAttachments">Copy the source work order's attachments, yes or no.</param>
        /// <param name="changeManagementPoliciesByWorkOrder">The ChangeManagementPoliciesByWorkOrder to apply to any new WorkOrders created.</param>
        /// <param name="newWorkOrderIds">A collection of ids for the newly created WorkOrders.</param>
        /// <param name="copyWorkOrderResult">The result of copying the work order.</param>
        /// <returns>True if all copy operations were successful. False otherwise.</returns>
        bool TryCopyWorkOrder(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder sourceWorkOrder,
            int numberOfCopies,
            bool copyAssignments,
            bool copyAttachments,
            ChangeManagementPoliciesByWorkOrder changeManagementPoliciesByWorkOrder,
            out IdCollection newWorkOrderIds,
            out CopyWorkOrderResult copyWorkOrderResult
        );

        /// <summary>
        /// Copies the WorkOrder a specified number of times.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderId">The ID of the WorkOrder to be copied.</param>
        /// <param name="numberOfCopies">The number of copies to be created.</param>
        /// <param name="copyAssignments">Copy the source work order's assignments, yes or no/</param>
        /// <param name="copyAttachments">Copy the source work order's attachments, yes or no.</param>
        /// <param name="newWorkOrderIds">A collection of ids for the newly created WorkOrders.</param>
        /// <param name="copyWorkOrderResult">The result of copying the work order.</param>
        /// <returns>True if all copy operations were successful. False otherwise.</returns>
        bool TryCopyWorkOrder(
            SecurityCredentials credentials,
            DBSession session,
            int workOrderId,
            int numberOfCopies,
            bool copyAssignments,
            bool copyAttachments,
            out IdCollection newWorkOrderIds,
            out CopyWorkOrderResult copyWorkOrderResult
        );

        /// <summary>
        /// Deletes the specified WorkOrders.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderIds">The IDs of the WorkOrders to delete.</param>
        /// <param name="outcome">Specifies the outcome of the operation.</param>
        void DeleteWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds, out DeleteWorkOrdersOutcome outcome);

        /// <summary>
        /// Deletes the specified WorkOrders.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderIdsToDelete">The IDs of the WorkOrders to delete.</param>
        /// <param name="acquireLockFirst">A flag indicating whether or not to obtain a lock on each WorkOrder prior to deleting it.</param>
        /// <param name="failedToLockIds">The IDs of WorkOrders that could not be locked.</param>
        void DeleteWorkOrdersInBatch(
            SecurityCredentials credentials,
            DBSession session,
            IdCollection workOrderIdsToDelete,
            bool acquireLockFirst,
            out IdCollection failedToLockIds
        );

        /// <summary>
        /// Promotes the specified Assignment to an Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="assignmentId">The ID of the Assignment to be promoted.</param>
        /// <returns>The Incident created from the specified Assignment.</returns>
        Incident PromoteAssignment(SecurityCredentials credentials, DBSession session, int assignmentId);

        /// <summary>
        /// Determines if the specified Assignment is the last open Assignment for its parent Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="assignment">The Assignment in question.</param>
        /// <returns>True if the specified Assignment is the only open Assignment currently attached to its parent Incident, false otherwise.</returns>
        bool IsLastOpenAssignment(SecurityCredentials credentials, DBSession session, Assignment assignment);

        /// <summary>
        /// Returns all open Assignment IDs attached to the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="parentIncidentId">The ID of the Incident to retrieve open Assignment IDs for.</param>
        /// <returns>A collection of all the open Assignment IDs attached to the specified Incident.</returns>
        IdCollection GetAllOpenAssignmentIds(SecurityCredentials credentials, int parentIncidentId);

        /// <summary>
        /// Change the status of a work order to a specific status preserving any current work order notes.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedWorkOrder">The locked WorkOrder to have its status changed.</param>
        /// <param name="technician">The logged in user.</param>
        /// <param name="newStatus">The new WorkOrderStatus.</param>
        /// <param name="note">The note attempting new status.</param>
        /// <param name="enteredCompletionDate">Attempting to close with entered completion date, otherwise uses current time.</param>
        void ChangeWorkOrderStatus(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder lockedWorkOrder,
            Technician technician,
            WorkOrderStatus newStatus,
            WorkOrderNote note,
            DateTime? enteredCompletionDate
        );

        /// <summary>
        /// Change the status of a work order to a specific status preserving any current work order notes.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Database connection.</param>
        /// <param name="workOrderId">The ID of the WorkOrder to have its status changed.</param>
        /// <param name="technician">The logged in user.</param>
        /// <param name="newStatus">The new WorkOrderStatus.</param>
        /// <param name="note">The note attempting new status.</param>
        /// <param name="enteredCompletionDate">Attempting to close with entered completion date, otherwise uses current time.</param>
        void ChangeWorkOrderStatus(
            SecurityCredentials credentials,
            DBSession session,
            int workOrderId,
            Technician technician,
            WorkOrderStatus newStatus,
            WorkOrderNote note,
            DateTime? enteredCompletionDate
        );

        /// <summary>
        /// Change the status of a work order to a specific status preserving any current work order notes.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedWorkOrder">The locked WorkOrder to have its status changed.</param>
        /// <param name="technicianInfo">The info for the logged in user.</param>
        /// <param name="newStatus">The new WorkOrderStatus.</param>
        /// <param name="note">The note attempting new status.</param>
        /// <param name="enteredCompletionDate">Attempting to close with entered completion date, otherwise uses current time.</param>
        void ChangeWorkOrderStatus(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder lockedWorkOrder,
            TechnicianInfo technicianInfo,
            WorkOrderStatus newStatus,
            WorkOrderNote note,
            DateTime? enteredCompletionDate
        );

        /// <summary>
        /// Change the status of a work order to a specific status preserving any current work order notes.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Database connection.</param>
        /// <param name="workOrderId">The ID of the WorkOrder to have its status changed.</param>
        /// <param name="technicianInfo">The info for the logged in user.</param>
        /// <param name="newStatus">The new WorkOrderStatus.</param>
        /// <param name="note">The note attempting new status.</param>
        /// <param name="enteredCompletionDate">Attempting to close with entered completion date, otherwise uses current time.</param>
        void ChangeWorkOrderStatus(
            SecurityCredentials credentials,
            DBSession session,
            int workOrderId,
            TechnicianInfo technicianInfo,
            WorkOrderStatus newStatus,
            WorkOrderNote note,
            DateTime? enteredCompletionDate
        );

        /// <summary>
        /// Closes the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedIncident">The locked Incident to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the Incident and its Assignments.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technician">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        void CloseIncident(
            SecurityCredentials credentials,
            DBSession session,
            Incident lockedIncident,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            Technician technician,
            WorkOrderNote note
        );

        /// <summary>
        /// Closes the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">The ID of the Incident to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the Incident and its Assignments.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technician">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        void CloseIncident(
            SecurityCredentials credentials,
            DBSession session,
            int incidentId,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            Technician technician,
            WorkOrderNote note
        );

        /// <summary>
        /// Closes the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedIncident">The locked Incident to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the Incident and its Assignments.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technicianInfo">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        void CloseIncident(
            SecurityCredentials credentials,
            DBSession session,
            Incident lockedIncident,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            TechnicianInfo technicianInfo,
            WorkOrderNote note
        );

        /// <summary>
        /// Closes the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">The ID of the Incident to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the Incident and its Assignments.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technicianInfo">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        void CloseIncident(
            SecurityCredentials credentials,
            DBSession session,
            int incidentId,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            TechnicianInfo technicianInfo,
            WorkOrderNote note
        );

        /// <summary>
        /// Closes the specified Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedAssignment">The locked Assignment to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the specified Assignment.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technician">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        /// <param name="closeParent">Flag to determine whether to close the parent Incident if the specified Assignment is its last open Assignment.</param>
        void CloseAssignment(
            SecurityCredentials credentials,
            DBSession session,
            Assignment lockedAssignment,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            Technician technician,
            WorkOrderNote note,
            bool closeParent
        );

        /// <summary>
        /// Closes the specified Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="assignmentId">The ID of the Assignment to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the specified Assignment.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technician">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        /// <param name="closeParent">Flag to determine whether to close the parent Incident if the specified Assignment is its last open Assignment.</param>
        void CloseAssignment(
            SecurityCredentials credentials,
            DBSession session,
            int assignmentId,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            Technician technician,
            WorkOrderNote note,
            bool closeParent
        );

        /// <summary>
        /// Closes the specified Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedAssignment">The locked Assignment to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the specified Assignment.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technicianInfo">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        /// <param name="closeParent">Flag to determine whether to close the parent Incident if the specified Assignment is its last open Assignment.</param>
        void CloseAssignment(
            SecurityCredentials credentials,
            DBSession session,
            Assignment lockedAssignment,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            TechnicianInfo technicianInfo,
            WorkOrderNote note,
            bool closeParent
        );

        /// <summary>
        /// Closes the specified Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="assignmentId">The ID of the Assignment to be closed.</param>
        /// <param name="status">The WorkOrderStatus to set on the specified Assignment.</param>
        /// <param name="enteredCompletionDate">Optional completion date if inputted from the UI.</param>
        /// <param name="technicianInfo">The Technician who caused the close action.</param>
        /// <param name="note">Close Note.</param>
        /// <param name="closeParent">Flag to determine whether to close the parent Incident if the specified Assignment is its last open Assignment.</param>
        void CloseAssignment(
            SecurityCredentials credentials,
            DBSession session,
            int assignmentId,
            WorkOrderStatus status,
            DateTime? enteredCompletionDate,
            TechnicianInfo technicianInfo,
            WorkOrderNote note,
            bool closeParent
        );

        /// <summary>
        /// Reopens the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedIncident">The locked Incident to be reopened.</param>
        /// <param name="status">The WorkOrderStatus to set on the specified Incident.</param>
        /// <param name="note">Reopen Note.</param>
        /// <param name="reopenAssignments">A flag indicating whether or not to reopen the Incident's Assignments that were originally closed which caused the Incident to be closed.</param>
        void ReopenIncident(
            SecurityCredentials credentials,
            DBSession session,
            Incident lockedIncident,
            WorkOrderStatus status,
            WorkOrderNote note,
            bool reopenAssignments
        );

        /// <summary>
        /// Reopens the specified Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">The ID of the Incident to be reopened.</param>
        /// <param name="status">The WorkOrderStatus to set on the specified Incident.</param>
        /// <param name="note">Reopen Note.</param>
        /// <param name="reopenAssignments">A flag indicating whether or not to reopen the Incident's Assignments that were originally closed which caused the Incident to be closed.</param>
        void ReopenIncident(
            SecurityCredentials credentials,
            DBSession session,
            int incidentId,
            WorkOrderStatus status,
            WorkOrderNote note,
            bool reopenAssignments
        );

        /// <summary>
        /// Reopens the specified Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedAssignment">The locked Assignment to be reopend.</param>
        /// <param name="status">The WorkOrderStatus to set on the Assignment.</param>
        /// <param name="note">Reopen Note.</param>
        void ReopenAssignment(
            SecurityCredentials credentials,
            DBSession session,
            Assignment lockedAssignment,
            WorkOrderStatus status,
            WorkOrderNote note
        );

        /// <summary>
        /// Reopens the specified Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="assignmentId">The ID of the Assignment to be reopened.</param>
        /// <param name="status">The WorkOrderStatus to set on the Assignment.</param>
        /// <param name="note">Reopen Note.</param>
        void ReopenAssignment(
            SecurityCredentials credentials,
            DBSession session,
            int assignmentId,
            WorkOrderStatus status,
            WorkOrderNote note
        );

        /// <summary>
        /// Returns an assign to incident summary.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">The id of the incident in which we query to retrieve summary.</param>
        /// <returns>The assign to incident summary.</returns>
        string GetAssignToIncidentSummary(
            SecurityCredentials credentials,
            DBSession session,
            int incidentId
        );

        /// <summary>
        /// Assigns the specified WorkOrderIds to the specified Incident.  If any of the WorkOrderIds
        /// represent Incidents that have Assignments, then all their Assignments will be applied to
        /// the Incident ID as well.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderIds">
        /// The ids of the WorkOrders to set to be children of the specified parent Incident.  If any of these
        /// ids represent child Incidents, then all their Assignments will be applied to the specified parent
        /// Incident as well.
        /// </param>
        /// <param name="parentIncidentId">The id of the Incident to receive the Assignments of the specified WorkOrderIds.</param>
        /// <param name="technicianInfo">The logged in technician.</param>
        /// <returns>A result indicating whether failures occurred.</returns>
        AssignToIncidentResult AssignToIncident(
            SecurityCredentials credentials,
            DBSession session,
            IdCollection workOrderIds,
            int parentIncidentId,
            TechnicianInfo technicianInfo
        );
        
        /// <summary>
        /// Converts the specified Incident to an Assignment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedIncident">The locked Incident to be converted to an Assignment.</param>
        /// <param name="parentIncident">The parent Incident that will receive the converted Assignment.</param>
        /// <returns>The converted Assignment.</returns>
        Assignment ConvertIncidentToAssignment(
            SecurityCredentials credentials,
            DBSession session,
            Incident lockedIncident,
            Incident parentIncident
        );

        /// <summary>
        /// Creates an Incident from the specified locked Assignment and returns it. Like the other
        /// methods here that take a "locked" argument, the caller is expected to hold the lock on
        /// the Assignment before calling. PromoteAssignment also returns an Incident, but it takes
        /// an assignment ID rather than an Assignment object.
        /// </summary>
        Incident CreateIncidentFromAssignment(
            SecurityCredentials credentials,
            DBSession session,
            Assignment lockedAssignment
        );
        
        /// <summary>
        /// Builds an Assignment using the specified parent Incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="parentIncident">The parent used to build the Assignment off.</param>
        /// <returns>The built Assignment.</returns>
        Assignment BuildAssignment(SecurityCredentials credentials, Incident parentIncident);

        /// <summary>
        /// Apply a specific template to a specified incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedIncident">The incident to apply the template to.</param>
        /// <param name="incidentTemplate">The template to be applied.</param>
        /// <param name="loggedInTechnician">The info for the logged in user.</param>
        /// <param name="applyAllTemplateFields">Specifies whether to apply all template fields or just default values.</param>
        /// <remarks>
        /// Applying just default values is equivalent to building the incident just without saving the incident.
        /// </remarks>
        void ApplyIncidentTemplate(SecurityCredentials credentials, DBSession session, Incident lockedIncident, IncidentTemplate incidentTemplate, TechnicianInfo loggedInTechnician, bool applyAllTemplateFields);
        
        /// <summary>
        /// Saves all pending Assignments for an Incident.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedIncident">The locked Incident to have the pending Assignments saved off of.</param>
        void PersistPendingAssignments(SecurityCredentials credentials, DBSession session, Incident lockedIncident);

        /// <summary>
        /// Calculates the billing information for the specified WorkOrder.
        /// All of the work order's estimated and actual hours are included when determining the billable hours.
        /// This calculation also will set the WorkOrder's billing information.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderPolicyFields">Provides necessary billing information.</param>
        void CalculateBilling(SecurityCredentials credentials, DBSession session, IWorkOrderPolicyFields workOrderPolicyFields);
        
        /// <summary>
        /// Calculates the billing information for the specified WorkOrder.
        /// All of the work order's estimated and actual hours are included when determining the billable hours.
        /// This calculation also will set the WorkOrder's billing information.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedWorkOrder">Work Order used to retrieve billing information from.</param>
        void CalculateBilling(SecurityCredentials credentials, DBSession session, WorkOrder lockedWorkOrder);

        /// <summary>
        /// Deletes the Solution with the specified ID as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="solutionId">ID of the Solution to be deleted.</param>
        void DeleteSolution(SecurityCredentials credentials, DBSession session, int solutionId);

        /// <summary>
        /// Deletes the specified Solution as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockedSolution">The locked Solution to be deleted.</param>
        void DeleteSolution(SecurityCredentials credentials, DBSession session, Solution lockedSolution);

        /// <summary>
        /// Executes all of the work order requestor changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">Work Order used to retrieve modified information from.</param>
        void HandleWorkOrderRequestorChanged(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order requestor changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleWorkOrderRequestorChanged(
            SecurityCredentials credentials,
            DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order assigned technician changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">Work Order used to retrieve modified information from.</param>
        void HandleAssignedTechnicianChanged(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order estimated or actual total hours policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">Work Order used to retrieve billing information from.</param>
        void HandleHoursChange(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order assignment billing policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">Work Order used to retrieve billing information from.</param>
        void HandleAssignmentBillingChanged(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order asset changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">Work Order used to retrieve modified information from.</param>
        void HandleWorkOrderAssetChanged(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order asset changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleWorkOrderAssetChanged(
            SecurityCredentials credentials,
            DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order department changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        /// <param name="department">The new department for the Work Order.</param>
        /// <param name="departmentInfos">The collection of departments related to the Work Order's company and building.</param>
        /// <param name="departmentNumberInfos">The collection of department numbers related to the Work Order's requestor.</param>
        void HandleWorkOrderDepartmentChanged(
            SecurityCredentials credentials,
            DBSession session,
            WorkOrder workOrder,
            DepartmentInfo department,
            DepartmentInfoCollection departmentInfos,
            DepartmentNumberInfoCollection departmentNumberInfos
        );

        /// <summary>
        /// Executes all of the work order department changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="department">The new department for the Work Order.</param>
        /// <param name="departmentInfos">The collection of departments related to the Work Order's company and building.</param>
        /// <param name="departmentNumberInfos">The collection of department numbers related to the Work Order's requestor.</param>
        void HandleWorkOrderDepartmentChanged(
            SecurityCredentials credentials,
            DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields,
            DepartmentInfo department,
            DepartmentInfoCollection departmentInfos,
            DepartmentNumberInfoCollection departmentNumberInfos
        );

        /// <summary>
        /// Executes all of the work order department number changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        /// <param name="departmentNumberInfo">The new department number for the Work Order.</param>
        /// <param name="departmentInfos">The collection of departments related to the Work Order's company and building.</param>
        /// <param name="departmentNumberInfos">The collection of department numbers related to the Work Order's requestor.</param>
        void HandleWorkOrderDepartmentNumberChanged(
                SecurityCredentials credentials,
                DBSession session,
                WorkOrder workOrder,
                DepartmentNumberInfo departmentNumberInfo,
                DepartmentInfoCollection departmentInfos,
                DepartmentNumberInfoCollection departmentNumberInfos
        );

        /// <summary>
        /// Executes all of the work order department number changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="departmentNumberInfo">The new department number for the Work Order.</param>
        /// <param name="departmentInfos">The collection of departments related to the Work Order's company and building.</param>
        /// <param name="departmentNumberInfos">The collection of department numbers related to the Work Order's requestor.</param>
        void HandleWorkOrderDepartmentNumberChanged(
            SecurityCredentials credentials,
            DBSession session,
            IWorkOrderPolicyFields workOrderPolicyFields,
            DepartmentNumberInfo departmentNumberInfo,
            DepartmentInfoCollection departmentInfos,
            DepartmentNumberInfoCollection departmentNumberInfos
        );

        /// <summary>
        /// Executes all of the work order priority changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandlePriorityChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order priority changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandlePriorityChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order location changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandleLocationChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order location changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleLocationChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order type changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandleTypeChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order type changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleTypeChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order sub-type changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandleSubTypeChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order sub-type changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleSubTypeChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order category changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandleCategoryChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order category changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleCategoryChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order expected completion date changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandleExpectedCompletionDateChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order expected completion date changed policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandleExpectedCompletionDateChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes all of the work order eligible for matching criteria policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void HandlePolicyMatchingCriteriaChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes all of the work order eligible for matching criteria policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        void HandlePolicyMatchingCriteriaChanged(
            SecurityCredentials credentials,
            DBSession dbSession,
            IWorkOrderPolicyFields workOrderPolicyFields
        );

        /// <summary>
        /// Executes the work order lifecycle policy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void ExecuteWorkOrderLifecyclePolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Executes the skill routing policy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve modified information from.</param>
        void ExecuteSkillRoutingPolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder
        );

        /// <summary>
        /// Refresh the notes collection with newer notes that may exist since the work order was originally retrieved.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrder">The WorkOrder to refresh notes for.</param>
        void RefreshWorkOrderNotes(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Checks if the selected work order type, subtype and category is a valid combination.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder used to retrieve type combination from.</param>
        /// <returns>true if work order category is valid</returns>
        bool IsValidTypeCombination(SecurityCredentials credentials, DBSession dbSession, WorkOrder workOrder);

        /// <summary>
        /// Builds a message from a new E-Mail to Requestor or E-Mail to Technician note and the corresponding HD_Notification_Template.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">The work order that the new message note should be sent for. </param>
        /// <param name="note">The new email message work order note.</param>
        /// <returns>The new message object based on the send option (To Requestor or Technician).</returns>
        Message BuildManualNotificationMessageFromTemplate(SecurityCredentials credentials, DBSession session, WorkOrder workOrder, EmailMessageWorkOrderNote note);

        /// <summary>
        /// Gets the template associated with a manually generated work order email notification note.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="recipientType">The type of recipient the email notification will be sent to. (To Requestor or To Technician)</param>
        /// <returns>The associated template</returns>
        Template GetManualNotificationTemplate(SecurityCredentials credentials, DBSession session, RecipientType recipientType);

        /// <summary>
        /// Sends off the recipient associated with the new email message work order note and corresponding work order after the work order notes are refreshed.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="note">The new email message work order note.</param>
        void SendWorkOrderMessageNoteNotification(SecurityCredentials credentials, DBSession session, EmailMessageWorkOrderNote note);

        /// <summary>
        /// Searches against all Help Desk Work Orders.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchTerms">The string to search for.  It may contain &quot;wildcard&quot; characters. Case insensitive.</param>
        /// <returns>An initialized SearchHandler for Help Desk Work Orders.</returns>
        SearchHandler SearchHelpDesk(SecurityCredentials credentials, DBSession session, string searchTerms);

        /// <summary>
        /// Retrieves the data for the specified SearchHandler.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchHandler">The SearchHandler to retrieve the data for.</param>
        /// <returns>A DataSet containing the data for the results.</returns>
        DataSet GetHelpDeskSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Searches against Incidents.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchTerms">The string to search for.  It may contain &quot;wildcard&quot; characters. Case insensitive.</param>
        /// <returns>An initialized SearchHandler for Help Desk Incidents.</returns>
        SearchHandler SearchIncidents(SecurityCredentials credentials, DBSession session, string searchTerms);

        /// <summary>
        /// Retrieves the data for the specified SearchHandler.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchHandler">The SearchHandler to retrieve the data for.</param>
        /// <returns>A DataSet containing the data for the results.</returns>
        DataSet GetIncidentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Searches against Solutions.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchTerms">The string to search for.  It may contain &quot;wildcard&quot; characters. Case insensitive.</param>
        /// <returns>An initialized SearchHandler for Solutions.</returns>
        SearchHandler SearchSolutions(SecurityCredentials credentials, DBSession session, string searchTerms);

        /// <summary>
        /// Retrieves the data for the specified SearchHandler.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchHandler">The SearchHandler to retrieve the data for.</param>
        /// <returns>A DataSet containing the data for the results.</returns>
        DataSet GetSolutionSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Retrieves the data for the specified SearchHandler.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchHandler">The SearchHandler to retrieve the data for.</param>
        /// <returns>A DataSet containing the data for the results.</returns>
        DataSet GetEndUserSolutionSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// Delete both child topics and child solutions.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="topic">Parent topic to be deleted with.</param>
        /// <returns>A flag indicating the method has deleted both child topics and child solutions from database.</returns>
        bool DeleteTopicsInBatch(SecurityCredentials credentials, DBSession dbSession, KnowledgeBaseType topic);

        /// <summary>
        /// Retrieves topics and solutions that are nested within the specified parent topic.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="topic">The ID of the parent topic to search under.</param>
        /// <param name="topics">Child level topics return.</param>
        /// <param name="solutions">Child level solutions return.</param>
        /// <returns>A flag indicating the method has retrieved child items from database without errors.</returns>
        /// <remarks>
        /// The retrieved items will not be locked.
        /// You can retrieve all levels of the related child topics by calling this method recursively.
        /// </remarks>
        bool EnumerateTopicsChildren(SecurityCredentials credentials, DBSession dbSession, KnowledgeBaseType topic, out IdCollection topics, out IdCollection solutions);
        
        
        /// <summary>
        /// Retrieves topics and solutions that are nested within the specified parent topic.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="topicId">The ID of the parent topic to search under.</param>
        /// <param name="solutionStateType">The state of solution.</param>
        /// <returns>A flag indicating the method has retrieved child items from database without errors.</returns>
        /// <remarks>
        /// The retrieved items will not be locked.
        /// You can retrieve all levels of the related child topics by calling this method recursively.
        /// </remarks>
        bool SetSolutionStateForTopic(SecurityCredentials credentials, DBSession dbSession, int topicId, SolutionStateType solutionStateType); 


        /// <summary>
        /// Set Solution State for a given solution
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="solutionId">Id of the solution which we need to set the state for</param>
        /// <param name="solutionStateType">The type (state) of solution.</param>
        void SetSolutionState(SecurityCredentials credentials, DBSession dbSession, int solutionId, SolutionStateType solutionStateType); 

        /// <summary>
        /// Executes a Request for Requestor manual email.
        /// 
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder to email to.</param>
        /// <param name="requestForChange">Request for Change associated with the work order.</param>
        void SendRequestorManualEmail(
                SecurityCredentials credentials,
                DBSession dbSession,
                WorkOrder workOrder,
                RequestForChange requestForChange
            );

        /// <summary>
        /// Executes a Request for Technician manual email.
        /// 
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">WorkOrder to email to.</param>
        /// <param name="requestForChange">Request for Change associated with the work order.</param>
        void SendTechnicianManualEmail(
                SecurityCredentials credentials,
                DBSession dbSession,
                WorkOrder workOrder,
                RequestForChange requestForChange
            );

        /// <summary>
        /// Executes a Request for Technician manual email.
        /// 
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrder">Work Order to text to.</param>
        /// <param name="requestForChange">Request for Change associated with the work order.</param>
        void SendTechnicianManualTextMessage(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrder workOrder,
            RequestForChange requestForChange
            );

        /// <summary>
        /// Adds an attachment to the WorkOrder.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrderId">The ID of the WorkOrder to add the attachment to.</param>
        /// <param name="attachmentName">The name of the attachment.</param>
        /// <param name="fileContent">The content of the attachment.</param>
        void AddWorkOrderAttachment(SecurityCredentials credentials, DBSession dbSession, int workOrderId, string attachmentName, FileContent fileContent);

        /// <summary>
        /// Gets the item attachment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">database session</param>
        /// <param name="attachmentName">attachment name</param>
        /// <returns>attachment data stream</returns>
        FileContent GetWorkOrderAttachment(SecurityCredentials credentials, DBSession dbSession, int workOrderId, string attachmentName);

        /// <summary>
        /// Gets the item attachment.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">database session</param>
        /// <param name="attachmentName">attachment name</param>
        /// <returns>attachment data stream</returns>
        FileContent GetSolutionAttachment(SecurityCredentials credentials, DBSession dbSession, int solutionId, string attachmentName);

        /// <summary>
        /// Stores all attachments on the template into the incident and assignments.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="incident"> Incident retrieved from internal store.</param>
        /// <param name="assignments">Assignments created from template.</param>
        void StoreAttachmentsFromTemplate(SecurityCredentials credentials, Incident incident, AssignmentCollection assignments);

        /// <summary>
        /// Persists the specified WorkOrderLifecyclePolicy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents current database connection.</param>
        /// <param name="workOrderLifecyclePolicy">WorkOrderLifecyclePolicy to be persisted.</param>
        void PersistWorkOrderLifecyclePolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrderLifecyclePolicy workOrderLifecyclePolicy);

        /// <summary>
        /// Deletes the specified workOrderLifecyclePolicy and ensures referential integrity.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents current database connection.</param>
        /// <param name="workOrderLifecyclePolicy">The specified workOrderLifecyclePolicy to be deleted.</param>
        void DeleteWorkOrderLifecyclePolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            WorkOrderLifecyclePolicy workOrderLifecyclePolicy);

        /// <summary>
        /// Persists the specified skill routing policy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="skillRoutingPolicy">The skill routing policy to be persisted.</param>
        void PersistSkillRoutingPolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            SkillRoutingPolicy skillRoutingPolicy);

        /// <summary>
        /// Deletes the specified skill routing policy and ensures referential integrity.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="skillRoutingPolicy">The skill routing policy to be deleted.</param>
        void DeleteSkillRoutingPolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            SkillRoutingPolicy skillRoutingPolicy);

        /// <summary>
        /// Tries to retrieve a technician which has the highest qualification according to the parameters.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="requestor">The requestor of the work order.</param>
        /// <param name="department">The department of the requestor.</param>
        /// <param name="location">The main work location of the requestor.</param>
        /// <param name="type">The work order type.</param>
        /// <param name="subType">The work order subtype.</param>
        /// <param name="category">The work order category.</param>
        /// <param name="priority">The work order priority.</param>
        /// <param name="skillRoutingTechnician">The technician with the highest qualification.</param>
        /// <returns>True if the skill routing technician has been retrieved successfully, false otherwise.</returns>
        bool TryGetSkillRoutingTechnician(
            SecurityCredentials credentials,
            DBSession dbSession,
            string requestor,
            string department,
            string location,
            string type,
            string subType,
            string category,
            string priority,
            out string skillRoutingTechnician);

        /// <summary>
        /// Returns whether the skill routing policy should be applied.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="requestor">The requestor of the work order.</param>
        /// <param name="department">The department of the requestor.</param>
        /// <param name="location">The main work location of the requestor.</param>
        /// <param name="type">The work order type.</param>
        /// <param name="subType">The work order subtype.</param>
        /// <param name="category">The work order category.</param>
        /// <param name="priority">The work order priority.</param>
        /// <param name="isWorkOrderNewAndUnsaved">The new and unsaved state of the work order.</param>
        /// <param name="hasSkillRoutingExecuted">Whether the skill routing policy has executed.</param>
        /// <param name="lastSkillRoutingTechnician">The last skill routing technician.</param>
        /// <param name="assignedTechnician">The assigned technician of the work order.</param>
        /// <param name="newSkillRoutingTechnician">The new skill routing technician.</param>
        /// <returns>True if skill routing policy should be applied, false otherwise.</returns>
        bool ShouldApplySkillRoutingPolicy(
            SecurityCredentials credentials,
            DBSession dbSession,
            string requestor,
            string department,
            string location,
            string type,
            string subType,
            string category,
            string priority,
            bool isWorkOrderNewAndUnsaved,
            bool hasSkillRoutingExecuted,
            string lastSkillRoutingTechnician,
            string assignedTechnician,
            out string newSkillRoutingTechnician);

        /// <summary>
        /// Retrieves the rate for the specified technician, falling back on the default technician rate if necessary.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="technicianInfo">The technician to retrieve the rate for.</param>
        /// <returns>The technician's rate if not null.  Otherwise, the default technician rate.  Could result in a null value being returned.</returns>
        double? GetTechnicianRate(SecurityCredentials credentials, DBSession session, TechnicianInfo technicianInfo);

        /// <summary>
        /// Determines if an equivalent policy already exists relating to the current policy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="policy">The policy to check for existence off</param>
        /// <param name="duplicatePolicy">The existing equivalent policy.</param>
        /// <returns>True if an equivalent policy exists, false otherwise.</returns>
        bool IsDuplicatePolicyCriteria(
            SecurityCredentials credentials,
            DBSession dbSession,
            RulesPolicy policy,
            out RulesPolicy duplicatePolicy);

        /// <summary>
        /// Determines if an equivalent policy already exists relating to the current policy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="policy">The policy to check for existence off</param>
        /// <returns>True if an equivalent policy exists, false otherwise.</returns>
        bool IsDuplicatePolicyName(
            SecurityCredentials credentials,
            DBSession dbSession,
            RulesPolicy policy);

        /// <summary>
        /// Searches against KnowledgeBases.
        /// </summary>
        /// <param name="credentials">User credentials.</param>
        /// <param name="searchTerms">The search criteria.</param>
        /// <param name="isTechnician">Is user Technician or Site Administrator.</param>
        /// <returns>A KnowledgeBaseSearchHandler object containing all the KnowledgeBase articles that match the search query.</returns>
        KnowledgeBaseSearchHandler SearchKnowledgeBase(SecurityCredentials credentials, string searchTerms, bool isTechnician);

        /// <summary>
        /// Retrieves the data for the specified SearchHandler.
        /// </summary>
        /// <param name="credentials">User credentials.</param>
        /// <param name="searchHandler">Object containing all the KnowledgeBases that match the search query.</param>
        /// <returns>A DataSet containing all the KnowledgeBase articles that match the search query.</returns>
        object GetKnowledgeBaseSearchResults(SecurityCredentials credentials, KnowledgeBaseSearchHandler searchHandler);

        /// <summary>
        /// Determines if an email request matches any policies.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="message">The email message.</param>
        /// <param name="matchingEmailRequestPolicy">The matching email request policy, if found.</param>
        /// <returns>True if a policy has been found, false otherwise.</returns>
        bool TryGetPolicy(SecurityCredentials credentials, DBSession session, Message message, out EmailRequestPolicy matchingEmailRequestPolicy);
        
        /// <summary>
        /// Executes the email request policy.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="message">The email message.</param>
        void ExecuteEmailRequestPolicy(SecurityCredentials credentials, DBSession session, Message message);

        /// <summary>
        /// Builds a work order/incident summary in the right locale.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="message">The email message.</param>
        /// <returns>The summary string.</returns>
        string BuildLocalizedEmailSummary(SecurityCredentials credentials, DBSession session, Message message);

        /// <summary>
        /// Runs through all messages looking for messages to create new HelpDesk incidents.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        /// <param name="session">Represents the current database connection.</param>
        void CheckEmailRequestMessages(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Saves the EmailRequestPolicy to the database.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="emailRequestPolicy">The email request policy to save.</param>
        void PersistEmailRequestPolicy(SecurityCredentials credentials, DBSession session, EmailRequestPolicy emailRequestPolicy);

        /// <summary>
        /// Deletes the Email Request Policy from the database.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="emailRequestPolicy">The email request policy to delete.</param>
        void DeleteEmailRequestPolicy(SecurityCredentials credentials, DBSession session, EmailRequestPolicy emailRequestPolicy);

        /// <summary>
        /// Stops the mail monitor thread and waits for it to complete.
        /// </summary>
        /// <param name="credentials">Security credentials.</param>
        void StopAndWaitForMailMonitorToCompleteIfRunning(SecurityCredentials credentials);
                
        /// <summary>
        /// Determines the due date for a work order.
        /// </summary>
        /// <param name="credentials">The security credentials.</param>
        /// <param name="session">The database session.</param>
        /// <param name="dateTime">The submitted on date date.</param>
        /// <param name="days">The number of days in the expected response time.</param>
        /// <param name="hours">The number of hours in the expected response time.</param>
        /// <param name="minutes">The number of minutes in the expected response time.</param>
        /// <param name="shouldObeyOperatingSchedule">determines if the expected due date should respect the master operating schedule.</param>
        /// <returns>The expected due date.</returns>
        DateTime AddTimeToDateTime(SecurityCredentials credentials, DBSession dbSession, DateTime dateTime, int days, int hours, int minutes, bool shouldObeyOperatingSchedule);

        /// <summary>
        /// Gets all the parent level work order types and work order categories, in the current language, with an ID which does not have a help desk tree.
        /// </summary>
        /// <param name="credentials">The security credentials.</param>
        /// <param name="dbSession">The database session.</param>
        /// <returns>All work order type info in the current language.</returns>
        WorkOrderTypeInfoCollection GetAllParentWorkOrderTypeInfos(SecurityCredentials credentials, DBSession dbSession);

        /// <summary>
        /// Gets all the work order sub-types, in the current language.
        /// </summary>
        /// <param name="credentials">The security credentials.</param>
        /// <param name="dbSession">The database session.</param>
        /// <returns>All work order sub-type info in the current language.</returns>
        WorkOrderTypeInfoCollection GetAllWorkOrderSubTypeInfos(SecurityCredentials credentials, DBSession dbSession);

        /// <summary>
        /// Gets all the work order categories, in the current language.
        /// </summary>
        /// <param name="credentials">The security credentials.</param>
        /// <param name="dbSession">The database session.</param>
        /// <returns>All work order type info in the current language.</returns>
        WorkOrderTypeInfoCollection GetAllWorkOrderCategoryInfos(SecurityCredentials credentials, DBSession dbSession); 

        /// <summary>
        /// Gets all incidents from a collection of work orders.
        /// </summary>
        /// <param name="credentials">The currently logged in user.</param>
        /// <param name="session">The session that the user is logged into.</param>
        /// <param name="workOrderIds">The associated collection of work orders.</param>
        /// <returns>A collection of all of the incidents in a work order collection.</returns>
        IdCollection GetParentIncidents(SecurityCredentials credentials, DBSession session, IdCollection workOrderIds);

        /// <summary>
        /// Deletes the specified root level WorkOrderSla as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="serviceLevelAgreement">The root level WorkOrderSla to be deleted.</param>
        void DeleteServiceLevelAgreement(SecurityCredentials credentials, DBSession dbSession, ServiceLevelAgreement serviceLevelAgreement);

        /// Handles the event when a Health item status changes.
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="healthItem">The health item that was changed.</param>
        /// <param name="oldStatusType">The old status of the health item.</param>
        /// <remarks>This will cause the HD_Event_Health_Item table to be updated as well.</remarks>
        void HandleHealthItemStatusChanged(SecurityCredentials credentials, DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType);

        /// <summary>
        /// Retrieves the work order description.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrderId">The id of the work order.</param>
        /// <returns>The work order description.</returns>
        WorkOrderNoteInfo FindWorkOrderDescription(SecurityCredentials credentials, DBSession dbSession, int workOrderId);

        /// <summary>
        /// Retrieves the last work order note.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrderId">The id of the work order.</param>
        /// <returns>The last work order note.</returns>
        WorkOrderNoteInfo FindLastWorkOrderNote(SecurityCredentials credentials, DBSession dbSession, int workOrderId);

        /// <summary>
        /// Verifies if the current work order can be opened.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrderId">The id of the work order.</param>
        /// <param name="failureReason">The reason for the failure.</param>
        /// <returns>True if the work order can be opened.  False otherwise.</returns>
        bool VerifyOpenWorkOrderAction(SecurityCredentials credentials, DBSession dbSession, int workOrderId, out OpenWorkOrderFailureReason failureReason);

        /// <summary>
        /// Returns a preview for a work order.  The html structure matches the client side template preview for a work order.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="workOrderId">The id of the work order.</param>
        /// <returns>The work order preview.</returns>
        string GetWorkOrderPreview(SecurityCredentials credentials, DBSession dbSession, int workOrderId);

        /// <summary>
        /// Returns a preview for a solution.  The html structure matches the client side template preview for a solution.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="dbSession">Represents the current database connection.</param>
        /// <param name="solutionId">The id of the solution.</param>
        /// <returns>The solution preview.</returns>
        string GetSolutionPreview(SecurityCredentials credentials, DBSession dbSession, int solutionId);

        #region For BrowserTaskView

        /// <summary>
        /// Searches against all KnowledgeBases.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchTerms">The string to search for.  It may contain &quot;wildcard&quot; characters. Case insensitive.</param>
        /// <returns>An initilized KnowledgeBaseSearchHandler for KnowledgeBases.</returns>
        KnowledgeBaseSearchHandler SearchKnowledgeBase2(SecurityCredentials credentials, DBSession session, string searchTerms);

        /// <summary>
        /// Retrieves the data for the specified SearchHandler.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="searchHandler">The searchHandler to retrieve the data for.</param>
        /// <returns>A DataSet containing the data for the results.</returns>
        DataSet GetKnowledgeBaseSearchResults2(SecurityCredentials credentials, DBSession session, KnowledgeBaseSearchHandler searchHandler);

        /// <summary>
        /// Gets the event policy and SLA name.
        /// </summary>
        /// <param name="credentials">The credentials.</param>
        /// <param name="session">The session.</param>
        /// <param name="workOrder">The work order.</param>
        string GetEventPolicyAndSlaName(SecurityCredentials credentials, DBSession session, WorkOrder workOrder);
        #endregion For BrowserTaskView

        #region Incident Methods

        /// <summary>
        /// Deletes the specified Incident as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The Incident to be deleted.</param>
        /// <remarks>
        /// All Assignment's for the Incident will also be deleted and all of their associated objects as well.
        /// </remarks>
        void DeleteIncident(SecurityCredentials credentials, DBSession session, Incident o);

        /// <summary>
        /// Retrieves the Incident for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the Incident to retrieve.</param>
        /// <returns>The Incident for the specified ID.</returns>
        Incident GetIncident(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the Incident for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the Incident to retrieve.</param>
        /// <param name="obtainLock">Flag used to determine whether to obtain a lock.</param>
        /// <returns>The Incident for the specified ID.</returns>
        Incident GetIncident(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Obtains a lock on the Incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The Incident to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockIncident(SecurityCredentials credentials, DBSession session, Incident lockableObject);

        /// <summary>
        /// Releases the specified Incident's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked Incident to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockIncident(SecurityCredentials credentials, DBSession session, Incident lockableObject);

        /// <summary>
        /// Converts the specified Incident Information object into an Incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The Incident Information to be converted.</param>
        /// <returns>The correct Incident representation given the specified Incident Local.</returns>
        Incident Convert(SecurityCredentials credentials, DBSession session, IncidentInfo info);

        /// <summary>
        /// Gets the count of all assignments of an incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">The ID of the Incident to query</param>
        /// <returns>The count of all assignments of an incident.</returns>
        int GetAssignmentsCount(SecurityCredentials credentials, DBSession session, int incidentId);

        /// <summary>
        /// Gets the count of the open assignments of an incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">The ID of the Incident to query</param>
        /// <returns>The count of the open assignments of an incident.</returns>
        int GetOpenAssignmentsCount(SecurityCredentials credentials, DBSession session, int incidentId);

        /// <summary>
        /// Searches for all open Assignments using the specified criteria.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">Identifier for the incident.</param>
        /// <returns>An AssignmentCollection of open Assignments.</returns>
        AssignmentCollection FindOpenAssignments(SecurityCredentials credentials, DBSession session, int incidentId);

        /// <summary>
        /// Retrieves all the open Assignment summaries for the specified parent ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="parentId">The ID of the parent assignment.</param>
        /// <returns>A collection of WorkOrderSummaries</returns>
        IList FindAssignmentSummaries(SecurityCredentials credentials, DBSession session, int parentId);

        #endregion Incident Methods

        #region Assignment Methods

        /// <summary>
        /// Deletes the specified Assignment as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The Assignment to be deleted.</param>
        void DeleteAssignment(SecurityCredentials credentials, DBSession session, Assignment o);

        /// <summary>
        /// Retrieves the Assignment for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the Assignment to retrieve.</param>
        /// <returns>The Assignment for the specified ID.</returns>
        Assignment GetAssignment(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the Assignment for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the Assignment to retrieve.</param>
        /// <param name="obtainLock">Flag used to determine whether to obtain a lock.</param>
        /// <returns>The Assignment for the specified ID.</returns>
        Assignment GetAssignment(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Obtains a lock on the Assignment.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The Assignment to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockAssignment(SecurityCredentials credentials, DBSession session, Assignment lockableObject);

        /// <summary>
        /// Retrieves the Assignment info.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the info.</param>
        /// <returns>AssignmentInfo</returns>
        AssignmentInfo GetAssignmentInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Releases the specified Assignment's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked Assignment to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockAssignment(SecurityCredentials credentials, DBSession session, Assignment lockableObject);

        /// <summary>
        /// Converts the specified Assignment Information object into an Assignment.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The Assignment Information to be converted.</param>
        /// <returns>The correct Assignment representation given the specified Assignment Info.</returns>
        Assignment Convert(SecurityCredentials credentials, DBSession session, AssignmentInfo info);

        /// <summary>
        /// Retrieves all Assignments of the specified Incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">Identifier for the incident.</param>
        /// <returns>An AssignmentCollection of the Incident's Assignments.</returns>
        AssignmentCollection FindAllAssignments(SecurityCredentials credentials, DBSession session, int incidentId);

        /// <summary>
        /// Retrieves all AssignmentInfos of the specified Incident.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentId">Identifier for the incident.</param>
        /// <returns>An AssignmentInfoCollection of the Incident's Assignments.</returns>
        AssignmentInfoCollection FindAllAssignmentInfos(SecurityCredentials credentials, DBSession session, int incidentId);

        #endregion Assignment Methods

        #region IncidentTemplate Methods

        /// <summary>
        /// Creates an IncidentTemplate in the database and returns a new instance of the IncidentTemplate representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The IncidentTemplate to be created.</param>
        /// <returns>A new instance of IncidentTemplate representing the IncidentTemplate created in the database.</returns>
        /// <remarks>
        /// This will assign a unique ID to the IncidentTemplate.  In addition, the IncidentTemplate will not be flagged as read-only.
        /// Locking will be caught here.
        /// </remarks>
        IncidentTemplate CreateIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o);

        /// <summary>
        /// Saves the specified IncidentTemplate.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The IncidentTemplate to be saved.</param>
        void PersistIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o);

        /// <summary>
        /// Deletes the IncidentTemplate as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The IncidentTemplate to be deleted.</param>
        void DeleteIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate o);

        /// <summary>
        /// Retrieves the IncidentTemplate for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the IncidentTemplate to retrieve.</param>
        /// <returns>The IncidentTemplate for the specified ID.</returns>
        IncidentTemplate GetIncidentTemplate(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the IncidentTemplate for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the IncidentTemplate to retrieve.</param>
        /// <param name="obtainLock">Flag used to determine whether to obtain a lock.</param>
        /// <returns>The IncidentTemplate for the specified ID.</returns>
        IncidentTemplate GetIncidentTemplate(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Retrieves IncidentTemplateInfo for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the IncidentTemplateInfo to retrieve.</param>
        /// <returns>The IncidentTemplateInfo for the specified ID.</returns>
        IncidentTemplateInfo GetIncidentTemplateInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Obtains a lock on the IncidentTemplate.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The IncidentTemplate to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate lockableObject);

        /// <summary>
        /// Releases the specified IncidentTemplate's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked IncidentTemplate to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockIncidentTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplate lockableObject);

        /// <summary>
        /// Converts the specified IncidentTemplateInfo object into an IncidentTemplate.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The IncidentTemplateInfo to be converted.</param>
        /// <returns>The correct IncidentTemplate representation given the specified IncidentTemplateInfo.</returns>
        IncidentTemplate ConvertTemplate(SecurityCredentials credentials, DBSession session, IncidentTemplateInfo info);

        /// <summary>
        /// Gets all incident templates.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The collection of IncidentTemplate objects.</returns>
        IncidentTemplateCollection GetAllIncidentTemplates(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Gets all incident template infos.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The collection of IncidentTemplateInfo objects.</returns>
        IncidentTemplateInfoCollection GetAllIncidentTemplateInfos(SecurityCredentials credentials, DBSession session);
        #endregion IncidentTemplate Methods

        #region AssignmentTemplate Methods

        /// <summary>
        /// Creates an AssignmentTemplate in the database and returns a new instance of the AssignmentTemplate representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The AssignmentTemplate to be created.</param>
        /// <returns>A new instance of AssignmentTemplate representing the AssignmentTemplate created in the database.</returns>
        /// <remarks>
        /// This will assign a unique ID to the AssignmentTemplate.  In addition, the AssignmentTemplate will not be flagged as read-only.
        /// Locking will be caught here.
        /// </remarks>
        AssignmentTemplate CreateAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Saves the specified AssignmentTemplate.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The AssignmentTemplate to be saved.</param>
        void PersistAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Deletes the AssignmentTemplate as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The AssignmentTemplate to be deleted.</param>
        void DeleteAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate o);

        /// <summary>
        /// Retrieves the AssignmentTemplate for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the AssignmentTemplate to retrieve.</param>
        /// <returns>The AssignmentTemplate for the specified ID.</returns>
        AssignmentTemplate GetAssignmentTemplate(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the AssignmentTemplate for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the AssignmentTemplate to retrieve.</param>
        /// <param name="obtainLock">Flag used to determine whether to obtain a lock.</param>
        /// <returns>The AssignmentTemplate for the specified ID.</returns>
        AssignmentTemplate GetAssignmentTemplate(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Obtains a lock on the AssignmentTemplate.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The AssignmentTemplate to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate lockableObject);

        /// <summary>
        /// Releases the specified AssignmentTemplate's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked AssignmentTemplate to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockAssignmentTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplate lockableObject);

        /// <summary>
        /// Converts the specified AssignmentTemplateInfo object into an AssignmentTemplate.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The AssignmentTemplateInfo to be converted.</param>
        /// <returns>The correct AssignmentTemplate representation given the specified AssignmentTemplateInfo.</returns>
        AssignmentTemplate ConvertTemplate(SecurityCredentials credentials, DBSession session, AssignmentTemplateInfo info);

        /// <summary>
        /// Gets all assignment templates.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The collection of AssignmentTemplate objects.</returns>
        AssignmentTemplateCollection GetAllAssignmentTemplates(SecurityCredentials credentials, DBSession session);


        /// <summary>
        /// Gets all assignment template infos.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The collection of AssignmentTemplateInfo objects.</returns>
        AssignmentTemplateInfoCollection GetAllAssignmentTemplateInfos(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Searches for all AssignmentTemplates using the specified criteria.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentTemplateId">Identifier for the incident template.</param>
        /// <returns>An AssignmentTemplateCollection of the incident template's AssignmentTemplates.</returns>
        AssignmentTemplateCollection FindAllAssignmentTemplates(SecurityCredentials credentials, DBSession session, int incidentTemplateId);

        /// <summary>
        /// Gets the count of all assignment templates of an incident template.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentTemplateId">The ID of the Incident template to query</param>
        /// <returns>The count of all assignment templates of an incident template.</returns>
        int GetAssignmentTemplateCount(SecurityCredentials credentials, DBSession session, int incidentTemplateId);

        /// <summary>
        /// Gets the count of the open assignment templates of an incident template.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="incidentTemplateId">The ID of the Incident template to query</param>
        /// <returns>The count of the open assignment templates of an incident template.</returns>
        int GetOpenAssignmentTemplateCount(SecurityCredentials credentials, DBSession session, int incidentTemplateId);
        #endregion AssignmentTemplate Methods.

        #region General WorkOrder Methods.

        /// <summary>
        /// Retrieves the WorkOrderInfo for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the WorkOrderInfo to retrieve.</param>
        /// <returns>The WorkOrderInfo for the specified ID.</returns>
        WorkOrderInfo GetWorkOrderInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the WorkOrderInfos for the specified collection of WorkOrder IDs.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">The ids of the WorkOrderInfos to retrieve.</param>
        /// <returns>The WorkOrderInfos for the specified IDs.</returns>
        WorkOrderInfoCollection GetWorkOrderInfos(SecurityCredentials credentials, DBSession session, IdCollection ids);

        /// <summary>
        /// Converts the specified WorkOrder Information object into a WorkOrder.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The WorkOrder Information to be converted.</param>
        /// <returns>The correct WorkOrder representation given the specified Work Order Info.</returns>
        WorkOrder Convert(SecurityCredentials credentials, DBSession session, WorkOrderInfo info);

        /// <summary>
        /// Obtains a lock on the WorkOrder.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The WorkOrder to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockableObject);

        /// <summary>
        /// Releases the specified WorkOrder's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked WorkOrder to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockWorkOrder(SecurityCredentials credentials, DBSession session, WorkOrder lockableObject);

        /// <summary>
        /// Gets the work order assignment info for a given set of incidents
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">the id collection of the incidents in which to query.</param>
        /// <returns>The list of returned assignment infos.</returns>
        IList GetAssignmentsForIncidentList(SecurityCredentials credentials, DBSession session, IdCollection ids);

        /// <summary>
        /// Gets the work order assignment info for a given set of templates.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">the id collection of the templates in which to query.</param>
        IList GetAssignmentsForTemplateList(SecurityCredentials credentials, DBSession session, IdCollection ids);

        /// <summary>
        /// Attempts to unlock multiple work orders.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">The ids of the work orders to release locks for.</param>
        /// <returns>The ids of the work orders that could not be unlocked.</returns> 
        IdCollection BatchUnlockWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection ids);

        /// <summary>
        /// Attempts to lock multiple work orders.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">The ids of the work orders to lock.</param>
        /// <returns>The ids of the work orders that could not be locked.</returns>
        IdCollection BatchLockWorkOrders(SecurityCredentials credentials, DBSession session, IdCollection ids);

        /// <summary>
        /// Retrieves the WorkOrderPermission for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the WorkOrderPermission to retrieve.</param>
        /// <returns>The WorkOrderPermission for the specified ID.</returns>
        WorkOrderPermission GetWorkOrderPermission(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the WorkOrderPermissions for the specified collection of WorkOrder IDs.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">The WorkOrder ids used to retrieve their permissions.</param>
        /// <returns>A collection of WorkOrderPermissions.</returns>
        WorkOrderPermissionCollection GetWorkOrderPermissions(SecurityCredentials credentials, DBSession session,
                                                              IdCollection ids);

        #endregion General WorkOrder Methods

        #region WorkOrderStatus Methods

        /// <summary>
        /// Retrieves the WorkOrderStatus for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the WorkOrderStatus to retrieve.</param>
        /// <returns>The WorkOrderStatus for the specified ID.</returns>
        WorkOrderStatus GetWorkOrderStatus(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Gets the system-defined closed WorkOrderStatus for the current language.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The closed WorkOrderStatus for the current language.</returns>
        WorkOrderStatus GetClosedWorkOrderStatus(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Gets the system-defined open WorkOrderStatus for the current language.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The open WorkOrderStatus for the current language.</returns>
        WorkOrderStatus GetOpenWorkOrderStatus(SecurityCredentials credentials, DBSession session);

        #endregion WorkOrderStatus Methods

        #region WorkOrderType Methods

        /// <summary>
        /// Creates a WorkOrderType in the database and returns a new instance of the WorkOrderType representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The WorkOrderType to be created.</param>
        /// <returns>
        /// A new instance of WorkOrderType representing the WorkOrderType created in the database.
        /// </returns>
        /// <remarks>
        /// This will assign a unique ID to the WorkOrderType.  In addition, the WorkOrderType will not be flagged as read-only.
        /// Locking will be caught here.
        /// </remarks>
        WorkOrderType CreateWorkOrderType(SecurityCredentials credentials, DBSession session, WorkOrderType o);

        /// <summary>
        /// Retrieves all WorkOrderTypes.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all the WorkOrderTypes.</returns>
        WorkOrderTypeCollection GetAllWorkOrderTypes(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Retrieves all the WorkOrderTypeInfos in the current language.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>All WorkOrderType info in the current language.</returns>
        WorkOrderTypeInfoCollection GetAllWorkOrderTypeInfos(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Saves the specified WorkOrderType.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The WorkOrderType to be saved.</param>
        void PersistWorkOrderType(SecurityCredentials credentials, DBSession session, WorkOrderType o);

        /// <summary>
        /// Converts the WorkOrderTypeInfo to a WorkOrderType.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The WorkOrderTypeInfo to be converted.</param>
        /// <returns>The WorkOrderType representation of the WorkOrderTypeInfo.</returns>
        WorkOrderType Convert(SecurityCredentials credentials, DBSession session, WorkOrderTypeInfo info);

        /// <summary>
        /// Retrieves the specified WorkOrderType info.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the work order type info to get.</param>
        /// <returns>The WorkOrderTypeInfo</returns>
        WorkOrderTypeInfo GetWorkOrderTypeInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Recursively retrieves all top level WorkOrderTypes.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of WorkOrderTypes.</returns>
        WorkOrderTypeCollection GetAllTypes(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Finds work order types by name under the specified parent.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="name">The name of the WorkOrderType.</param>
        /// <param name="parent">The parent for the WorkOrderType.</param>
        /// <returns>The collection of WorkOrderTypes.</returns>
        WorkOrderTypeCollection FindWorkOrderTypesByNameAndParent(SecurityCredentials credentials, DBSession session, string name, object parent);

        /// <summary>
        /// Finds work order types by name among those with no parent, that is, the top-level types.
        /// It is a separate method from FindWorkOrderTypesByNameAndParent, which takes the parent
        /// as an object, and returns a WorkOrderTypeCollection because more than one type can share
        /// a name.
        /// </summary>
        WorkOrderTypeCollection FindWorkOrderTypesByNameAndNullParent(SecurityCredentials credentials, DBSession session, string name);
        
        /// <summary>
        /// Retrieves the WorkOrderType that contains the specified string in its full name.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="name">The name of the WorkOrderType to retrieve.</param>
        /// <returns>The WorkOrderType if the specified name matches its full name.  Otherwise, null.</returns>
        WorkOrderType GetWorkOrderType(SecurityCredentials credentials, DBSession session, string name);

        #endregion WorkOrderType Methods

        #region Solution Methods

        /// <summary>
        /// Creates a Solution in the database and returns a new instance of the Solution representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The Solution to be created.</param>
        /// <returns>A new instance of Solution representing the Solution created in the database.</returns>
        /// <remarks>
        /// This will assign a unique ID to the Solution.  In addition, the Solution will not be flagged as read-only.
        /// Locking will be caught here.
        /// </remarks>
        Solution CreateSolution(SecurityCredentials credentials, DBSession session, Solution o);

        /// <summary>
        /// Saves the specified Solution.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The Solution to be saved.</param>
        void PersistSolution(SecurityCredentials credentials, DBSession session, Solution o);

        /// <summary>
        /// Retrieves the Solution for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the Solution to retrieve.</param>
        /// <returns>The Solution for the specified ID.</returns>
        Solution GetSolution(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the Solution for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the Solution to retrieve.</param>
        /// <param name="obtainLock">Flag used to determine whether to obtain a lock.</param>
        /// <returns>The Solution for the specified ID.</returns>
        Solution GetSolution(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

        /// <summary>
        /// Retrieves the SolutionInfo for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the SolutionInfo to retrieve.</param>
        /// <returns>The SolutionInfo for the specified ID.</returns>
        SolutionInfo GetSolutionInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Converts the specified SolutionInfo object into a Solution.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The SolutionInfo to be converted.</param>
        /// <returns>The correct Solution representation given the specified SolutionInfo.</returns>
        Solution Convert(SecurityCredentials credentials, DBSession session, SolutionInfo info);

        /// <summary>
        /// Retrieves all SolutionInfos.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The SolutionInfoCollection.</returns>
        SolutionInfoCollection GetAllSolutionInfos(SecurityCredentials credentials,
                                                      DBSession session);

        /// <summary>
        /// Retrieves all Solutions.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The SolutionCollection.</returns>
        SolutionCollection GetAllSolutions(SecurityCredentials credentials,
                                                      DBSession session);

        /// <summary>
        /// Obtains a lock on the Solution.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The Solution to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockSolution(SecurityCredentials credentials, DBSession session,
                          Solution lockableObject);

        /// <summary>
        /// Releases the specified Solution's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked Solution to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockSolution(SecurityCredentials credentials, DBSession session,
                            Solution lockableObject);

        #endregion Solution Methods

        #region ServiceLevelAgreement Methods

        /// <summary>
        /// Creates an ServiceLevelAgreement in the database and returns a new instance of the ServiceLevelAgreement representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The ServiceLevelAgreement to be created.</param>
        /// <returns>A new instance of ServiceLevelAgreement representing the ServiceLevelAgreement created in the database.</returns>
        /// <remarks>
        /// This will assign a unique ID to the ServiceLevelAgreement.  In addition, the ServiceLevelAgreement will not be flagged as read-only.
        /// Locking will be caught here.
        /// </remarks>
        ServiceLevelAgreement CreateServiceLevelAgreement(SecurityCredentials credentials, DBSession session,
                                                          ServiceLevelAgreement o);

        /// <summary>
        /// Saves the specified ServiceLevelAgreement.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The ServiceLevelAgreement to be saved.</param>
        void PersistServiceLevelAgreement(SecurityCredentials credentials, DBSession session, ServiceLevelAgreement o);

        /// <summary>
        /// Retrieves the ServiceLevelAgreement for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the ServiceLevelAgreement to retrieve.</param>
        /// <returns>The ServiceLevelAgreement for the specified ID.</returns>
        ServiceLevelAgreement GetServiceLevelAgreement(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Converts the specified ServiceLevelAgreementInfo object into a ServiceLevelAgreement.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The ServiceLevelAgreementInfo to be converted.</param>
        /// <returns>The correct ServiceLevelAgreement representation given the specified ServiceLevelAgreementInfo.</returns>
        ServiceLevelAgreement Convert(SecurityCredentials credentials, DBSession session,
                                      ServiceLevelAgreementInfo info);

        /// <summary>
        /// Retrieves all ServiceLevelAgreements.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all the ServiceLevelAgreements.</returns>
        ServiceLevelAgreementCollection GetAllServiceLevelAgreements(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Retrieves all ServiceLevelAgreement infos.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of ServiceLevelAgreementInfos.</returns>
        ServiceLevelAgreementInfoCollection GetAllServiceLevelAgreementInfos(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Retrieves the ServiceLevelAgreementInfo for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the ServiceLevelAgreementInfo to retrieve.</param>
        /// <returns>The ServiceLevelAgreementInfo for the specified ID.</returns>
        ServiceLevelAgreementInfo GetServiceLevelAgreementInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Find service level agreements that have a name that match the criteria passed in.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="slaName">The name of the sla.</param>
        /// <returns>The info on the specified sla.</returns>
        ServiceLevelAgreementCollection FindSlaByName(SecurityCredentials credentials, DBSession session, string slaName);
        #endregion ServiceLevelAgreement Methods

        #region KnowledgeBaseType Methods

        /// <summary>
        /// Creates a KnowledgeBaseType in the database and returns a new instance of the KBType representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The KnowledgeBaseType to be created.</param>
        /// <returns>A new instance of KnowledgeBaseType representing the KnowledgeBaseType created in the database.</returns>
        /// <remarks>
        /// This will assign a unique ID to the KnowledgeBaseType.  In addition, the KnowledgeBaseType will not be flagged as read-only.
        /// Locking will be caught here.
        /// </remarks>
        KnowledgeBaseType CreateKnowledgeBaseType(SecurityCredentials credentials, DBSession session,
                                                  KnowledgeBaseType o);

        /// <summary>
        /// Saves the specified KnowledgeBaseType.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The KnowledgeBaseType to be saved.</param>
        void PersistKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Deletes the KnowledgeBaseType as well as ensures referential integrity.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The KnowledgeBaseType to be deleted.</param>
        void DeleteKnowledgeBaseType(SecurityCredentials credentials, DBSession session, KnowledgeBaseType o);

        /// <summary>
        /// Retrieves the KnowledgeBaseType for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the KnowledgeBaseType to retrieve.</param>
        /// <returns>The KnowledgeBaseType for the specified ID.</returns>
        KnowledgeBaseType GetKnowledgeBaseType(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the KnowledgeBaseType for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the KnowledgeBaseType to retrieve.</param>
        /// <param name="obtainLock">Flag used to determine whether to obtain a lock.</param>
        /// <returns>The KnowledgeBaseType for the specified ID.</returns>
        KnowledgeBaseType GetKnowledgeBaseType(SecurityCredentials credentials, DBSession session, object id,
                                                   bool obtainLock);

        /// <summary>
        /// Converts the specified KnowledgeBaseTypeInfo object into a KnowledgeBaseType.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The KnowledgeBaseTypeInfo to be converted.</param>
        /// <returns>The correct KnowledgeBaseType representation given the specified KnowledgeBaseTypeInfo.</returns>
        KnowledgeBaseType Convert(SecurityCredentials credentials, DBSession session, KnowledgeBaseTypeInfo info);

        /// <summary>
        /// Retrieves all KnowledgeBaseTypes.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all the KnowledgeBaseTypes.</returns>
        KnowledgeBaseTypeCollection GetAllKnowledgeBaseTypes(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Obtains a lock on the KnowledgeBaseType.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The KnowledgeBaseType to obtain a lock on.</param>
        /// <returns>True if the lock was obtained, false otherwise.</returns>
        bool LockKnowledgeBaseType(SecurityCredentials credentials, DBSession session,
                                   KnowledgeBaseType lockableObject);

        /// <summary>
        /// Releases the specified KnowledgeBaseType's lock.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="lockableObject">The locked KnowledgeBaseType to be released.</param>
        /// <returns>True if the lock was released, false otherwise.</returns>
        bool UnlockKnowledgeBaseType(SecurityCredentials credentials, DBSession session,
                                     KnowledgeBaseType lockableObject);

        #endregion KnowledgeBaseType Methods

        #region WorkOrderStatus Methods

        /// <summary>
        /// Creates a WorkOrderStatus in the database and returns a new instance of the WorkOrderStatus representing it.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The WorkOrderStatus to be created.</param>
        /// <returns>
        /// A new instance of WorkOrderStatus representing the WorkOrderStatus created in the database.
        /// </returns>
        WorkOrderStatus CreateWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Retrieves all WorkOrderStatuses.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all the WorkOrderStatuses.</returns>
        WorkOrderStatusCollection GetAllWorkOrderStatuses(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Retrieves all WorkOrderStatusInfos.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all the WorkOrderStatusInfos.</returns>
        WorkOrderStatusInfoCollection GetAllWorkOrderStatusInfos(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Returns all WorkOrderStatus objects with IsParent set to true.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>All WorkOrderStatus objects with IsParent set to true.</returns>
        WorkOrderStatusCollection GetAllWorkOrderStatusParents(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Saves the specified WorkOrderStatus.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The WorkOrderStatus to be saved.</param>
        void PersistWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Deletes the WorkOrderStatus.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The WorkOrderStatus to be deleted.</param>
        void DeleteWorkOrderStatus(SecurityCredentials credentials, DBSession session, WorkOrderStatus o);

        /// <summary>
        /// Converts the specified WorkOrderStatusInfo object into a WorkOrderStatus in the current culture info.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The WorkOrderStatus to be converted.</param>
        /// <returns>The correct WorkOrderStatus representation given the specified WorkOrderStatusInfo.</returns>
        WorkOrderStatus Convert(SecurityCredentials credentials, DBSession session, WorkOrderStatusInfo info);

        /// <summary>
        /// Retrieves the specified WorkOrderStatusInfo.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the work order status.</param>
        /// <returns>The WorkOrderStatusInfo with the matching id.</returns>
        WorkOrderStatusInfo GetWorkOrderStatusInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves a collection of WorkOrderStatus objects that have the same name but can have different parents.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="name">The name of the workorder status.</param>
        /// <returns>A collection of the WorkOrderStatus.</returns>
        WorkOrderStatusCollection FindWorkOrderStatusByName(SecurityCredentials credentials, DBSession session, string name);

        /// <summary>
        /// Persists a collection of lifecycle states associated with the specified workorder status.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The WorkOrderLifecycleState to be persisted.</param>
        void PersistWorkOrderLifecycleState(SecurityCredentials credentials, DBSession session, WorkOrderLifecycleState o);

        /// <summary>
        /// Retrieves the collection of workorder lifecycle states associated with the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the work order status lifecycles.</param>
        /// <returns>The collection of workorder lifecycle states.</returns>
        WorkOrderLifecycleState GetWorkOrderLifecycleState(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the collection of workorder lifecycle policy associated with the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the WorkOrderLifecyclePolicy.</param>
        /// <returns>The collection of workorder lifecycle policy.</returns>
        WorkOrderLifecyclePolicy GetWorkOrderLifecyclePolicy(SecurityCredentials credentials, DBSession session, object id);
        
        /// <summary>
        /// Gets all of the WorkOrderLifecyclePolicy objects.
        /// </summary>
        /// <param name="credentials">The display locale and session key.</param>
        /// <param name="session">The database session.</param>
        /// <returns>A collection of WorkOrderLifecyclePolicy objects.</returns>
        WorkOrderLifecyclePolicyCollection GetAllWorkOrderLifecyclePolicies(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Retrieves the collection of skill routing policy associated with the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the SkillRoutingPolicy.</param>
        /// <returns>The collection of skill routing policy.</returns>
        SkillRoutingPolicy GetSkillRoutingPolicy(SecurityCredentials credentials, DBSession session, object id);

        #endregion WorkOrderStatus Methods

        #region AutoLogEntry Methods

        /// <summary>
        /// Retrieves every WorkOrderAutoLogEntry, with no work order filter. Use
        /// GetAllWorkOrderAutoLogEntries to get the entries for a single work order; that method
        /// returns a different collection type.
        /// </summary>
        WorkOrderAutoLogEntryCollection GetAllAutoLogEntries(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Returns all auto log entries for a given work order id.
        /// sorted by createdon in desc order.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="workOrderId">The id of the work order.</param>
        /// <returns>A collection of AutoLogEntry objects.</returns>
        AutoLogEntryCollection GetAllWorkOrderAutoLogEntries(SecurityCredentials credentials, DBSession session, int workOrderId);

        #endregion AutoLogEntry Methods

        #region WorkOrderNote Methods

        /// <summary>
        /// Retrieves the WorkOrderNote for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the WorkOrderNote to retrieve.</param>
        /// <returns>The WorkOrderNote for the specified ID.</returns>
        WorkOrderNote GetWorkOrderNote(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves a collection of work order notes.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="ids">The ids of notes to get.</param>
        /// <returns>A collection of WorkOrderNotes.</returns>
        WorkOrderNoteCollection GetWorkOrderNotes(SecurityCredentials credentials, DBSession session, IdCollection ids);

        /// <summary>
        /// Retrieves a collection of WorkOrderNotes where a message has been queued and has not been sent yet.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of WorkOrderNote.</returns>
        WorkOrderNoteCollection GetQueuedMessageNotes(SecurityCredentials credentials, DBSession session);

        #endregion WorkOrderNote Methods

        #region WorkOrderNoteCategory Methods
        /// <summary>
        /// Create a WorkOrderNoteCategory in the database and returns a new instance of teh WorkOrderNoteCategory represented it.
        /// </summary>
        /// <param name="credentials">User security credentials</param>
        /// <param name="session">Represents the database connection.</param>
        /// <param name="o">The WorkOrderNoteCategory to be created.</param>
        /// <returns>A new instance of WorkOrderNoteCategory</returns>
        WorkOrderNoteCategory CreateWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategory o);
        
        /// <summary>
        /// Saves the specified WorkOrderNoteCatgeory.
        /// </summary>
        /// <param name="credentials">User security credentials</param>
        /// <param name="session">Represents the database connection.</param>
        /// <param name="o">The WorkOrderNoteCategory to be saved.</param>
        void PersistWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategory o);

        /// <summary>
        /// Retrieves all WorkOrderNoteCategories.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the database connection.</param>
        /// <returns>A collection of all WorkOrderNoteCategories.</returns>
        WorkOrderNoteCategoryCollection GetAllWorkOrderNoteCategories(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Retrieves the WorkOrderNoteCategory for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the WorkOrderNoteCategory to retrieve.</param>
        /// <returns>The WorkOrderNoteCategory for the specified ID.</returns>
        WorkOrderNoteCategory GetWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Converts the WorkOrderNoteCategoryInfo to a WorkOrderNoteCategory.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The WorkOrderNoteCategoryInfo to be converted.</param>
        /// <returns>The WorkOrderNoteCategory representation of the WorkOrderNoteCategoryInfo.</returns>
        WorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, WorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Retrieves a collection of WorkOrderNoteCategory objects that have the same name.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of the WorkOrderNoteCategories.</returns>
        WorkOrderNoteCategoryCollection FindWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc);

        /// <summary>
        /// Retrieves the specified WorkOrderNoteCategoryInfo.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the work order note category.</param>
        /// <returns>The WorkOrderNoteCategoryInfo with the matching id.</returns>
        WorkOrderNoteCategoryInfo GetWorkOrderNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Gets all Issue Description Note Categories.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all Issue Description Note Categories.</returns>
        IssueDescriptionWorkOrderNoteCategoryCollection GetIssueDescriptionNoteCategories(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Converts the IssueDescriptionWorkOrderNoteCategoryInfo to an IssueDescriptionWorkOrderNoteCategory.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The IssueDescriptionWorkOrderNoteCategoryInfo to be converted.</param>
        /// <returns>The IssueDescriptionWorkOrderNoteCategory representation of the IssueDescriptionWorkOrderNoteCategoryInfo.</returns>
        IssueDescriptionWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, IssueDescriptionWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Retrieves the specified IssueDescriptionWorkOrderNoteCategoryInfo.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the issue description work order note category.</param>
        /// <returns>The IssueDescriptionWorkOrderNoteCategoryInfo with the matching id.</returns>
        IssueDescriptionWorkOrderNoteCategoryInfo GetIssueDescriptionNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the IssueDescriptionWorkOrderNoteCategory for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the IssueDescriptionWorkOrderNoteCategory to retrieve.</param>
        /// <returns>The IssueDescriptionWorkOrderNoteCategory for the specified ID.</returns>
        IssueDescriptionWorkOrderNoteCategory GetIssueDescriptionNoteCategory(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves a collection of IssueDescriptionWorkOrderNoteCategories that have the same name.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="desc">The name of the issue description work order note category.</param>
        /// <returns>A collection of the IssueDescriptionWorkOrderNoteCategories.</returns>
        IssueDescriptionWorkOrderNoteCategoryCollection FindIssueDescriptionWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc);

        /// <summary>
        /// Deletes the specified IssueDescriptionWorkOrderNoteCategory. Of the note categories,
        /// only the create, persist and lookup methods of the general WorkOrderNoteCategory are
        /// declared here, while each of the three specific kinds has its own delete method.
        /// </summary>
        void DeleteIssueDescriptionWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, IssueDescriptionWorkOrderNoteCategory o);

        /// <summary>
        /// Gets all Technician Note Categories.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all Technician Note Categories.</returns>
        TechnicianWorkOrderNoteCategoryCollection GetTechnicianNoteCategories(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Converts the TechnicianWorkOrderNoteCategoryInfo to an TechnicianWorkOrderNoteCategory.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The TechnicianWorkOrderNoteCategoryInfo to be converted.</param>
        /// <returns>The TechnicianWorkOrderNoteCategory representation of the TechnicianWorkOrderNoteCategoryInfo.</returns>
        TechnicianWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, TechnicianWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Retrieves the specified TechnicianWorkOrderNoteCategoryInfo.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the technician note category.</param>
        /// <returns>The TechnicianWorkOrderNoteCategoryInfo with the matching id.</returns>
        TechnicianWorkOrderNoteCategoryInfo GetTechnicianNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the TechnicianWorkOrderNoteCategory for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the TechnicianWorkOrderNoteCategory to retrieve.</param>
        /// <returns>The TechnicianWorkOrderNoteCategory for the specified ID.</returns>
        TechnicianWorkOrderNoteCategory GetTechnicianNoteCategory(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves a collection of TechnicianWorkOrderNoteCategories that have the same name.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="desc">The name of the technician work order note category.</param>
        /// <returns>A collection of the TechnicianWorkOrderNoteCategories.</returns>
        TechnicianWorkOrderNoteCategoryCollection FindTechnicianWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc);

        /// <summary>
        /// Deletes the specified TechnicianWorkOrderNoteCategory. It is one of three typed delete
        /// methods, one for each note category kind, and is separate from the issue description and
        /// resolution variants.
        /// </summary>
        void DeleteTechnicianWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, TechnicianWorkOrderNoteCategory o);

        /// <summary>
        /// Gets all Resolution Note Categories.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of all Resolution Note Categories.</returns>
        ResolutionWorkOrderNoteCategoryCollection GetResolutionNoteCategories(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Converts the ResolutionWorkOrderNoteCategoryInfo to an ResolutionWorkOrderNoteCategory.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">The ResolutionWorkOrderNoteCategoryInfo to be converted.</param>
        /// <returns>The ResolutionWorkOrderNoteCategory representation of the ResolutionWorkOrderNoteCategoryInfo.</returns>
        ResolutionWorkOrderNoteCategory Convert(SecurityCredentials credentials, DBSession session, ResolutionWorkOrderNoteCategoryInfo info);

        /// <summary>
        /// Retrieves the specified ResolutionWorkOrderNoteCategoryInfo.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id of the resolution note category.</param>
        /// <returns>The ResolutionWorkOrderNoteCategoryInfo with the matching id.</returns>
        ResolutionWorkOrderNoteCategoryInfo GetResolutionNoteCategoryInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves the ResolutionWorkOrderNoteCategory for the specified ID.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the ResolutionWorkOrderNoteCategory to retrieve.</param>
        /// <returns>The ResolutionWorkOrderNoteCategory for the specified ID.</returns>
        ResolutionWorkOrderNoteCategory GetResolutionNoteCategory(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Retrieves a collection of ResolutionWorkOrderNoteCategories that have the same name.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="desc">The name of the resolution work order note category.</param>
        /// <returns>A collection of the ResolutionWorkOrderNoteCategories.</returns>
        ResolutionWorkOrderNoteCategoryCollection FindResolutionWorkOrderNoteCategoriesByName(SecurityCredentials credentials, DBSession session, string desc);

        /// <summary>
        /// Deletes the specified ResolutionWorkOrderNoteCategory. It is one of three typed delete
        /// methods, one for each note category kind, and is separate from the issue description and
        /// technician variants.
        /// </summary>
        void DeleteResolutionWorkOrderNoteCategory(SecurityCredentials credentials, DBSession session, ResolutionWorkOrderNoteCategory o);

        #endregion WorkOrderNoteCategory Methods

        #region WorkOrderAsset Methods

        /// <summary>
        /// Retrieves the WorkOrderAssetInfo for the specified ID.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The ID of the WorkOrderAssetInfo to retrieve.</param>
        /// <returns>The WorkOrderAssetInfo for the specified ID.</returns>
        /// <remarks>Since WorkOrderAssets are live data a WorkOrderAssetInfo is essentially a WorkOrderAsset.</remarks>
        WorkOrderAssetInfo GetWorkOrderAssetInfo(SecurityCredentials credentials, DBSession session, object id);

        #endregion WorkOrderAsset Methods

        #region EmailMonitorAddress

        /// <summary>
        /// Gets an email monitor address by id.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">the id in which to query</param>
        /// <returns>email monitor address</returns>
        EmailMonitorAddress GetEmailMonitorAddress(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Gets an email monitor addresss info by id.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">The id in which to query</param>
        /// <returns>email monitor address info</returns>
        EmailMonitorAddressInfo GetEmailMonitorAddressInfo(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Converts an email monitor address info to an email monitor address.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="info">the info in which to convert</param>
        /// <returns>EmailMonitorAddress</returns>
        EmailMonitorAddress Convert(SecurityCredentials credentials, DBSession session, EmailMonitorAddressInfo info);

        /// <summary>
        /// Persists an email monitor address.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The email monitor address in which to persist to database.</param>
        void PersistEmailMonitorAddress(SecurityCredentials credentials, DBSession session, EmailMonitorAddress o);

        /// <summary>
        /// Deletes an email monitor address.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="o">The email monitor address in which to delete from database.</param>
        void DeleteEmailMonitorAddress(SecurityCredentials credentials, DBSession session, EmailMonitorAddress o);

        /// <summary>
        /// Gets a collection of email monitor addresses.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of EmailMonitorAddresses.</returns>
        EmailMonitorAddressCollection GetAllEmailMonitorAddresses(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Gets a collection of email monitor addresses info.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of EmailMonitorAddressInfos.</returns>
        EmailMonitorAddressInfoCollection GetAllEmailMonitorAddressInfos(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Queries for an email monitor address.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="emailAddress">The email address in which to query.</param>
        /// <returns>A collection of EmailMonitorAddresses.</returns>
        EmailMonitorAddressCollection FindEmailMonitorAddressesByEmailAddress(SecurityCredentials credentials, DBSession session, string emailAddress);

        /// <summary>
        /// Queries for an email monitor address.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="name">The email display name in which to query.</param>
        /// <returns>A collection of EmailMonitorAddresses.</returns>
        EmailMonitorAddressCollection FindEmailMonitorAddressesByDisplayName(SecurityCredentials credentials, DBSession session, string name);

        #endregion EmailMonitorAddress

        #region EmailRequestPolicy

        /// <summary>
        /// Retrieves an email request policy.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="id">the id in which to query for</param>
        /// <returns>The email request policy.</returns>
        EmailRequestPolicy GetEmailRequestPolicy(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Find all email request policies by name.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="policyName">The name for which to query.</param>
        /// <returns>An Email request policy collection.</returns>
        EmailRequestPolicyCollection FindEmailRequestPoliciesByName(SecurityCredentials credentials, DBSession session, string policyName);

        /// <summary>
        /// Returns all the enabled email request policies.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>A collection of email request policies.</returns>
        EmailRequestPolicyCollection FindAllEnabledEmailRequestPolicies(SecurityCredentials credentials, DBSession session);

        #endregion EmailRequestPolicy
        
        #region OpertingSchedule Methods

        /// <summary>
        /// Retrieves the master operating schedule.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The master operating schedule.</returns>
        OperatingSchedule GetMasterSchedule(SecurityCredentials credentials, DBSession session);

        #endregion OperatingSchedule Methods

        #region NotificationTemplate Methods
        
        /// <summary>
        /// Retrieves the Template with the specified name.
        /// </summary>
        /// <param name="credentials">
        /// Security credentials containing session authentication and authorization information.
        /// </param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="templateName">The name of the Template to retrieve.</param>
        /// <param name="recipientType">The type of recipient of the email to send.</param>
        /// <returns>The Template with the specified name.</returns>
        Template GetTemplate(SecurityCredentials credentials, DBSession session, string templateName, int recipientType);
        
    #endregion Template Methods
        
        #region RulesPolicy Methods
        
        /// <summary>
        /// Finds a collection of Rules policies under a specified context and matching the specified name (case insensitive).
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="context">The context to search for the policies.</param>
        /// <param name="name">The name of the Rules policies to search for.</param>
        /// <returns>The collection of Rules policies.</returns>
        RulesPolicyCollection FindRulesPolicies(SecurityCredentials credentials, DBSession session, string context, string name);
        
        #endregion RulesPolicy Methods
        
        #region Helpdesk Browser TaskBrowse methods

        /// <summary>
        /// Gets the count of the tasks run on the helpdesk browser view.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <returns>The count of the tasks.</returns>
        int GetTaskBrowseViewCount(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Gets the tasks to display on the helpdesk browser view.
        /// </summary>
        /// <param name="credentials">Security credentials containing session authentication and authorization information.</param>
        /// <param name="session">Represents the current database connection.</param>
        /// <param name="parameters">The filter parameters.</param>
        /// <param name="orders">The sort orders.</param>
        /// <param name="pageSize">The number of records to display on a page.</param>
        /// <param name="pageNum">The current page number.</param>
        IList GetTaskBrowseViews(SecurityCredentials credentials, DBSession session, IList parameters, IList orders, int pageSize, int pageNum);

        #endregion Helpdesk Browser TaskBrowse methods
        
        #region WorkOrderSchedule methods
        
        /// <summary>
        /// Gets the work order schedule.
        /// </summary>
        /// <param name="credentials">The loggedInTechnician credentialse.</param>
        /// <param name="session">The current session.</param>
        /// <param name="id">The id of the work order schedule.</param>
        /// <returns>The populated work order schedule object.</returns>
        WorkOrderSchedule GetWorkOrderSchedule(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Deletes the work order schedule object.
        /// </summary>
        /// <param name="credentials">The loggedInTechnician credentialse.</param>
        /// <param name="session">The current session.</param>
        /// <param name="o">The work order schedule to delete.</param>
        void DeleteWorkOrderSchedule(SecurityCredentials credentials, DBSession session, WorkOrderSchedule o);

        /// <summary>
        /// Persists the specified work order schedule.
        /// </summary>
        /// <param name="credentials">The logged in technician credentials.</param>
        /// <param name="session">The current session.</param>
        /// <param name="o">The work order schedule to persist.</param>
        void PersistWorkOrderSchedule(SecurityCredentials credentials, DBSession session, WorkOrderSchedule o);

        
        /// <summary>
        /// Gets all enabled work order schedules.
        /// </summary>
        /// <param name="credentials">The loggedInTechnician credentialse.</param>
        /// <param name="session">The current session.</param>
        /// <returns>All enabled work order schedules.</returns>
        WorkOrderScheduleCollection GetAllEnabledWorkOrderSchedules(SecurityCredentials credentials, DBSession session);

        #endregion WorkOrderSchedule methods

        #region Component Lifecycle methods

        /// <summary>
        /// Called when the delegator is initialized.
        /// </summary>
        /// <param name="initData">The initialization data.</param>
        void OnInit(object initData);

        /// <summary>
        /// Called when the delegator is reinitialized.
        /// </summary>
        /// <param name="initData">The initialization data.</param>
        void OnReinit(object initData);

        /// <summary>
        /// Called when the delegator is registered.
        /// </summary>
        void OnRegister();

        /// <summary>
        /// Called when the delegator is disposed.
        /// </summary>
        void OnDispose();

        /// <summary>
        /// Called when the delegator is released.
        /// </summary>
        void OnRelease();

        #endregion Component Lifecycle methods
    }
}
