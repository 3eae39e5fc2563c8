// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelnoTor.ToolBase
{
    /// <summary>Raised with the row a user selected.</summary>
    public class ListSelectedChangedArgs : EventArgs
    {
        public ListSelectedChangedArgs(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    /// <summary>
    /// A list view bound to a tool's own list (TxtDict): one row per entry, the row number in
    /// the first column and the entry's texts after it. Adding and removing rows changes that
    /// same list. Subclasses set the columns and the texts of a row.
    /// </summary>
    public class uListViewBase<T> : ListView
    {
        public uListViewBase()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            SelectedIndexChanged += OnSelectedIndexChanged;
        }

        /// <summary>The tool's list shown.</summary>
        public List<T> TxtDict { get; private set; }

        /// <summary>The current row, -1 when there is none.</summary>
        public int NoCur { get; private set; }

        public bool IsNotEmpty
        {
            get { return TxtDict != null && TxtDict.Count > 0; }
        }

        public bool IsSelected
        {
            get { return SelectedIndices.Count > 0; }
            set { if (!value) SelectedIndices.Clear(); }
        }

        public event EventHandler<ListSelectedChangedArgs> SelectedChangedNotify;

        /// <summary>Binds the list, sets the columns and shows the rows.</summary>
        public void InitializeListView(List<T> list)
        {
            TxtDict = list;
            Columns.Clear();
            InitializeListView();
            RefreshLvwItems();
        }

        /// <summary>Sets the columns.</summary>
        public virtual void InitializeListView()
        {
        }

        /// <summary>Adds the texts after the row number of row i.</summary>
        public virtual void AddListSubItems(int i, object obj)
        {
        }

        /// <summary>Updates the texts of row i.</summary>
        public virtual void RefreshTextSubItems(int i, object obj)
        {
        }

        /// <summary>Shows every entry of the list again.</summary>
        public void RefreshLvwItems()
        {
            BeginUpdate();
            Items.Clear();
            for (int i = 0; i < TxtDict.Count; i++)
            {
                Items.Add(i.ToString());
                AddListSubItems(i, TxtDict[i]);
            }
            EndUpdate();
            NoCur = Math.Min(NoCur, TxtDict.Count - 1);
        }

        /// <summary>Adds an entry to the list and selects its row.</summary>
        public void AddListItem(T item)
        {
            TxtDict.Add(item);
            Items.Add((TxtDict.Count - 1).ToString());
            AddListSubItems(TxtDict.Count - 1, item);
            Select(TxtDict.Count - 1);
        }

        /// <summary>Removes the current entry from the list and selects the row now in its place.</summary>
        public void RemoveListItem()
        {
            if (NoCur < 0 || NoCur >= TxtDict.Count) return;
            int at = NoCur;
            TxtDict.RemoveAt(at);
            RefreshLvwItems();
            Select(Math.Min(at, TxtDict.Count - 1));
        }

        /// <summary>Shows the texts after the row number of row i, adding the subitems it lacks.</summary>
        protected void ShowTexts(int i, params string[] texts)
        {
            if (i < 0 || i >= Items.Count) return;
            var item = Items[i];
            while (item.SubItems.Count <= texts.Length) item.SubItems.Add("");
            for (int n = 0; n < texts.Length; n++) item.SubItems[n + 1].Text = texts[n];
        }

        void Select(int index)
        {
            NoCur = index;
            SelectedIndices.Clear();
            if (index >= 0) Items[index].Selected = true;
        }

        void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndices.Count == 0) return;
            NoCur = SelectedIndices[0];
            var handler = SelectedChangedNotify;
            if (handler != null) handler(this, new ListSelectedChangedArgs(NoCur));
        }
    }

    /// <summary>A list of QtDataBase inputs; subclasses set the columns and row texts.</summary>
    public class uListViewQT : uListViewBase<QtDataBase>
    {
    }

    /// <summary>A list of a tool's own entries; subclasses set the columns and row texts.</summary>
    public class uListViewObj : uListViewBase<object>
    {
    }

    /// <summary>Entries of a text a tool generates: kind, source, value and format.</summary>
    public class uListViewTx : uListViewBase<ComDataBase>
    {
        public override void InitializeListView()
        {
            Columns.Add("序号", 40);
            Columns.Add("类型", 90);
            Columns.Add("引用", 140);
            Columns.Add("值", 100);
            Columns.Add("格式", 50);
        }

        public override void AddListSubItems(int i, object obj)
        {
            RefreshTextSubItems(i, obj);
        }

        public override void RefreshTextSubItems(int i, object obj)
        {
            var data = (ComDataBase)obj;
            ShowTexts(i, data.QType.ToString(), data.QtData.ToString(), Convert.ToString(data.Value), data.sFormat);
        }
    }

    /// <summary>Blocks of a text a tool receives: kind, description and value.</summary>
    public class uListViewRx : uListViewBase<ComDataBase>
    {
        public override void InitializeListView()
        {
            Columns.Add("序号", 40);
            Columns.Add("类型", 90);
            Columns.Add("描述", 140);
            Columns.Add("值", 120);
        }

        public override void AddListSubItems(int i, object obj)
        {
            RefreshTextSubItems(i, obj);
        }

        public override void RefreshTextSubItems(int i, object obj)
        {
            var data = (ComDataBase)obj;
            ShowTexts(i, data.QType.ToString(), data.Descr, Convert.ToString(data.Value));
        }
    }
}
