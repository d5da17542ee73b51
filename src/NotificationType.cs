namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// Defines whether the notifications go out 
    /// immediately or are queued for delay
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// Unknown is last, so the default value of this enum is Immediate, not Unknown.
        /// </summary>
        Immediate,
        Queued,
        Unknown
    }
}
