/*
 * Runs one help desk round trip as a technician: builds credentials for adding, viewing and
 * modifying work orders, and opens a HelpDesk and a database session with them. It stores a
 * technician, then builds and saves an incident with an issue note assigned to that technician. It
 * then reads the incident back locked, prints it and its notes, and unlocks it.
 */
using System;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;

namespace HelpDeskExample
{
    /// <summary>
    /// The host's part: a technician's credentials, a HelpDesk from the factory, an incident with
    /// a note built and saved, got back locked, unlocked, and what came back printed.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Only the add, view and modify operations are granted, so deleting a work order would
            // not pass a permission check with these credentials.
            SecurityCredentials credentials = new SecurityCredentials("dana",
                HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder,
                HelpDeskSecurableOperations.ModifyWorkOrder);
            // The stacked using blocks dispose the session first and then the HelpDesk, the
            // reverse of their creation order.
            using (HelpDesk helpDesk = HelpDeskFactory.GetInstance(credentials))
            using (DBSession session = DBSession.OpenNew(credentials).Connect())
            {
                Technician technician = new Technician { Name = "Dana" };
                TechnicianDAO.Instance().Persist(session, technician);

                WorkOrder incident = helpDesk.BuildWorkOrder(new Incident { Summary = "Printer on floor 2 is offline" }, new TechnicianInfo(technician));
                incident.Notes.Add(new IssueDescriptionWorkOrderNote { Text = "The printer shows error 49 since this morning." });
                helpDesk.PersistWorkOrder(session, incident);
                session.SaveChanges();

                WorkOrder locked = helpDesk.GetWorkOrder(session, incident.Id, true);
                Console.WriteLine("Incident {0}: {1}", locked.Id, locked.Summary);
                Console.WriteLine("Status: {0}; assigned to: {1}", locked.Status.LocalizedName, locked.AssignedTechnician.Name);
                foreach (WorkOrderNote note in locked.Notes)
                {
                    Console.WriteLine("Note {0} by {1}: {2}", note.Id, note.CreatedBy, note.Text);
                }
                // Prints whatever UnlockWorkOrder returns for the locked work order.
                Console.WriteLine("Unlocked: {0}", helpDesk.UnlockWorkOrder(session, locked));
            }
        }
    }
}
