// Stands in for DotNetBar (DevComponents), a commercial UI library that no registry here serves:
// its button, panels and text box, on the WinForms controls they extend.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
    }

    public class PanelEx : Panel
    {
        private readonly ItemStyle style = new ItemStyle();

        public ItemStyle Style { get { return style; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    /// <summary>The page of a TabControl that its TabItem shows.</summary>
    public class TabControlPanel : Panel
    {
        private readonly ItemStyle style = new ItemStyle();

        public ItemStyle Style { get { return style; } }
        public TabItem TabItem { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }
    }
}
