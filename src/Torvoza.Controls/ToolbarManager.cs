/*
 * Keeps each added toolbar item under its ToolbarItems key, plus a set of denied items;
 * InitToolbar makes the items and the status caption, then applies Browse status, and each
 * SetBarItemStatus recomputes every item from the status and the denied set. Rights may be set
 * before or after InitToolbar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Torvoza.Eip;

namespace Torvoza.Controls
{
    public enum ToolbarItems { EDIT, SAVE, CANCEL, EXIT }

    /// <summary>
    /// Builds a bill form's toolbar and enables its items for the form's edit status, never one that
    /// the user has no right to. The status bar shows the edit status.
    /// </summary>
    public class ToolbarManager
    {
        private readonly Bar _barNavigation;
        private readonly ImageList _imageList;
        private readonly Bar _barStatus;
        /// <summary>
        /// Holds only the items InitToolbar added; SetBarItemStatus and GetBarItem see no others.
        /// </summary>
        private readonly Dictionary<ToolbarItems, BarItem> _items = new Dictionary<ToolbarItems, BarItem>();
        private readonly HashSet<ToolbarItems> _deniedItems = new HashSet<ToolbarItems>();
        private BarStaticItem _statusItem;

        public ToolbarManager(Bar barNavigation, ImageList imageList, Bar barStatus)
        {
            _barNavigation = barNavigation;
            _imageList = imageList;
            _barStatus = barStatus;
        }

        /// <summary>Grants or withdraws the user's right to an item.</summary>
        public void SetItemRight(ToolbarItems item, bool bAllowed)
        {
            if (bAllowed) _deniedItems.Remove(item); else _deniedItems.Add(item);
            // Granting a right enables nothing at once; the item comes back at the next
            // SetBarItemStatus if the status allows it.
            if (!bAllowed && _items.ContainsKey(item)) _items[item].Enabled = false;
        }

        /// <summary>Adds the items in order; each item of beginGroupItems starts a new group.</summary>
        public void InitToolbar(ToolbarItems[] items, ToolbarItems[] beginGroupItems)
        {
            foreach (ToolbarItems item in items)
            {
                BarButtonItem barItem = new BarButtonItem();
                barItem.Caption = LanguageManager.GetLanguage("", "", DefaultCaption(item));
                // The key must match an image in the list, such as FormBillNormal's "Save" for
                // SAVE.
                barItem.Glyph = _imageList.Images[DefaultImageKey(item)];
                // beginGroupItems must not be null, since Array.IndexOf throws on null.
                _barNavigation.AddItem(barItem).BeginGroup = Array.IndexOf(beginGroupItems, item) >= 0;
                _items[item] = barItem;
            }
            _statusItem = new BarStaticItem();
            _barStatus.AddItem(_statusItem);
            SetBarItemStatus(FormBill.EditStatus.Browse);
        }

        public BarItem GetBarItem(ToolbarItems item)
        {
            // An item not added to the toolbar throws KeyNotFoundException.
            return _items[item];
        }

        public void SetBarItemStatus(FormBill.EditStatus status)
        {
            // Needs InitToolbar first, which makes the status item.
            bool bEditing = status == FormBill.EditStatus.Edit;
            foreach (KeyValuePair<ToolbarItems, BarItem> pair in _items)
            {
                // EXIT is on in every status, EDIT only outside Edit, SAVE and CANCEL only in
                // Edit; Select enables the same items as Browse.
                bool bEnabled = pair.Key == ToolbarItems.EXIT || (pair.Key == ToolbarItems.EDIT ? !bEditing : bEditing);
                pair.Value.Enabled = bEnabled && !_deniedItems.Contains(pair.Key);
            }
            _statusItem.Caption = LanguageManager.GetLanguage("", "", bEditing ? "编辑状态" : status == FormBill.EditStatus.Select ? "查询状态" : "浏览状态");
        }

        private static string DefaultCaption(ToolbarItems item)
        {
            switch (item)
            {
                case ToolbarItems.EDIT: return "编辑";
                case ToolbarItems.SAVE: return "保存(&S)";
                case ToolbarItems.CANCEL: return "撤消(&C)";
                // The default branch serves EXIT; the & marks the letter of the item's keyboard
                // shortcut.
                default: return "退出(&X)";
            }
        }

        private static string DefaultImageKey(ToolbarItems item)
        {
            string strName = item.ToString();
            // "CANCEL" gives "Cancel": the first letter kept and the rest lowered, matching the
            // image keys.
            return strName.Substring(0, 1) + strName.Substring(1).ToLowerInvariant();
        }
    }
}
