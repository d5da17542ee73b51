namespace BrariVan.Core.DAO.Configuration { public static class NamespacePlaceholder { } }
