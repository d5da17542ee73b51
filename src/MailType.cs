namespace BrariVan.Business.HelpDesk
{
	/// <summary>
	/// Defines the different types of MAIL Client/Servers
	/// that can be used for sending notifications
	/// </summary>
	public enum MailType
	{
		/// <summary>
		/// Values have no explicit numbers, so reordering or inserting members changes the stored
		/// integers.
		/// </summary>
		PopSmtp,
		Mapi,
		Exchange,
		Lotus
	}
}
