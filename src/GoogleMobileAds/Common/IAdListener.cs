namespace GoogleMobileAds.Common
{
	/// <summary>
	/// google mobile ads client interface
	/// </summary>
	interface IAdListener
	{
		/// <summary>
		/// Each method raises the matching ad lifecycle event to listeners.
		/// </summary>
		void FireAdLoaded();

		void FireAdFailedToLoad(string message);

		void FireAdOpened();

		void FireAdClosing();

		void FireAdClosed();

		void FireAdLeftApplication();
	}
}
