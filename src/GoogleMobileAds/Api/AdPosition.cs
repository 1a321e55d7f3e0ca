namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Specifies the screen position of an AdView.
	/// 
	/// This is used in the AdView constructor.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Signifies a positition at the top of the screen.
		/// </summary>
		Top,
		
		/// <summary>
		/// Signifies a position at the bottom of the screen.
		/// </summary>
		Bottom
	}
}
