// Stand-in for the product's system log (BrariVan.Core.SystemLog): each entry is a row of the
// in-memory store holding its event type, its message id and the message, the localized text of
// the id filled with the parameters.
using System;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.SystemLog
{
    public enum EventType
    {
        Error,
        Information
    }

    /// <summary>
    /// Gives code that imports this namespace the logging as Logging.Log (a using directive does
    /// not import the nested namespace BrariVan.Utility.Common.Logging).
    /// </summary>
    public static class Logging
    {
        public sealed class Log : BrariVan.Utility.Common.Logging.Log
        {
        }
    }

    /// <summary>
    /// Writes system log entries.
    /// </summary>
    public static class SystemLogHelper
    {
        /// <summary>
        /// Stores an entry whose message is the text of the message id filled with the parameters.
        /// </summary>
        public static void Create(Context context, EventType eventType, int messageId, params object[] parameters)
        {
            SystemLogEntry entry = new SystemLogEntry();
            entry.Context = context;
            entry.EventType = eventType;
            entry.MessageId = messageId;
            entry.Message = string.Format(Localization.Localization.GetDefaultLocalizer()[messageId], parameters);
            entry.Date = DateTime.Now;
            DataStore.Persist(entry);
        }
    }

    /// <summary>
    /// One entry of the system log.
    /// </summary>
    [Serializable]
    public class SystemLogEntry : BusinessObject
    {
        public Context Context { get; set; }

        public EventType EventType { get; set; }

        public int MessageId { get; set; }

        public string Message { get; set; }

        public DateTime Date { get; set; }
    }
}
