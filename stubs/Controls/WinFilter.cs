// Stand-in for Romens.Common.Win.Controls.WinFilter: a grid of conditions (column by caption,
// operator, "=" when none is chosen, value) over the columns it is given, turned into an SQL
// condition and a description.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Romens.Common.Win.Controls
{
    public enum FilterType
    {
        SQLServer
    }

    public delegate void ButtonEventHandler();

    /// <summary>A column to filter on; Type 1 text, 2 number, 4 yes/no.</summary>
    public class FilterColumn
    {
        public int Type;
        public string Caption;
        public string Field;
    }

    /// <summary>The columns to filter on, each field once; their captions fill the grid's column list.</summary>
    public class FilterColumnCollection : Collection<FilterColumn>
    {
        private readonly DataGridViewComboBoxColumn captions;

        internal FilterColumnCollection(DataGridViewComboBoxColumn captions)
        {
            this.captions = captions;
        }

        public void AddRange(IEnumerable<FilterColumn> columns)
        {
            foreach (FilterColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, FilterColumn item)
        {
            foreach (FilterColumn column in this)
            {
                if (column.Field == item.Field)
                {
                    return;
                }
            }
            base.InsertItem(index, item);
            captions.Items.Add(item.Caption);
        }
    }

    public class WinFilter : UserControl
    {
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=", "like" };
        private readonly DataGridView grid = new DataGridView();
        private readonly FilterColumnCollection filterColumns;

        /// <summary>Raised as the user moves between the grid's cells, and when conditions are removed.</summary>
        public event ButtonEventHandler OnGridBeforeChangeEdit;

        public WinFilter()
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.HeaderText = "列";
            column.Width = 140;
            DataGridViewComboBoxColumn op = new DataGridViewComboBoxColumn();
            op.HeaderText = "比较";
            op.Items.AddRange(Operators);
            DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn();
            value.HeaderText = "值";
            value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.AddRange(new DataGridViewColumn[] { column, op, value });
            grid.Dock = DockStyle.Fill;
            grid.CellEndEdit += delegate { RaiseChange(); };
            grid.RowsRemoved += delegate { RaiseChange(); };
            Controls.Add(grid);
            filterColumns = new FilterColumnCollection(column);
        }

        public FilterColumnCollection FilterColumns
        {
            get { return filterColumns; }
        }

        /// <summary>The conditions in the columns' captions. It follows the grid; the designer's value is not kept.</summary>
        public string FilterDescription
        {
            get { return Build(true); }
            set { }
        }

        public FilterType FilterDescriptionType { get; set; }
        public bool ForUltraGrid { get; set; }
        public DateTime SysDate { get; set; }

        /// <summary>Parses "[type|caption|field]..." into columns.</summary>
        public FilterColumn[] convertFormatStrToColumnsType(string format)
        {
            List<FilterColumn> columns = new List<FilterColumn>();
            foreach (Match m in Regex.Matches(format, @"\[(\d+)\|([^|\]]*)\|([^|\]]*)\]"))
            {
                FilterColumn column = new FilterColumn();
                column.Type = int.Parse(m.Groups[1].Value);
                column.Caption = m.Groups[2].Value;
                column.Field = m.Groups[3].Value;
                columns.Add(column);
            }
            return columns.ToArray();
        }

        /// <summary>The SQL condition of the grid's rows, joined with "and"; "" when there is none.</summary>
        public string GetFilter(FilterType type)
        {
            return Build(false);
        }

        public void ClearFilter()
        {
            grid.Rows.Clear();
        }

        private void RaiseChange()
        {
            if (OnGridBeforeChangeEdit != null)
            {
                OnGridBeforeChangeEdit();
            }
        }

        private string Build(bool captions)
        {
            grid.EndEdit();
            List<string> conditions = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                FilterColumn column = null;
                foreach (FilterColumn c in filterColumns)
                {
                    if (c.Caption == row.Cells[0].Value as string)
                    {
                        column = c;
                    }
                }
                string op = row.Cells[1].Value as string;
                if (string.IsNullOrEmpty(op))
                {
                    op = "=";
                }
                if (row.IsNewRow || column == null || Array.IndexOf(Operators, op) < 0)
                {
                    continue;
                }
                conditions.Add((captions ? column.Caption : column.Field) + " " + op + " " + Literal(column.Type, op, Convert.ToString(row.Cells[2].Value)));
            }
            return string.Join(" and ", conditions.ToArray());
        }

        private static string Literal(int type, string op, string value)
        {
            decimal number;
            if (type == 4)
            {
                return value == "是" || value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0";
            }
            if (type == 2 && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "'" + (op == "like" ? "%" + value + "%" : value).Replace("'", "''") + "'";
        }
    }
}
