// Stand-in for the DevExpress WinForms suite: the grid and its view that SDApp's forms call,
// built on DataGridView. Not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows its DataSource a row a line; the focused row is the current one.</summary>
    public class GridControl : DataGridView
    {
        private int focusedRow = -1;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            DataSourceChanged += (sender, e) => focusedRow = -1;
            // Binding focuses the first row, as a click focuses the clicked one.
            DataBindingComplete += (sender, e) =>
            {
                if (Rows.Count > 0 && CurrentCell == null)
                {
                    CurrentCell = Rows[0].Cells[0];
                }
                OnCurrentCellChanged(EventArgs.Empty);
            };
        }

        public BaseView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int row = CurrentCell == null ? -1 : CurrentCell.RowIndex;
            if (row >= 0 && row != focusedRow)
            {
                focusedRow = row;
                (MainView as Views.Grid.GridView)?.OnFocusedRowChanged(new FocusedRowChangedEventArgs(row));
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        public void BeginInit() { }

        public virtual void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The grid never adds or deletes rows itself; AllowAddRows and AllowDeleteRows are kept as set.</summary>
    public class ViewBehaviorOptions
    {
        public DefaultBoolean AllowAddRows { get; set; }

        public DefaultBoolean AllowDeleteRows { get; set; }

        public bool Editable { get; set; } = true;
    }

    /// <summary>The grid has no column, footer or group-panel menus; these are kept as set.</summary>
    public class ViewMenuOptions
    {
        public bool EnableColumnMenu { get; set; }

        public bool EnableFooterMenu { get; set; }

        public bool EnableGroupPanelMenu { get; set; }

        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
    }

    /// <summary>The grid has no group panel; this is kept as set.</summary>
    public class ViewLayoutOptions
    {
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : BaseView
    {
        public ViewBehaviorOptions OptionsBehavior { get; } = new ViewBehaviorOptions();

        public ViewMenuOptions OptionsMenu { get; } = new ViewMenuOptions();

        public ViewLayoutOptions OptionsView { get; } = new ViewLayoutOptions();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Puts the Editable option into force on the grid.</summary>
        public override void EndInit()
        {
            GridControl.ReadOnly = !OptionsBehavior.Editable;
        }

        public DataRow GetFocusedDataRow()
        {
            return (GridControl.CurrentRow?.DataBoundItem as DataRowView)?.Row;
        }

        internal void OnFocusedRowChanged(FocusedRowChangedEventArgs e)
        {
            FocusedRowChanged?.Invoke(this, e);
        }
    }
}
