using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.SystemHealth;
using BrariVan.Core.SystemLog;
using BrariVan.Core.SystemNotification;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DAO;

namespace BrariVan.Business.HelpDesk
{
	/// <summary>
	/// Provides the default functionality for handling a change in status for a work order/incident that has
	/// opened health item records. Health item services that provide there own handling must implement the
	/// IHealthItemStatusChangedHandler interface.
	/// </summary>
	public class HealthItemStatusChangedHandler : IHealthItemStatusChangedHandler
	{
		/// <summary>
		/// Handles the specified health item after its status has changed.
		/// </summary>
		/// <param name="dbSession">The database session, which can be used to perform updates.</param>
		/// <param name="healthItem">The health item that has changed.</param>
		/// <param name="oldStatusType">The old status type before the change.</param>
		/// <remarks>
		/// Default functionality for work order/incident status changes. If the work order/incident is canceled and it
		/// is not potentially in the system log still, the health item is closed. If not, the work order/incident must
		/// be in closure-pending status.  The closure-pending status prevents the work order/incident from being closed
		/// until the system log has received the health item.  If the status was previously closure-pending and
		/// the work order/incident is canceled, the health item is closed. If the status was previously a closed status,
		/// then nothing is done, because the api caller must have closed the issue (for example: delete incident task).
		/// If the health item status was previously closed and the work order/incident is no longer in a closed status, the
		/// health item is reopened. If the health item was previously closure-pending and the work order/incident
		/// is no longer closed or canceled, the health item is reopened.
		/// </remarks>
		public void HandleHealthItemStatusChanged(DBSession dbSession, HealthItem healthItem, HealthStatusType oldStatusType)
		{
			// As this method is invoked by the health service, create the helpdesk using a new instance
			using (var helpdesk = HelpDeskFactory.GetInstance(dbSession.Credentials))
			{
				// Uses the caller's session so any updates happen inside its unit of work; the
				// help desk instance is disposed right afterward.
				helpdesk.HandleHealthItemStatusChanged(dbSession, healthItem, oldStatusType);
			}
		}
	}
}
