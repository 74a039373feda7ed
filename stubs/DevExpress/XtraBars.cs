// Stand-in for DevExpress.XtraBars (the DevExpress WinForms suite is served by no registry): a bar is
// a Windows Forms ToolStrip and each bar item shows as one ToolStrip item. Only the members that the
// program calls are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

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

    public abstract class BarItem
    {
        protected BarItem(ToolStripItem toolStripItem)
        {
            ToolStripItem = toolStripItem;
            toolStripItem.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal ToolStripItem ToolStripItem { get; private set; }

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return ToolStripItem.Text; }
            set { ToolStripItem.Text = value; }
        }

        public Image Glyph
        {
            get { return ToolStripItem.Image; }
            set { ToolStripItem.Image = value; }
        }

        public bool Enabled
        {
            get { return ToolStripItem.Enabled; }
            set { ToolStripItem.Enabled = value; }
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() : base(new ToolStripButton { TextImageRelation = TextImageRelation.ImageBeforeText }) { }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItem() : base(new ToolStripLabel()) { }
    }

    public class BarItemLink
    {
        private readonly Bar _bar;
        private readonly BarItem _item;
        private ToolStripSeparator _separator;

        internal BarItemLink(Bar bar, BarItem item)
        {
            _bar = bar;
            _item = item;
        }

        /// <summary>A link that begins a group has a separator before it.</summary>
        public bool BeginGroup
        {
            get { return _separator != null; }
            set
            {
                if (value && _separator == null)
                {
                    _separator = new ToolStripSeparator();
                    _bar.Items.Insert(_bar.Items.IndexOf(_item.ToolStripItem), _separator);
                }
                else if (!value && _separator != null)
                {
                    _bar.Items.Remove(_separator);
                    _separator = null;
                }
            }
        }
    }

    public class Bar : ToolStrip
    {
        public BarItemLink AddItem(BarItem item)
        {
            Items.Add(item.ToolStripItem);
            return new BarItemLink(this, item);
        }
    }

    /// <summary>A context menu of bar items.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        /// <summary>
        /// This stub's popup menu holds no items and cannot be shown, unlike the DevExpress
        /// PopupMenu, which lists bar item links and opens with ShowPopup.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}
