// Stands in for DotNetBar (DevComponents), a commercial UI library that no registry here serves:
// the style objects and enums the screens set. Values are kept as set; the enums hold the names the code uses.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eButtonStyle { ImageAndText }

    public enum eDotNetBarStyle { Office2007 }

    public enum eColorSchemePart { BarBackground, BarBackground2, BarDockedBorder, PanelText }

    public enum eBorderType { SingleLine }

    [Flags]
    public enum eBorderSide { Left = 1, Right = 2, Bottom = 4 }

    public enum eTabStripStyle { Office2007Document }

    public enum eTabLayoutType { FixedWithNavigationBox }

    /// <summary>A colour given directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look of a panel.</summary>
    public class ItemStyle
    {
        private readonly ColorEx backColor1 = new ColorEx();
        private readonly ColorEx backColor2 = new ColorEx();
        private readonly ColorEx borderColor = new ColorEx();
        private readonly ColorEx foreColor = new ColorEx();

        public ColorEx BackColor1 { get { return backColor1; } }
        public ColorEx BackColor2 { get { return backColor2; } }
        public ColorEx BorderColor { get { return borderColor; } }
        public ColorEx ForeColor { get { return foreColor; } }
        public StringAlignment Alignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Border style of a text box, named by class.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
    }
}
