/*
 * Drives the main list's filter dialog through queued Dialogs steps and checks which keys the list
 * shows afterward. Filter builds a step that, once the dialog is topmost, types the conditions
 * through Type and then confirms. Type also copies the dialog's condition text and its caption
 * count into fields, which the tests assert after the using block has closed the windows.
 */
using System.Linq;
using System.Windows.Forms;
using ERP.Win.SystemProfile1;
using Romens.Common.Win.Controls;
using Xunit;

namespace SystemProfile1.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Condition text as the dialog showed it after typing and before confirming; asserts read
        /// it after the dialogs are closed.
        /// </summary>
        private string description;
        /// <summary>
        /// Item count of the first column's combo box, taken on each Type call, so the last dialog
        /// opened sets it.
        /// </summary>
        private int columnsListed;

        /// <summary>Types each condition (caption, operator, value) into the filter dialog's grid, then 确定.</summary>
        private object Filter(params string[] conditions)
        {
            return Dialogs.On<frmFilter>(f =>
            {
                Type(f, conditions);
                Ui.Get<Button>(f, "btnConfirm").PerformClick();
            });
        }

        private DataGridView Type(frmFilter f, string[] conditions)
        {
            DataGridView grid = Ui.Grid(Ui.Get<WinFilter>(f, "WF"));
            columnsListed = ((DataGridViewComboBoxColumn)grid.Columns[0]).Items.Count;
            // Conditions come in threes; a length not divisible by three reads past the array's
            // end.
            for (int i = 0; i < conditions.Length; i += 3)
            {
                // Caption and operator go straight into the row, while the value is typed into
                // cell 2 through an edit session.
                int row = grid.Rows.Add(conditions[i], conditions[i + 1], "");
                grid.CurrentCell = grid.Rows[row].Cells[2];
                grid.BeginEdit(true);
                grid.EditingControl.Text = conditions[i + 2];
                grid.EndEdit();
            }
            description = Ui.Get<TextBox>(f, "tbxFilterResult").Text;
            return grid;
        }

        [Fact]
        public void ATextAndAYesNoConditionNarrowTheList()
        {
            // Fsystem values are 0, 1 and 0, so only key A has category GL and 否; 否 becomes 0 in
            // the condition text.
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 }, new object[] { "GL", "B", "2", 1, 0 }, new object[] { "AR", "C", "3", 0, 0 });
            using (Dialogs dialogs = new Dialogs(Filter("规则主键", "=", "GL", "系统参数", "=", "否")))
            {
                frmMain main = Ui.Start();
                Ui.Click(main, "toolFilter");
                Assert.Equal(new[] { "A" }, Ui.Listed(main));
                Assert.Empty(dialogs.Messages);
            }
            Assert.Equal("规则主键 = 'GL' and 系统参数 = 0", description);
        }

        [Fact]
        public void RefreshClearsTheFilterAndListsEveryRow()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 }, new object[] { "AR", "B", "2", 0, 0 });
            int rowsOnReopening = -1;
            // The second step confirms an empty grid, so reopening filters nothing and both rows
            // stay listed.
            using (new Dialogs(Filter("规则主键", "<>", "GL"), Filter()))
            {
                frmMain main = Ui.Start();
                Ui.Click(main, "toolFilter");
                Assert.Equal(new[] { "B" }, Ui.Listed(main));
                Ui.Click(main, "toolRefresh");
                Assert.Equal(new[] { "A", "B" }, Ui.Listed(main));
                Ui.Click(main, "toolFilter");
                rowsOnReopening = Ui.Listed(main).Count;
            }
            Assert.Equal(2, rowsOnReopening);
            Assert.Equal(10, columnsListed);
        }

        [Fact]
        public void RefreshWhenTheServerFailsSaysSoAndKeepsTheWindow()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 });
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = Ui.Start();
                // Points the data file under a folder the test never creates, so the refresh that
                // follows cannot reach its data.
                StandInServer.SystemProfileFacade1.DataFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-folder", "sp.db");
                Ui.Click(main, "toolRefresh");
                Assert.Single(dialogs.Messages);
                Assert.False(main.IsDisposed);
            }
        }

        [Fact]
        public void AValueHoldingAQuoteFiltersWithoutAnSqlError()
        {
            // The doubled quote inside the insert statement stores O'B, which the typed condition
            // must then match.
            Ui.Data(new object[] { "GL", "O''B", "1", 0, 0 }, new object[] { "GL", "OB", "2", 0, 0 });
            using (Dialogs dialogs = new Dialogs(Filter("索引主键", "=", "O'B")))
            {
                frmMain main = Ui.Start();
                Ui.Click(main, "toolFilter");
                Assert.Empty(dialogs.Messages);
                Assert.Equal(new[] { "O'B" }, Ui.Listed(main));
            }
        }
    
        [Fact]
        public void ClearAllRemovesTheConditionsAndCancelClosesTheDialog()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 }, new object[] { "AR", "B", "2", 0, 0 });
            string cleared = null;
            using (Dialogs dialogs = new Dialogs(Dialogs.On<frmFilter>(f =>
            {
                DataGridView grid = Type(f, new[] { "规则主键", "=", "GL" });
                Ui.Get<Button>(f, "btnClearAll").PerformClick();
                // Counts the rows other than the new-row placeholder, then brackets the condition
                // text, so 0[] means both were emptied.
                cleared = grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow) + "[" + Ui.Get<TextBox>(f, "tbxFilterResult").Text + "]";
                Ui.Get<Button>(f, "btnCancel").PerformClick();
            })))
            {
                frmMain main = Ui.Start();
                Ui.Click(main, "toolFilter");
                Assert.True(dialogs.Done);
                Assert.Equal(new[] { "A", "B" }, Ui.Listed(main));
            }
            // Type captured this before Clear All ran.
            Assert.Equal("规则主键 = 'GL'", description);
            Assert.Equal("0[]", cleared);
        }
    }
}
