using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Notification
{
    public class Message { }
    public enum RecipientType {  }
    public class Template { }
}
