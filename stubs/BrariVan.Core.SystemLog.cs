namespace BrariVan.Core.SystemLog { public static class NamespacePlaceholder { } }
