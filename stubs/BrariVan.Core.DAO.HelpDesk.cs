namespace BrariVan.Core.DAO.HelpDesk { public static class NamespacePlaceholder { } }
