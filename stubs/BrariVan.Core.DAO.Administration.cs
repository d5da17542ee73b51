namespace BrariVan.Core.DAO.Administration { public static class NamespacePlaceholder { } }
