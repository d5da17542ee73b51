namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// None is the first member, so an unset or default value reads as None.
    /// </summary>
    public enum OpenWorkOrderFailureReason
    {
        /// <summary>
        /// The work order was found, suggesting another failure reason.
        /// </summary>
        None,

        /// <summary>
        /// No work order with that ID was found.
        /// </summary>
        NotFound,

        /// <summary>
        /// The work order was found, but your role has insufficient rights to open it.
        /// </summary>
        InsufficientRights,
    }
}
