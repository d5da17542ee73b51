namespace BrariVan.Utility.Encryption { public static class NamespacePlaceholder { } }
