/*
 * Supplies the colors and brushes used to paint forms. When ConfigurationHelper.SkinOnForms is
 * set, each color property parses the configured skin string through
 * ColorsHelper.GetColorFromHtml; otherwise it returns a fixed HTML color. Values are recomputed on
 * every get, so a configuration change takes effect at the next read. Each brush property wraps
 * the matching color in a new SolidBrush on every get, and the caller owns that brush and must
 * dispose it.
 */
using System.Drawing;

namespace SyMenu.Libraries.Helpers;

public static class ColorsFormsHelper
{
    public static Color ForeColor
    {
        get
        {
            // An empty or unparsable configured string does not throw; GetColorFromHtml falls back
            // to the system Control color.
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorForeground);

            // The same dark default is used for ForeColor, LabelColor and ForeColorTitle when
            // skinning is off.
            return ColorsHelper.GetColorFromHtml("#232B36");
        }
    }

    public static Brush ForeColorBrush
    {
        // A new brush is created on each access, so holding the property result rather than
        // reading it repeatedly avoids leaking GDI handles.
        get { return new SolidBrush(ForeColor); }
    } 

    public static Brush ForeColorDisabledBrush
    {
        // This brush does not depend on SkinOnForms; it always uses the static
        // ColorsHelper.ForeColorDisabled field, so it follows any runtime assignment to that
        // field.
        get { return new SolidBrush(ColorsHelper.ForeColorDisabled); }
    } 

    public static Color LabelColor
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorLabel);

            return ColorsHelper.GetColorFromHtml("#232B36");
        }
    }

    public static Color ForeColorTitle
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorTitle);

            return ColorsHelper.GetColorFromHtml("#232B36");
        }
    }

    public static Brush ForeColorTitleBrush
    {
        get { return new SolidBrush(ForeColorTitle); }
    } 

    public static Color ImageBackColor
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorBackImage);

            return ColorsHelper.GetColorFromHtml("#FFFFFF");
        }
    }

    public static Color SeparatorColor
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorSeparator);

            return ColorsHelper.GetColorFromHtml("#91C5FF");
        }
    }

    /// <summary>
    /// BackColor1 and BackColor2 form a gradient pair; both default to white, so with skinning off
    /// the background is a flat fill.
    /// </summary>
    public static Color BackColor1
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorBackGradient1);

            return ColorsHelper.GetColorFromHtml("#FFFFFF");
        }
    }

    public static Brush BackColor1Brush
    {
        get { return new SolidBrush(BackColor1); }
    } 

    public static Color BackColor2
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorBackGradient2);

            return ColorsHelper.GetColorFromHtml("#FFFFFF");
        }
    }

    public static Color BorderColor
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorBorder);

            return ColorsHelper.GetColorFromHtml("#DFEEFF");
        }
    }

    public static Brush BorderColorBrush
    {
        get { return new SolidBrush(BorderColor); }
    } 

    /// <summary>
    /// SelectorColor1 and SelectorColor2 share one default, so with skinning off the selection
    /// gradient is a single color.
    /// </summary>
    public static Color SelectorColor1
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorSelectorGradient1);

            return ColorsHelper.GetColorFromHtml("#A8D8FF");
        }
    }

    public static Color SelectorColor2
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorSelectorGradient2);

            return ColorsHelper.GetColorFromHtml("#A8D8FF");
        }
    }

    public static Color SelectorBorderColor
    {
        get
        {
            if (ConfigurationHelper.SkinOnForms)
                return ColorsHelper.GetColorFromHtml(ConfigurationHelper.ColorSelectorBorder);

            return ColorsHelper.GetColorFromHtml("#91C5FF");
        }
    }
}
