namespace Assistant.Model
{
	/// <summary>
	/// Description of DownloadPageDetail.
	/// </summary>
	public class DownloadPageDetail
	{
		/// <summary>
		/// The pair is a range of pkid values; the code does not check that the start is not past
		/// the end.
		/// </summary>
		public int startPkid {get;set;}
		public int endPkid {get;set;}
	}
}
