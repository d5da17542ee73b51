namespace BrariVan.Business.Administration { public static class NamespacePlaceholder { } }
