namespace BrariVan.Core.SessionManagement { public static class NamespacePlaceholder { } }
