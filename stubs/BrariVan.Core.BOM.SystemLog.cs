// Stand-in for the product's system log business objects (BrariVan.Core.BOM.SystemLog): the
// context a system log entry is written in, handed through by the help desk.

namespace BrariVan.Core.BOM.SystemLog
{
    public class Context { }
}
