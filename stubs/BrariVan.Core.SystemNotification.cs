using System;
using System.Collections.Generic;

namespace BrariVan.Core.SystemNotification
{
    public class FromAddress { }
    public class MessageBuilder { }
    public abstract class NotificationTemplateTokenMap { protected abstract void InitializeFormattedValueDelegateMap(); }
    public class ToAddress { }
    public class ToAddressCollection : List<ToAddress> { }
}
