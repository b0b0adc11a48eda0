namespace EnumLib
{
	/// <summary>
	/// Indexes into the message list's image list (tabs and body-part tree).
	/// </summary>
	public class PP4Admn
	{
		public enum ImageIndex { ANTISPAM = 10, ANTIVIRUS = 11, GENERICRULE = 12, CONTENTS = 13, BODYPART = 14 }
	}
}
