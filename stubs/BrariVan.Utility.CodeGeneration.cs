namespace BrariVan.Utility.CodeGeneration { public static class NamespacePlaceholder { } }
