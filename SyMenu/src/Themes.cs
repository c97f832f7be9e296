/*
 * Holds four fixed colour presets. Each is a static class with the same ten constants, written as
 * "#RRGGBB" hex strings, so code can choose a preset by class and read the same member names from
 * any of them.
 */
namespace SyMenu
{
	public static class Themes
	{
		public static class Preset1
		{
			public const string ColorTitle = "#6B6B6B";
			public const string ColorForeground = "#003363";
			public const string ColorBackImage = "#FAFAFA";
			public const string ColorGradient1 = "#F4F4F4";
			public const string ColorGradient2 = "#DCE1E5";
			/// <summary>
			/// #84C3FF serves as both the border and the separator colour in this preset.
			/// </summary>
			public const string ColorBorder = "#84C3FF";
			public const string ColorSeparator = "#84C3FF";
			public const string ColorSelectorGradient1 = "#FFCB88";
			public const string ColorSelectorGradient2 = "#FFFFFF";
			public const string ColorSelectorBorder = "#C49B6A";
		}

		public static class Preset2
		{
			public const string ColorTitle = "#020202";
			public const string ColorForeground = "#303030";
			public const string ColorBackImage = "#F7F7F7";
			public const string ColorGradient1 = "#DCEADB";
			public const string ColorGradient2 = "#B6D1B7";
			public const string ColorBorder = "#777D75";
			public const string ColorSeparator = "#8B8F56";
			public const string ColorSelectorGradient1 = "#ECE488";
			/// <summary>
			/// The selector gradients of Preset1 and Preset2 both end at white #FFFFFF.
			/// </summary>
			public const string ColorSelectorGradient2 = "#FFFFFF";
			public const string ColorSelectorBorder = "#777D75";
		}

		public static class Preset3
		{
			public const string ColorTitle = "#474E5F";
			public const string ColorForeground = "#0D0D0D";
			public const string ColorBackImage = "#F2F4F9";
			public const string ColorGradient1 = "#EEEEEE";
			public const string ColorGradient2 = "#AFCAEB";
			public const string ColorBorder = "#7DC6F0";
			public const string ColorSeparator = "#FFFFFF";
			public const string ColorSelectorGradient1 = "#E8BFFF";
			public const string ColorSelectorGradient2 = "#F4E1FF";
			public const string ColorSelectorBorder = "#A8A8A8";
		}

		/// <summary>
		/// Preset4 is the only dark preset, with a light title and foreground over backgrounds in
		/// the #38 to #52 grey range.
		/// </summary>
		public static class Preset4
		{
			public const string ColorTitle = "#FFFFFF";
			public const string ColorForeground = "#C4C4C8";
			public const string ColorBackImage = "#525252";
			/// <summary>
			/// Both gradient stops are #383838, so any gradient drawn from them comes out as one
			/// flat colour. The selector gradient below does the same, which leaves only its green
			/// border distinct.
			/// </summary>
			public const string ColorGradient1 = "#383838";
			public const string ColorGradient2 = "#383838";
			public const string ColorBorder = "#B4B4B4";
			public const string ColorSeparator = "#C4C4C8";
			public const string ColorSelectorGradient1 = "#383838";
			public const string ColorSelectorGradient2 = "#383838";
			public const string ColorSelectorBorder = "#6ACF5F";
		}
	}
}
