/*
 * Converts HTML color strings to Color values and back. Each skin property reads its string from
 * ConfigurationHelper on every access, with no SkinOnForms check, and parses it through
 * GetColorFromHtml. Parsing adds a missing leading '#' and falls back to a default color, the
 * system Control color unless one is given, when the string is empty or ColorTranslator rejects
 * it. The public static fields hold fixed colors and can be reassigned at runtime.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Security.Principal;

namespace SyMenu.Libraries.Helpers;

public static class ColorsHelper
{
    public static Color BorderActiveColor = Color.DarkGray;
    public static Color BorderDisabledColor = Color.LightGray;
    /// <summary>
    /// _MediumBlue is a const, so its value is inlined here and its declaration further down does
    /// not affect static initialization order.
    /// </summary>
    public static Color AccentColor = ColorsHelper.GetColorFromHtml(_MediumBlue);
    public static Color ForeColorDisabled = Color.DarkGray;

    private const string _MediumBlue = "#7BA7DC";

    public static Color ForeColor
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorForeground); }
    }

    public static Color LabelColor
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorLabel); }
    }

    public static Color ForeColorTitle
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorTitle); }
    }

    public static Color ImageBackColor
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorBackImage); }
    }

    public static Color SeparatorColor
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorSeparator); }
    }

    public static Color BackColor1
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorBackGradient1); }
    }

    public static Color BackColor2
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorBackGradient2); }
    }

    public static Color BorderColor
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorBorder); }
    }

    public static Color SelectorColor1
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorSelectorGradient1); }
    }

    public static Color SelectorColor2
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorSelectorGradient2); }
    }

    public static Color SelectorBorderColor
    {
        get { return GetColorFromHtml(ConfigurationHelper.ColorSelectorBorder); }
    }

    #region color utilities

    public static Color GetColorFromHtml(string htmlCode)
    {
        return GetColorFromHtml(htmlCode, Color.FromKnownColor(KnownColor.Control));
    }

    public static string GetHtmlFromColor(Color color)
    {
        // ToArgb packs alpha in the top byte; for example ARGB 255,18,52,86 formats as
        // "0xFF123456", and the last six digits give "#123456", so alpha is dropped.
        string res = String.Format("0x{0:X8}", color.ToArgb());
        return "#" + res.Substring(res.Length - 6, 6);
    }

    public static Color GetColorFromHtml(string htmlCode, Color defaultColor)
    {
        if (!String.IsNullOrEmpty(htmlCode))
        {
            // A bare hex string such as "7BA7DC" becomes "#7BA7DC" before parsing.
            if (!htmlCode.StartsWith("#"))
                htmlCode = htmlCode.Insert(0, "#");
            // Any exception from ColorTranslator.FromHtml is swallowed and execution falls through
            // to the default color.
            try
            {
                return ColorTranslator.FromHtml(htmlCode);
            }
            catch { }
        }
        return defaultColor;

    }
    #endregion
}
