/*
 * Covers work order statuses and the three-level tree of types, subtypes and categories. Field
 * initializers give each test instance one factory instance and one session, with credentials that
 * may add and view work orders. NewType is the only builder of tree nodes, and each test builds
 * its own. The assertions check lookups by name and by path, membership of each level's list,
 * whether a type/subtype/category combination is valid, and what deleting a status or a type does
 * to rows that use it.
 */
using System.Linq;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// Statuses and the tree of types, subtypes and categories through the factory's HelpDesk.
    /// </summary>
    public class StatusAndTypeTests
    {
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("types.admin",
            HelpDeskSecurableOperations.AddWorkOrder, HelpDeskSecurableOperations.ViewWorkOrder);
        /// <summary>
        /// xUnit constructs the class for each test, so every test gets a fresh instance and
        /// session from these initializers.
        /// </summary>
        private readonly HelpDesk _helpDesk = HelpDeskFactory.GetInstance(Credentials);
        private readonly DBSession _session = DBSession.OpenNew(Credentials).Connect();

        private WorkOrderType NewType(string name, WorkOrderType parent)
        {
            return _helpDesk.CreateWorkOrderType(_session, new WorkOrderType { Name = name, Parent = parent });
        }

        [Fact]
        public void StatusesAndTypesAreStoredFoundAndListed()
        {
            // Open and Closed are expected to exist already as top-level statuses. A status
            // created with a parent is a child, so it must not appear in the parent list.
            WorkOrderStatus open = _helpDesk.GetAllWorkOrderStatusParents(_session).Single(status => status.Name == "Open");
            Assert.Contains(_helpDesk.GetAllWorkOrderStatusParents(_session), status => status.Name == "Closed");
            WorkOrderStatus waiting = _helpDesk.CreateWorkOrderStatus(_session, new WorkOrderStatus { Name = "Waiting on parts", Parent = open });
            Assert.DoesNotContain(_helpDesk.GetAllWorkOrderStatusParents(_session), status => status.Id == waiting.Id);
            // Convert on the info object returns the very instance created above.
            Assert.Same(waiting, _helpDesk.Convert(_session, _helpDesk.GetWorkOrderStatusInfo(_session, waiting.Id)));
            // The name lookup ignores case: the upper-case query finds the mixed-case status.
            Assert.Contains(waiting, _helpDesk.FindWorkOrderStatusByName(_session, "WAITING ON PARTS"));
            Incident incident = new Incident { Summary = "Status", Status = waiting };
            _helpDesk.PersistWorkOrder(_session, incident);

            // The incident uses the child status before the status is deleted. The reload below
            // expects the incident to fall back to the parent status Open.
            _helpDesk.DeleteWorkOrderStatus(_session, waiting);

            Assert.Null(_helpDesk.GetWorkOrderStatus(_session, waiting.Id));
            Assert.Same(open, _helpDesk.GetWorkOrder(_session, incident.Id).Status);

            WorkOrderType software = NewType("Type Software", null);
            WorkOrderType office = NewType("Type Office", software);
            WorkOrderType install = NewType("Type Install", office);
            // A path lookup joins names from the root with backslashes, also ignores case, and
            // returns the category node.
            Assert.Same(install, _helpDesk.GetWorkOrderType(_session, "type software\\type office\\type install"));
            // The parent can be passed as an object or as an id, with the same result.
            Assert.Equal(new[] { office }, _helpDesk.FindWorkOrderTypesByNameAndParent(_session, "Type Office", software));
            Assert.Equal(new[] { office }, _helpDesk.FindWorkOrderTypesByNameAndParent(_session, "Type Office", software.Id));
            // The null-parent search matches only roots, so Type Office, which has a parent, is
            // not found.
            Assert.Contains(software, _helpDesk.FindWorkOrderTypesByNameAndNullParent(_session, "Type Software"));
            Assert.DoesNotContain(office, _helpDesk.FindWorkOrderTypesByNameAndNullParent(_session, "Type Office"));
            Assert.Contains(software, _helpDesk.GetAllTypes(_session));
            Assert.Same(office, _helpDesk.Convert(_session, _helpDesk.GetWorkOrderTypeInfo(_session, office.Id)));
            // The info lists are split by level: roots are parents, the second level is subtypes
            // and the third is categories. So office shows up as a subtype but not as a category.
            Assert.Contains(_helpDesk.GetAllParentWorkOrderTypeInfos(_session), info => info.Id == software.Id);
            Assert.Contains(_helpDesk.GetAllWorkOrderSubTypeInfos(_session), info => info.Id == office.Id);
            Assert.Contains(_helpDesk.GetAllWorkOrderCategoryInfos(_session), info => info.Id == install.Id);
            Assert.DoesNotContain(_helpDesk.GetAllWorkOrderCategoryInfos(_session), info => info.Id == office.Id);
        }

        /// <summary>
        /// Valid rows: a full branch A/A1/A1x, a branch that stops after the subtype, and no values
        /// at all. Invalid rows: a subtype from another branch, a category with no subtype, a
        /// subtype with no type, a subtype used as the type, and a category under another subtype.
        /// </summary>
        [Theory]
        [InlineData("A", "A1", "A1x", true)]
        [InlineData("A", "A1", null, true)]
        [InlineData(null, null, null, true)]
        [InlineData("A", "B1", null, false)]
        [InlineData("A", null, "A1x", false)]
        [InlineData(null, "A1", null, false)]
        [InlineData("A1", null, null, false)]
        [InlineData("A", "A1", "B1", false)]
        public void TypeCombinationMustFitTheTree(string type, string subType, string category, bool valid)
        {
            WorkOrderType a = NewType("A", null);
            WorkOrderType a1 = NewType("A1", a);
            WorkOrderType b1 = NewType("B1", NewType("B", null));
            System.Collections.Generic.Dictionary<string, WorkOrderType> tree = new System.Collections.Generic.Dictionary<string, WorkOrderType>
            {
                { "A", a }, { "A1", a1 }, { "A1x", NewType("A1x", a1) }, { "B1", b1 }
            };
            // pick turns null into no type; otherwise it returns this test's node of that name.
            System.Func<string, WorkOrderType> pick = name => name == null ? null : tree[name];
            WorkOrder workOrder = new Incident { Type = pick(type), SubType = pick(subType), Category = pick(category) };

            Assert.Equal(valid, _helpDesk.IsValidTypeCombination(_session, workOrder));
        }

        [Fact]
        public void DeletingATypeInUseDeletesItsTreeAndClearsItsUsers()
        {
            WorkOrderType hardware = NewType("Hardware", null);
            WorkOrderType printer = NewType("Printer", hardware);
            WorkOrderType jam = NewType("Jam", printer);
            WorkOrderType other = NewType("Other", null);
            // One chain is used by an incident and, down to the subtype, by a template. other
            // belongs to a second incident that must be left alone.
            Incident incident = new Incident { Summary = "Jammed", Type = hardware, SubType = printer, Category = jam };
            _helpDesk.PersistWorkOrder(_session, incident);
            Incident untouched = new Incident { Summary = "Other", Type = other };
            _helpDesk.PersistWorkOrder(_session, untouched);
            IncidentTemplate template = _helpDesk.CreateIncidentTemplate(_session, new IncidentTemplate { Type = hardware, SubType = printer });

            // Deleting the root removes all three levels. The incident and the template that used
            // those nodes are kept, with the matching fields cleared.
            _helpDesk.DeleteWorkOrderType(_session, hardware);

            Assert.All(new[] { hardware, printer, jam }, type => Assert.Null(_helpDesk.GetWorkOrderTypeInfo(_session, type.Id)));
            WorkOrder stored = _helpDesk.GetWorkOrder(_session, incident.Id);
            Assert.Null(stored.Type);
            Assert.Null(stored.SubType);
            Assert.Null(stored.Category);
            Assert.Null(_helpDesk.GetIncidentTemplate(_session, template.Id).SubType);
            Assert.Same(other, _helpDesk.GetWorkOrder(_session, untouched.Id).Type);
            // Deleting printer again, after it is gone, is expected to throw with code
            // DeleteWorkOrderType. ThrowsAny also accepts a subclass of HelpDeskException.
            HelpDeskException error = Assert.ThrowsAny<HelpDeskException>(() => _helpDesk.DeleteWorkOrderType(_session, printer));
            Assert.Same(HelpDeskErrorCode.DeleteWorkOrderType, error.ErrorCode);
        }
    }
}
