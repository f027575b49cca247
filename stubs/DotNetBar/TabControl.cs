// Stands in for DotNetBar (DevComponents), a commercial UI library that no registry here serves:
// a TabControl draws its TabItems as a strip of tabs along the top and shows the panel attached
// to the selected one below it; a click on a tab selects it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabItem : BaseItem
    {
        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public string Text { get; set; }
        public Control AttachedControl { get; set; }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            owner.ShowSelected();
        }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private const int StripHeight = 25;
        private readonly TabsCollection tabs;
        private int selectedTabIndex;

        public TabControl()
        {
            tabs = new TabsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public TabsCollection Tabs { get { return tabs; } }
        /// <summary>
        /// CanReorderTabs, Style and TabLayoutType are only stored and never read in this stub, so
        /// tabs cannot be dragged into a new order and always draw as plain rectangles in one row,
        /// whereas in DotNetBar CanReorderTabs lets the user drag tabs and Style and TabLayoutType
        /// change the strip's look and layout.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                ShowSelected();
            }
        }

        public TabItem SelectedTab
        {
            get { return selectedTabIndex >= 0 && selectedTabIndex < tabs.Count ? tabs[selectedTabIndex] : null; }
            set { SelectedTabIndex = tabs.IndexOf(value); }
        }

        /// <summary>Docked panels fill the area below the tab strip.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, r.Y + StripHeight, r.Width, Math.Max(0, r.Height - StripHeight));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowSelected();
        }

        internal void ShowSelected()
        {
            for (int i = 0; i < tabs.Count; i++)
            {
                if (tabs[i].AttachedControl != null) tabs[i].AttachedControl.Visible = i == selectedTabIndex;
            }
            Invalidate();
        }

        private Font TabFont(int index)
        {
            return index == selectedTabIndex && SelectedTabFont != null ? SelectedTabFont : Font;
        }

        private Rectangle TabBounds(int index)
        {
            int x = 0;
            for (int i = 0; i <= index; i++)
            {
                int width = TextRenderer.MeasureText(tabs[i].Text ?? "", TabFont(i)).Width + 16;
                if (i == index) return new Rectangle(x, 0, width, StripHeight);
                x += width;
            }
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < tabs.Count; i++)
            {
                Rectangle r = TabBounds(i);
                if (i == selectedTabIndex) e.Graphics.FillRectangle(SystemBrushes.Window, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, tabs[i].Text ?? "", TabFont(i), r, ForeColor);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < tabs.Count; i++)
            {
                if (TabBounds(i).Contains(e.Location)) SelectedTabIndex = i;
            }
        }
    }
}
