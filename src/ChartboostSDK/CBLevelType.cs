namespace ChartboostSDK
{
	/// <summary>
	/// The values are explicit and start at 1. No member is 0, so a default CBLevelType matches
	/// none of them.
	/// </summary>
	public enum CBLevelType
	{
		/// <summary>
		/// The highest level reached in the app thus far.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		/// <summary>
		/// The area of the app map within which all navigation is occurring.
		/// </summary>
		CURRENT_AREA          = 2,
		/// <summary>
		/// Number of levels gained by a character.
		/// </summary>
		CHARACTER_LEVEL       = 3,
		/// <summary>
		/// Other sequential level not described by any of the above.
		/// </summary>
		OTHER_SEQUENTIAL      = 4,
		/// <summary>
		/// Other non-sequential level not described by any of the above.
		/// </summary>
		OTHER_NONSEQUENTIAL   = 5
	}
}
