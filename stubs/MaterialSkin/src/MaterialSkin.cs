// Stands in for MaterialSkin, the Material Design WinForms library SyMenu uses, which is not
// served on NuGet. Plain WinForms controls underneath, carrying only the members SyMenu sets or
// reads; they keep them and draw nothing of the Material look (no ripple, depth or skin colours).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum MouseState
    {
        HOVER,
        DOWN,
        OUT,
    }

    public class MaterialSkinManager
    {
        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        public readonly Font ROBOTO_MEDIUM_10 = new Font("Roboto Medium", 10f);

        private MaterialSkinManager()
        {
        }
    }
}

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
    }

    public class MaterialFlatButton : Button
    {
        [Browsable(false)] public int Depth { get; set; }
        [Browsable(false)] public MouseState MouseState { get; set; }
        public bool Primary { get; set; }
        public bool AllUpperCase { get; set; }
        public Image Icon { get; set; }
    }

    public class MaterialCheckBox : CheckBox
    {
        [Browsable(false)] public int Depth { get; set; }
        [Browsable(false)] public MouseState MouseState { get; set; }
        [Browsable(false)] public Point MouseLocation { get; set; }
        public bool Ripple { get; set; }
    }

    public class MaterialRadioButton : RadioButton
    {
        [Browsable(false)] public int Depth { get; set; }
        [Browsable(false)] public MouseState MouseState { get; set; }
        [Browsable(false)] public Point MouseLocation { get; set; }
        public bool Ripple { get; set; }
    }

    public class MaterialLabel : Label
    {
        [Browsable(false)] public int Depth { get; set; }
        [Browsable(false)] public MouseState MouseState { get; set; }
    }

    public class MaterialTabControl : TabControl
    {
        [Browsable(false)] public int Depth { get; set; }
        [Browsable(false)] public MouseState MouseState { get; set; }
    }
}
