// Stand-in for the DevExpress ribbon and bar items (not served by any registry): a tab control
// with one tab per page and one button per item link; a click raises the item's ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public class BarItem
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Both indexes are kept but never drawn in this stub. DevExpress shows the image at that
        /// index from the ribbon's image collections.
        /// </summary>
        public int ImageIndex { get; set; }
        public int LargeImageIndex { get; set; }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this));
            }
        }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarButtonItem : BarItem
    {
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public class BarItemLink
    {
        public BarItem Item { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private readonly Control.ControlCollection shown;

        public BarItemLinkCollection(Control.ControlCollection shown)
        {
            this.shown = shown;
        }

        /// <summary>
        /// The control is built once, from the item's caption and appearance at the moment of the
        /// Add. Later changes to the item are not shown, unlike DevExpress, where links follow
        /// their item.
        /// </summary>
        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink { Item = item };
            links.Add(link);
            shown.Add(ItemControl(item));
            return link;
        }

        public IEnumerator GetEnumerator()
        {
            return links.GetEnumerator();
        }

        private static Control ItemControl(BarItem item)
        {
            AppearanceObject look = item.ItemAppearance.Normal;
            if (item is BarStaticItem)
            {
                Label label = new Label { Text = item.Caption, AutoSize = true, Name = item.Name };
                if (look.Options.UseFont) label.Font = look.Font;
                if (look.Options.UseForeColor) label.ForeColor = look.ForeColor;
                return label;
            }
            Button button = new Button { Text = item.Caption, AutoSize = true, Name = item.Name };
            // A Large style only raises the minimum height here; DevExpress draws a large icon
            // above the caption.
            if (item is BarButtonItem && ((BarButtonItem)item).RibbonStyle == Ribbon.RibbonItemStyles.Large)
            {
                button.MinimumSize = new Size(0, 50);
            }
            BarSubItem sub = item as BarSubItem;
            if (sub == null)
            {
                button.Click += delegate { item.PerformClick(); };
                return button;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (LinkPersistInfo info in sub.LinksPersistInfo)
            {
                BarItem subItem = info.Item;
                menu.Items.Add(subItem.Caption, null, delegate { subItem.PerformClick(); }).Name = subItem.Name;
            }
            button.Text += " ▼";
            button.ContextMenuStrip = menu;
            button.Click += delegate { menu.Show(button, new Point(0, button.Height)); };
            return button;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles
    {
        Default,
        Large,
        SmallWithText
    }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>
    /// A plain TabControl in this stub, with one tab per page and buttons for items. In DevExpress,
    /// RibbonControl is its own control and not a TabControl.
    /// </summary>
    public class RibbonControl : TabControl, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
        }

        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public TabPageCollection Pages { get { return TabPages; } }
        public ImageCollection Images { get; set; }
        public ImageCollection LargeImages { get; set; }
        public string ApplicationButtonText { get; set; }
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonToolbar Toolbar { get; } = new RibbonToolbar();

        public RibbonPage SelectedPage
        {
            get { return (RibbonPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RibbonToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPage : TabPage
    {
        private readonly FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonPage()
        {
            Controls.Add(groups);
        }

        public Control.ControlCollection Groups { get { return groups.Controls; } }
    }

    public class RibbonPageGroup : GroupBox
    {
        public RibbonPageGroup()
        {
            // Buttons stack in columns, as on a ribbon; the group is as wide as its columns.
            FlowLayoutPanel items = new FlowLayoutPanel { Location = new Point(3, 14), Size = new Size(100, 86), FlowDirection = FlowDirection.TopDown };
            items.Layout += delegate
            {
                int right = 0;
                foreach (Control item in items.Controls) right = Math.Max(right, item.Right + item.Margin.Right);
                if (right > 0 && items.Width != right) items.Width = right;
            };
            Controls.Add(items);
            AutoSize = true;
            ItemLinks = new BarItemLinkCollection(items.Controls);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonStatusBar : FlowLayoutPanel
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            ItemLinks = new BarItemLinkCollection(Controls);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonControl Ribbon { get; set; }
    }
}
