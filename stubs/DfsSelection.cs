// Stand-in for the outside file selection library (LANNOLOR.Generic.DfsSelection): a small dialog
// that picks a data file and, for each item request of its constraints, one item of that file whose
// EUM type fits the request. The items are read with the DFS stand-in (Dfs.cs).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Generic.DfsSelection.Constraints;
using LANNOLOR.Generic.MikeZero;
using LANNOLOR.Generic.MikeZero.DFS;

namespace LANNOLOR.Generic.DfsSelection.Constraints
{
    /// <summary>The items a file must offer: one request per item to pick, in order.</summary>
    public class Constraints
    {
        internal readonly List<ItemConstraints> Requests = new List<ItemConstraints>();

        public ItemConstraints AddItemRequest()
        {
            var request = new ItemConstraints();
            Requests.Add(request);
            return request;
        }
    }

    /// <summary>
    /// One item to pick: of the type EumItemType, or of one of MultiEumType; with neither, any item.
    /// </summary>
    public class ItemConstraints
    {
        public Collection<eumItem> MultiEumType { get; set; }

        public eumItem? EumItemType { get; set; }

        /// <summary>What the item is for, shown beside its choice.</summary>
        public string SelectionDescr { get; set; }

        internal bool Fits(eumItem type)
        {
            if (EumItemType.HasValue)
                return type == EumItemType.Value;
            return MultiEumType == null || MultiEumType.Contains(type);
        }
    }
}

namespace LANNOLOR.Generic.DfsSelection.GUI
{
    /// <summary>
    /// Picks a file ("..." opens a file dialog with Filter and DefaultExt) and, for each item
    /// request, one of the file's items that fits it. OK takes the choice only when every request has
    /// an item; then FileName is the file and ItemNumbers the chosen item numbers (from 1) in the order
    /// of the requests. Without requests, ItemNumbers stays as it was given.
    /// </summary>
    public class SelectDfsFileDialog : Form
    {
        private readonly List<ItemConstraints> _requests;
        private readonly TextBox _fileBox = new TextBox { Name = "fileBox", Left = 10, Top = 10, Width = 320 };
        private readonly List<ComboBox> _itemBoxes = new List<ComboBox>();

        public SelectDfsFileDialog(Constraints.Constraints constraints)
        {
            _requests = constraints.Requests;
            Text = "Select file";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 80 + 30 * _requests.Count);
            var browse = new Button { Name = "browseButton", Text = "...", Left = 340, Top = 8, Width = 40 };
            browse.Click += (sender, e) => Browse();
            _fileBox.Leave += (sender, e) => FillItems();
            Controls.AddRange(new Control[] { _fileBox, browse });
            for (int i = 0; i < _requests.Count; i++)
            {
                Controls.Add(new Label { Text = _requests[i].SelectionDescr, Left = 10, Top = 43 + 30 * i, Width = 110 });
                var itemBox = new ComboBox { Name = "itemBox" + i, Left = 120, Top = 40 + 30 * i, Width = 210, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
                _itemBoxes.Add(itemBox);
                Controls.Add(itemBox);
            }
            var ok = new Button { Name = "okButton", Text = "OK", Left = 250, Top = ClientSize.Height - 35, Width = 75 };
            ok.Click += (sender, e) => Accept();
            var cancel = new Button { Text = "Cancel", Left = 335, Top = ok.Top, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { ok, cancel });
            CancelButton = cancel;
            ItemNumbers = new int[0];
        }

        public string DefaultExt { get; set; }

        public string Filter { get; set; }

        public string FileName
        {
            get { return _fileBox.Text; }
            set
            {
                _fileBox.Text = value;
                FillItems();
            }
        }

        public int[] ItemNumbers { get; set; }

        private void Browse()
        {
            using (var dialog = new OpenFileDialog { Filter = Filter, DefaultExt = DefaultExt, FileName = FileName })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    FileName = dialog.FileName;
            }
        }

        /// <summary>Lists the fitting items of the file in each choice, keeping the given item numbers.</summary>
        private void FillItems()
        {
            List<DfsItemInfo> items;
            try
            {
                items = File.Exists(FileName) ? DfsFileFactory.DfsGenericOpen(FileName).ItemInfo.Cast<DfsItemInfo>().ToList() : new List<DfsItemInfo>();
            }
            catch (Exception)
            {
                items = new List<DfsItemInfo>();
            }
            for (int i = 0; i < _itemBoxes.Count; i++)
            {
                _itemBoxes[i].Items.Clear();
                foreach (DfsItemInfo item in items.Where(item => _requests[i].Fits(item.ItemType)))
                {
                    _itemBoxes[i].Items.Add(item);
                    if (ItemNumbers != null && i < ItemNumbers.Length && ItemNumbers[i] == item.ItemNumber)
                        _itemBoxes[i].SelectedItem = item;
                }
                if (_itemBoxes[i].SelectedIndex < 0 && _itemBoxes[i].Items.Count > 0)
                    _itemBoxes[i].SelectedIndex = 0;
            }
        }

        private void Accept()
        {
            if (!File.Exists(FileName) || _itemBoxes.Any(box => box.SelectedItem == null))
            {
                MessageBox.Show(this, "Choose a file with an item for each request.", Text);
                return;
            }
            if (_itemBoxes.Count > 0)
                ItemNumbers = _itemBoxes.Select(box => ((DfsItemInfo)box.SelectedItem).ItemNumber).ToArray();
            DialogResult = DialogResult.OK;
        }
    }
}
