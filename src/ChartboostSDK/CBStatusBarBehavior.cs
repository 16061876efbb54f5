namespace ChartboostSDK {

	/// <summary>
	/// Valid values for setting the Application status bar behavior.
	/// </summary>
	public enum CBStatusBarBehavior {
		/// <summary>
		/// Ignore does not change the status bar in any way.
		/// </summary>
		Ignore = 0,
		/// <summary>
		/// RespectButtons sets the visibility of the status bar based on whether the option buttons
		/// are visible.
		/// </summary>
		RespectButtons = 1,
		/// <summary>
		/// Respect sets the visibility of the status bar to match the visibility of the ad.
		/// </summary>
		Respect = 2
	}
}
