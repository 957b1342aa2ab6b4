/*
 * Holds the program's two built-in themes as plain ZTheme values and finds one by name. GetThemes
 * builds a new two-element array of the light Default theme and the private dark one on each call.
 * FindOrDefault walks that array, compares names without regard to case, and falls back to
 * Default, so it never returns null. Both themes are static, so every ZThemeList instance hands
 * out the same two objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZLogMonitor.Visual
{
    /// <summary>
    /// A theme as plain values.
    /// </summary>
    public class ZTheme : IZTheme
    {
        /// <summary>
        /// Name is the key FindOrDefault matches against, ignoring case.
        /// </summary>
        public string Name                 { get; set; }
        public string DisplayName          { get; set; }
        /// <summary>
        /// Each ZTheme gets its own 10-point generic monospace Font unless TextFont is set; neither
        /// built-in theme sets it, so both use this one.
        /// </summary>
        public Font   TextFont             { get; set; } = new Font(FontFamily.GenericMonospace, 10f);
        public Color  TextBackColor        { get; set; }
        public Color  TextForeColor        { get; set; }
        public Color  CaretLineColor       { get; set; }
        public Color  CaretForeColor       { get; set; }
        public Color  SelectionBackColor   { get; set; }
        public Color  SelectionForeColor   { get; set; }
        public Color  LineNumBackColor     { get; set; }
        public Color  LineNumForeColor     { get; set; }
        public Color  MarginSeperatorColor { get; set; }
        public Color  MarkerForeColor      { get; set; }
        public Color  IndicatorBackColor   { get; set; }
        public Color  IndicatorHoverColor  { get; set; }
        public Color  ErrorLine            { get; set; }
        public Color  WarnLine             { get; set; }
    }

    /// <summary>
    /// The themes the program offers: a light one, the default, and a dark one.
    /// </summary>
    public class ZThemeList
    {
        /// <summary>
        /// Besides being the light theme, Default is the first entry of GetThemes and the fallback
        /// of FindOrDefault.
        /// </summary>
        public static IZTheme Default { get; } = new ZTheme()
        {
            Name                 = "Light",
            DisplayName          = "Light theme",
            TextBackColor        = Color.White,
            TextForeColor        = Color.Black,
            CaretLineColor       = Color.RoyalBlue,
            CaretForeColor       = Color.Black,
            SelectionBackColor   = Color.LightSteelBlue,
            SelectionForeColor   = Color.Black,
            LineNumBackColor     = Color.Gainsboro,
            LineNumForeColor     = Color.DimGray,
            MarginSeperatorColor = Color.Silver,
            MarkerForeColor      = Color.RoyalBlue,
            IndicatorBackColor   = Color.Orange,
            IndicatorHoverColor  = Color.DarkOrange,
            ErrorLine            = Color.Red,
            WarnLine             = Color.DarkGoldenrod,
        };

        /// <summary>
        /// Being private, the dark theme is reached only through GetThemes or a FindOrDefault
        /// lookup of "Dark" in any letter case.
        /// </summary>
        private static readonly IZTheme _Dark = new ZTheme()
        {
            Name                 = "Dark",
            DisplayName          = "Dark theme",
            TextBackColor        = Color.FromArgb(30, 30, 30),
            TextForeColor        = Color.Gainsboro,
            CaretLineColor       = Color.White,
            CaretForeColor       = Color.White,
            SelectionBackColor   = Color.FromArgb(38, 79, 120),
            SelectionForeColor   = Color.White,
            LineNumBackColor     = Color.FromArgb(45, 45, 48),
            LineNumForeColor     = Color.DarkGray,
            MarginSeperatorColor = Color.FromArgb(68, 76, 85),
            MarkerForeColor      = Color.SkyBlue,
            IndicatorBackColor   = Color.Gold,
            IndicatorHoverColor  = Color.Yellow,
            ErrorLine            = Color.FromArgb(255, 100, 100),
            WarnLine             = Color.Khaki,
        };

        public IEnumerable<IZTheme> GetThemes()
        {
            // This order is the order FindOrDefault searches in and the order callers receive:
            // light first, then dark.
            return new[] { Default, _Dark };
        }

        /// <summary>
        /// The theme of that name; an empty or unknown name gives the default theme.
        /// </summary>
        public IZTheme FindOrDefault(string name)
        {
            foreach ( IZTheme theme in GetThemes() )
            {
                // With OrdinalIgnoreCase, "dark" and "DARK" both find the dark theme; a null name
                // matches neither theme, because both have a name set.
                if ( String.Equals(theme.Name, name, StringComparison.OrdinalIgnoreCase) )
                    return theme;
            }
            // Reached for a null, empty or unknown name; for example, "Blue" gives the light
            // theme.
            return Default;
        }
    }
}
