namespace TeltaNor.Utility
{
    using Xamarin.Forms;

    /// <summary>
    /// App colors.
    /// </summary>
    public static class AppColor
	{
		/// <summary>
		/// Enabled label with tap color.
		/// </summary>
		public static Color EnabledLabelWithTapColor = Color.Blue;

		/// <summary>
		/// Disabled label with tap color.
		/// </summary>
		public static Color DisabledLabelWithTapColor = Color.Gray;

		/// <summary>
		/// Enabled search bar color.
		/// </summary>
		public static Color EnabledSearchBarColor = Color.LavenderBlush;

		/// <summary>
		/// Disabled search bar color.
		/// </summary>
		public static Color DisabledSearchBarColor = Color.LightGray;

		/// <summary>
		/// Generic background color.
		/// </summary>
		public static Color GenericBackgroundColor = Color.White;

		/// <summary>
		/// CALDEVIO Blue color;
		/// </summary>
		public static Color CaldevioBlueColor = Color.FromRgb(0, 85, 184);

		/// <summary>
		/// CALDEVIO Green color.
		/// </summary>
		public static Color CaldevioGreenColor = Color.FromRgb(149, 214, 0);
	}
}
