namespace N2O.Mail
{
	/// <summary>
	/// Which of the player's mail boxes a mail request is about. Its members are the ones the
	/// game names; no built caller names one yet.
	/// </summary>
	public enum MailBoxType
	{
	}
}
