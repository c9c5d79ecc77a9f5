namespace BrivaVia
{
	/// <summary>
	/// The verdicts a successful login reports; a check whose component is missing counts as passed.
	/// </summary>
	public class LOGIN_STAUS
	{
		public bool MULTIPLE_LOGIN_DETECTION_OK = true;
		public bool VERSION_OK = true;
		public bool SOFT_BANNED = false;
	}
}
