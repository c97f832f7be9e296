/*
 * Holds the fonts used across the menu UI, created once in the static constructor and handed out
 * as shared instances. Base fonts use the system message box font family at fixed point sizes. For
 * Traditional Chinese (culture zh-TW) a dedicated face replaces them and the size choice collapses
 * to one. GetSyMenuCustomFont maps a UI element kind and the configured contextual menu size to
 * one of these fonts plus a style, and GetNeededRoomForCurrentFont gives the matching row height,
 * so the two must stay in step when a size is added.
 */
using SyMenu.Libraries.Entities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Libraries.Helpers
{
    public static class FontHelper
    {

        private static Font _SyFontSmall = null;
        private static Font _SyFontSize0 = null;
        private static Font _SyFontSize1 = null;
        private static Font _SyFontSize2 = null;
        private static Font _SyFontSize3 = null;
        private static Font _SyFontSize4 = null;

        /// <summary>
        /// Row heights returned by GetNeededRoomForCurrentFont, one per menu size setting from
        /// Small (19) to Huge (30); Small is also the only value used for zh-TW.
        /// </summary>
        private static int _SyFontSmallEquivalentHeight = 19;
        private static int _SyFontNormalEquivalentHeight = 20;
        private static int _SyFontMediumEquivalentHeight = 24;
        private static int _SyFontBigEquivalentHeight = 26;
        private static int _SyFontHugeEquivalentHeight = 30;
        private static Font _SyFontChineseTraditional = null;
        private static Font _SyFontChineseSimplified = null;

        static FontHelper()
        {
            InitFont();
        }

        private static void InitFont()
        {
            string fontName = string.Empty;

            _SyFontSmall = new Font(SystemFonts.MessageBoxFont.Name, 8.0f);
            _SyFontSize0 = new Font(SystemFonts.MessageBoxFont.Name, 9.0f);
            _SyFontSize1 = new Font(SystemFonts.MessageBoxFont.Name, 10.0f);
            _SyFontSize2 = new Font(SystemFonts.MessageBoxFont.Name, 12.0f);
            _SyFontSize3 = new Font(SystemFonts.MessageBoxFont.Name, 14.0f);
            _SyFontSize4 = new Font(SystemFonts.MessageBoxFont.Name, 16.0f);

            _SyFontChineseTraditional = _SyFontSize0;
            _SyFontChineseSimplified = _SyFontSize0;

            fontName = "Microsoft JhengHei";
            // A Font built from a family that isn't installed falls back to another family, so
            // comparing the resulting name with the requested one tells whether the Chinese face
            // exists; if not, the 9 pt system font stays in place.
            using (Font fontTest = new Font(fontName, (float)9.0))
            {
                if (fontName.ToLower() == fontTest.Name.ToLower())
                    _SyFontChineseTraditional = new Font(fontName, (float)9);
            }

            fontName = "Microsoft YaHei";  //simplified chinese
            using (Font fontTest = new Font(fontName, (float)9.0))
            {
                if (fontName.ToLower() == fontTest.Name.ToLower())
                    _SyFontChineseSimplified = new Font(fontName, (float)9);
            }
        }


        public static Font GetSyMenuNormalFont()
        {
            // Only zh-TW gets the Chinese face; every other culture, Simplified Chinese included,
            // gets the 9 pt system font.
            if (ConfigurationHelper.CurrentLanguage.Culture == "zh-TW")
                return _SyFontChineseTraditional;

            return _SyFontSize0;
        }
        public static Font GetSyMenuCustomFont(EnumFontGraphicalObjects currentObject, EnumFontAttributes attributes)
        {
            // Others and any unlisted element kind keep this 9 pt default.
            Font f = _SyFontSize0; //9

            switch (currentObject)
            {
                case EnumFontGraphicalObjects.SmallElements:
                    f = _SyFontSmall;
                    break;
                case EnumFontGraphicalObjects.ContextualMenuElements:
                    // Contextual menu items follow the configured size: Small 9 pt, Normal 10,
                    // Medium 12, Big 14, Huge 16; an unknown value falls back to 9 pt.
                    switch (ConfigurationHelper.ContextualMenuItemSizeEnum)
                    {
                        case EnumFontSize.Huge:
                            f = _SyFontSize4;
                            break;
                        case EnumFontSize.Big:
                            f = _SyFontSize3;
                            break;
                        case EnumFontSize.Medium:
                            f = _SyFontSize2;
                            break;
                        case EnumFontSize.Normal:
                            f = _SyFontSize1;
                            break;
                        case EnumFontSize.Small:
                        default:
                            f = _SyFontSize0;
                            break;
                    }
                    break;
                case EnumFontGraphicalObjects.Others:
                    break;
            }

            // Outside zh-TW, styled variants are created as new Font objects on each call, while
            // NormalFont returns the cached static instance itself, so disposing that result would
            // break every later caller.
            switch (attributes)
            {
                case EnumFontAttributes.BoldFont:
                    f = new Font(f, FontStyle.Bold);
                    break;

                case EnumFontAttributes.ItalicFont:
                    f = new Font(f, FontStyle.Italic);
                    break;

                case EnumFontAttributes.ItalicStrikeoutFont:
                    f = new Font(f, FontStyle.Italic | FontStyle.Strikeout);
                    break;

                case EnumFontAttributes.NormalFont:
                default:
                    break;
            }

            // For zh-TW the family is swapped and the size is capped at the Chinese face size to
            // match the single row height, style kept, always as a new Font.
            if (ConfigurationHelper.CurrentLanguage.Culture == "zh-TW")
                return new Font(_SyFontChineseTraditional.FontFamily, Math.Min(f.Size, _SyFontChineseTraditional.Size), f.Style);

            return f;
        }


        public static int GetNeededRoomForCurrentFont()
        {
            //Client europeen : 5 tailles de police en fonction de la hauteur de os menus
            //Client chinois : 1 seul choix possible.

            if (ConfigurationHelper.CurrentLanguage.Culture == "zh-TW")
                return _SyFontSmallEquivalentHeight;


            // Outside zh-TW the height follows the same size setting as the contextual menu fonts,
            // e.g. Medium gives 24 for a 12 pt font; unknown values fall back to 19.
            switch (ConfigurationHelper.ContextualMenuItemSizeEnum)
            {
                case EnumFontSize.Huge:
                    return _SyFontHugeEquivalentHeight;
                case EnumFontSize.Big:
                    return _SyFontBigEquivalentHeight;
                case EnumFontSize.Medium:
                    return _SyFontMediumEquivalentHeight;
                case EnumFontSize.Normal:
                    return _SyFontNormalEquivalentHeight;
                case EnumFontSize.Small:
                default:
                    return _SyFontSmallEquivalentHeight;
            }
        }

    }
}
