namespace BrariVan.Business.Inventory { public static class NamespacePlaceholder { } }
