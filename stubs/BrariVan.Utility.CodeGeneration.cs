// Stand-in for the product's code generation utilities (BrariVan.Utility.CodeGeneration). The
// help desk imports the namespace but calls nothing of it (TruncationDecorator lives in
// BrariVan.Core.SystemNotification, ParameterAttribute in BrariVan.Core.Configuration), so it holds
// only a placeholder that keeps the namespace.
namespace BrariVan.Utility.CodeGeneration { public static class NamespacePlaceholder { } }
