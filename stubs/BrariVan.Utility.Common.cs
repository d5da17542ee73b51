namespace BrariVan.Utility.Common { public static class NamespacePlaceholder { } }
