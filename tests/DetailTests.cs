/*
 * Checks the detail window, frmDetail, opened from the main window by View, New, Amend or a
 * double-click. It checks which fields and toolbar items are open, what the window shows, and what
 * Save, Delete, Cancel, New and Refresh do to the window and to the stored rows. Handlers given to
 * Dialogs.On<frmDetail> run inside the window and copy what they see into locals. Those locals are
 * asserted after the Dialogs block ends.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ERP.Win.SystemProfile1;
using Romens.Common.Win.Controls;
using Xunit;

namespace SystemProfile1.Tests
{
    public class DetailTests
    {
        private static RmText Field(Form form, string name)
        {
            return Ui.Get<RmText>(form, name);
        }

        [Fact]
        public void ADoubleClickedRowIsShownReadOnly()
        {
            // There are two rows, so the test can tell the double-clicked row B apart from the
            // first row.
            Ui.Data(new object[] { "GL", "A", "va", 0, 0 }, new object[] { "GL", "B", "vb", 0, 0 });
            string shown = null;
            bool editable = true, canSave = true;
            using (Dialogs dialogs = new Dialogs(Dialogs.On<frmDetail>(f =>
            {
                shown = Field(f, "txtKey").Text + "=" + Field(f, "txtValue").Text;
                editable = Field(f, "txtValue").TextBoxEnabled;
                canSave = Ui.Item(f, "toolSave").Enabled;
                Ui.Click(f, "toolExit");
            })))
            {
                frmMain main = Ui.Start();
                Ui.Select(main, "B");
                DataGridView grid = Ui.Grid(main);
                // OnCellDoubleClick is protected, so reflection raises the grid's double-click.
                // BrowGrid turns a CellDoubleClick on a row index of 0 or more into
                // DoubleClickRow. Column 1 and the current cell's row index aim the double-click
                // at the selected row B.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, grid.CurrentCell.RowIndex) });
                Assert.True(dialogs.Done);
            }
            // A double-clicked row opens for viewing only: the window shows its key and value,
            // Value is locked, and Save is disabled.
            Assert.Equal("B=vb", shown);
            Assert.False(editable);
            Assert.False(canSave);
        }

        [Fact]
        public void ARowWithNoSortIsShownInFull()
        {
            Ui.Data(new object[] { "GL", "A", "va", 0, 0 });
            // Ui.Sql runs SQL directly on the data; here it empties FSort, so the window has to
            // cope with a null sort.
            Ui.Sql("update T_SystemProfile set FSort=null");
            string shown = null;
            using (Dialogs dialogs = new Dialogs(Dialogs.On<frmDetail>(f =>
            {
                shown = Field(f, "txtLevel").Text + " " + Ui.Item(f, "toolSave").Enabled;
                Ui.Click(f, "toolExit");
            })))
            {
                Ui.Click(Ui.Start(), "toolView");
                Assert.Empty(dialogs.Messages);
            }
            // A null sort shows as level 1, and the window opens with no message and with Save
            // disabled.
            Assert.Equal("1 False", shown);
        }

        [Fact]
        public void ViewWithNoRowSaysTheParameterIsMissing()
        {
            Ui.Data();
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(Ui.Start(), "toolView");
                // With no rows nothing is selected, so View reports that the parameter is missing
                // instead of opening a window.
                Assert.Equal(new[] { "要查看的参数不存在或已经删除!" }, dialogs.Messages);
            }
        }

        [Fact]
        public void NewSavesTheRowAndTheListShowsIt()
        {
            Ui.Data();
            string defaults = null;
            using (Dialogs dialogs = new Dialogs(
                Dialogs.On<frmDetail>(f =>
                {
                    defaults = Field(f, "txtSysKey").Text + " " + Field(f, "txtOperator").Text + " " + Ui.Get<RmDateTime>(f, "dtLastDate").Value;
                    // The quote in the key checks that the key survives unchanged into the saved
                    // row and into the list.
                    Field(f, "txtKey").Text = "N'1";
                    Field(f, "txtValue").Text = "v";
                    Ui.Click(f, "toolSave");
                }),
                Dialogs.On<frmDetail>(f => Ui.Click(f, "toolExit"))))
            {
                frmMain main = Ui.Start();
                Ui.Click(main, "toolNew");
                Assert.Equal(new[] { "保存成功!" }, dialogs.Messages);
                Assert.Equal(new[] { "N'1" }, Ui.Listed(main));
            }
            Assert.Equal("GL " + Environment.UserName + " " + DateTime.Today, defaults);
            Assert.Equal(new[] { "v" }, Ui.Stored("FValue"));
        }

        [Fact]
        public void NewWithAKeyThatIsThereShowsTheDatabaseMessageAndChangesNothing()
        {
            Ui.Data(new object[] { "GL", "A", "old", 0, 0 });
            using (Dialogs dialogs = new Dialogs(
                Dialogs.On<frmDetail>(f =>
                {
                    Field(f, "txtKey").Text = "A";
                    Field(f, "txtValue").Text = "new";
                    Ui.Click(f, "toolSave");
                }),
                Dialogs.On<frmDetail>(f =>
                {
                    Ui.Click(f, "toolCancel");
                    Ui.Click(f, "toolExit");
                })))
            {
                Ui.Click(Ui.Start(), "toolNew");
                // Saving a key that is already stored gives the database's own message, which
                // names the UNIQUE constraint, and it is the only message. Cancel then leaves the
                // stored value as old.
                Assert.Contains("UNIQUE", Assert.Single(dialogs.Messages));
            }
            Assert.Equal(new[] { "old" }, Ui.Stored("FValue"));
        }

        [Fact]
        public void AmendSavesTheChangedRow()
        {
            Ui.Data(new object[] { "GL", "A", "old", 0, 0 }, new object[] { "GL", "B", "other", 0, 0 });
            using (Dialogs dialogs = new Dialogs(
                Dialogs.On<frmDetail>(f =>
                {
                    Field(f, "txtValue").Text = "new";
                    Ui.Click(f, "toolSave");
                }),
                Dialogs.On<frmDetail>(f => Ui.Click(f, "toolExit"))))
            {
                frmMain main = Ui.Start();
                Ui.Select(main, "A");
                Ui.Click(main, "toolAmend");
                Assert.Equal(new[] { "保存成功!" }, dialogs.Messages);
            }
            // Only row A changes while B keeps its value, so the save touches a single row.
            Assert.Equal(new[] { "new", "other" }, Ui.Stored("FValue"));
        }

        [Fact]
        public void AfterASaveRefreshAmendAndDeleteWorkOnTheSavedRow()
        {
            Ui.Data();
            string refreshed = null;
            // The answers come in order: OK for each of the two success messages, then Yes for the
            // delete confirmation.
            using (Dialogs dialogs = new Dialogs(
                Dialogs.On<frmDetail>(f =>
                {
                    Field(f, "txtKey").Text = "N";
                    Field(f, "txtValue").Text = "v";
                    Ui.Click(f, "toolSave");
                    // Refresh right after the first save must reload the new row, shown as N=v.
                    Ui.Click(f, "toolRefresh");
                    refreshed = Field(f, "txtKey").Text + "=" + Field(f, "txtValue").Text;
                    Ui.Click(f, "toolAmend");
                    Field(f, "txtKey").Text = "M";
                    Ui.Click(f, "toolSave");
                    // Delete after the rename to M must confirm for M, so the window tracks the
                    // key it saved last.
                    Ui.Click(f, "toolDelete");
                    Ui.Click(f, "toolExit");
                }),
                DialogResult.OK, DialogResult.OK, DialogResult.Yes))
            {
                Ui.Click(Ui.Start(), "toolNew");
                Assert.Equal(new[] { "保存成功!", "保存成功!", "确认删除规则主键[GL],索引主键[M]的参数吗?", "删除成功!" }, dialogs.Messages);
            }
            Assert.Equal("N=v", refreshed);
            // Deleting M leaves no row at all, so saving the amended key replaced N rather than
            // adding M beside it.
            Assert.Empty(Ui.Stored("FKey"));
        }

        /// <summary>
        /// Each case sets the system and read-only flags. A system row locks its key. A read-only
        /// system row locks its value as well. The read-only flag on its own is not covered.
        /// </summary>
        [Theory]
        [InlineData(0, 0, true, true)]
        [InlineData(1, 0, false, true)]
        [InlineData(1, 1, false, false)]
        public void AmendOpensTheFieldsThatTheRowAllows(int system, int readOnly, bool keyOpen, bool valueOpen)
        {
            Ui.Data(new object[] { "GL", "A", "v", system, readOnly });
            bool[] open = null;
            using (new Dialogs(Dialogs.On<frmDetail>(f =>
            {
                open = new[] { Field(f, "txtKey").TextBoxEnabled, Field(f, "txtValue").TextBoxEnabled };
                Ui.Click(f, "toolCancel");
                Ui.Click(f, "toolExit");
            })))
            {
                Ui.Click(Ui.Start(), "toolAmend");
            }
            Assert.Equal(new[] { keyOpen, valueOpen }, open);
        }

        [Fact]
        public void TheDetailToolbarAmendsCancelsAddsAndRefreshes()
        {
            Ui.Data(new object[] { "GL", "A", "va", 0, 0 });
            string amended = null, cancelled = null, added = null, refreshed = null;
            using (Dialogs dialogs = new Dialogs(Dialogs.On<frmDetail>(f =>
            {
                Ui.Click(f, "toolAmend");
                Field(f, "txtValue").Text = "changed";
                // While amending, Value is open and Exit is disabled.
                amended = Field(f, "txtValue").TextBoxEnabled + " " + Ui.Item(f, "toolExit").Enabled;
                // Cancel brings back the stored va and leaves nothing to save.
                Ui.Click(f, "toolCancel");
                cancelled = Field(f, "txtValue").Text + " " + Ui.Item(f, "toolSave").Enabled;
                // New empties the key, keeps category GL and enables Save.
                Ui.Click(f, "toolNew");
                added = Field(f, "txtSysKey").Text + "/" + Field(f, "txtKey").Text + " " + Ui.Item(f, "toolSave").Enabled;
                Ui.Click(f, "toolCancel");
                // The row is changed outside the window, so Refresh must read it from storage
                // again to show elsewhere.
                Ui.Sql("update T_SystemProfile set FValue='elsewhere'");
                Ui.Click(f, "toolRefresh");
                refreshed = Field(f, "txtKey").Text + "=" + Field(f, "txtValue").Text;
                Ui.Click(f, "toolExit");
            })))
            {
                Ui.Click(Ui.Start(), "toolView");
                Assert.True(dialogs.Done);
            }
            Assert.Equal("True False", amended);
            Assert.Equal("va False", cancelled);
            Assert.Equal("GL/ True", added);
            Assert.Equal("A=elsewhere", refreshed);
        }
    }
}
