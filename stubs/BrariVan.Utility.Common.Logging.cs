namespace BrariVan.Utility.Common.Logging { public static class NamespacePlaceholder { } }
