namespace GoogleMobileAds.Api
{
	/// <summary>
	/// An enumeration of gender.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Value representing an Unknown gender.
		/// </summary>
		Unknown,

		/// <summary>
		/// Value representing a Male gender.
		/// </summary>
		Male,

		/// <summary>
		/// Value representing a Female gender.
		/// </summary>
		Female
	}
}
