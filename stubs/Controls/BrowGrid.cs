// Stand-in for Romens.Common.Win.Controls.BrowGrid: a read-only grid that shows one table of a
// DataSet and tells the current row's fields.
using System;
using System.Data;
using System.Windows.Forms;

namespace Romens.Common.Win.Controls
{
    public class BrowGrid : UserControl
    {
        private readonly DataGridView grid = new DataGridView();

        public event EventHandler DoubleClickRow;

        public BrowGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && DoubleClickRow != null)
                {
                    DoubleClickRow(this, EventArgs.Empty);
                }
            };
            Controls.Add(grid);
        }

        public string KeyField { get; set; }
        public DateTime SysDate { get; set; }
        public string TipCaption { get; set; }

        public void BoundToDataSet(DataSet ds, string tableName)
        {
            grid.DataSource = ds.Tables[tableName];
        }

        /// <summary>The text of a field of the current row; "" when there is none.</summary>
        public string GetCellText(string field)
        {
            DataRowView row = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as DataRowView;
            return row == null ? string.Empty : Convert.ToString(row[field]);
        }
    }
}
