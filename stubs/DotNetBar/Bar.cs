// Stands in for DotNetBar (DevComponents), a commercial UI library that no registry here serves:
// a Bar shows its ButtonItems as buttons, left to right; an item raises Click, with itself as
// sender, only while it is enabled.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        public string Name { get; set; }
    }

    public class ButtonItem : BaseItem
    {
        /// <summary>The button that the Bar shows for this item.</summary>
        internal readonly Button Button = new Button();

        public event EventHandler Click;

        public ButtonItem()
        {
            Button.Click += delegate(object sender, EventArgs e)
            {
                if (Enabled && Click != null) Click(this, e);
            };
        }

        public string Text
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public bool Enabled
        {
            get { return Button.Enabled; }
            set { Button.Enabled = value; }
        }

        public Image Image
        {
            get { return Button.Image; }
            set { Button.Image = value; }
        }

        /// <summary>Kept only: the button is sized to its text and image (see Bar.OnLayout).</summary>
        public int ImagePaddingHorizontal { get; set; }

        private eButtonStyle buttonStyle;

        /// <summary>ImageAndText puts the image before the text.</summary>
        public eButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                Button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Bar owner;

        internal SubItemsCollection(Bar owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            ButtonItem button = item as ButtonItem;
            if (button != null) owner.Controls.Add(button.Button);
            owner.PerformLayout();
        }
    }

    public class Bar : Control, ISupportInitialize
    {
        private readonly SubItemsCollection items;

        public Bar()
        {
            items = new SubItemsCollection(this);
        }

        public SubItemsCollection Items { get { return items; } }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 0;
            foreach (BaseItem item in items)
            {
                ButtonItem button = item as ButtonItem;
                if (button == null) continue;
                Button b = button.Button;
                int width = TextRenderer.MeasureText(b.Text, b.Font).Width + 12;
                b.SetBounds(x, 0, width + (b.Image == null ? 0 : b.Image.Width), Height);
                x += button.Button.Width;
            }
        }
    }
}
