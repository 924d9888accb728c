namespace Assistant.Model
{
	/// <summary>
	/// Description of DownloadCompanyAndAdsName.
	/// </summary>
	public class DownloadCompanyAndAdsName
	{
		/// <summary>
		/// Not marked DataContract, so serializers that need attributes pick up public properties
		/// by convention.
		/// </summary>
		public string fileResolution{get;set;}
	}
}
