/*
 * Checks deleting a system parameter from the main window and from the detail window. Each test
 * seeds rows with Ui.Data, then opens the main window on a chosen key. It clicks a toolbar item
 * and answers the windows that open through Dialogs. It then compares the messages shown, the keys
 * listed and the FKey values left in storage. A seeded row gives category, key and value, then the
 * system and read-only flags, as the theory in DetailTests names them.
 */
using System.Windows.Forms;
using ERP.Win.SystemProfile1;
using Romens.Common.Win;
using Xunit;

namespace SystemProfile1.Tests
{
    public class DeleteTests
    {
        /// <summary>
        /// Opens the main window and selects the row with the given key, so toolbar actions apply
        /// to that row.
        /// </summary>
        private static frmMain StartAt(string key)
        {
            frmMain main = Ui.Start();
            Ui.Select(main, key);
            return main;
        }

        [Fact]
        public void DeleteAnsweredYesRemovesTheRow()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 }, new object[] { "GL", "B", "2", 0, 0 });
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            {
                frmMain main = StartAt("B");
                Ui.Click(main, "toolDelete");
                // The confirmation names both keys, and answering Yes leads to the success message
                // and to B leaving the list while A stays.
                Assert.Equal(new[] { "确认删除规则主键[GL],索引主键[B]的系统参数吗?", "删除成功!" }, dialogs.Messages);
                Assert.Equal(new[] { "A" }, Ui.Listed(main));
            }
            // This is read after the windows are done, so the row must be gone from storage and
            // not only from the list.
            Assert.Equal(new[] { "A" }, Ui.Stored("FKey"));
        }

        [Fact]
        public void DeleteAnsweredNoKeepsTheRow()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 });
            using (Dialogs dialogs = new Dialogs(DialogResult.No))
            {
                Ui.Click(StartAt("A"), "toolDelete");
                // Answering No shows only the confirmation: no success message follows, and the
                // stored row stays.
                Assert.Single(dialogs.Messages);
            }
            Assert.Equal(new[] { "A" }, Ui.Stored("FKey"));
        }

        [Fact]
        public void ASystemRowIsNotDeleted()
        {
            // The fourth value, 1, marks the row as built in, so delete refuses it before asking
            // anything, and the refusal is the only message.
            Ui.Data(new object[] { "GL", "S", "1", 1, 0 });
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(StartAt("S"), "toolDelete");
                Assert.Equal(new[] { "规则主键[GL],索引主键[S]是系统内置参数,不能删除!" }, dialogs.Messages);
            }
            Assert.Equal(new[] { "S" }, Ui.Stored("FKey"));
        }

        [Fact]
        public void TheDetailWindowDeletesItsRow()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 }, new object[] { "GL", "B", "2", 0, 0 });
            bool canSaveAfterAmendAndRefresh = true;
            // The first handler clicks Delete in the detail window and Yes confirms it. The second
            // handler then tries Amend and Refresh on the deleted row: Amend reports it missing,
            // and Save must stay disabled.
            using (Dialogs dialogs = new Dialogs(
                Dialogs.On<frmDetail>(f => Ui.Click(f, "toolDelete")),
                DialogResult.Yes,
                Dialogs.On<frmDetail>(f =>
                {
                    Ui.Click(f, "toolAmend");
                    Ui.Click(f, "toolRefresh");
                    canSaveAfterAmendAndRefresh = Ui.Item(f, "toolSave").Enabled;
                    Ui.Click(f, "toolCancel");
                    Ui.Click(f, "toolExit");
                })))
            {
                frmMain main = StartAt("A");
                Ui.Click(main, "toolView");
                Assert.Equal(new[] { "确认删除规则主键[GL],索引主键[A]的参数吗?", "删除成功!", "要修改的参数不存在或已经删除!" }, dialogs.Messages);
                Assert.Equal(new[] { "B" }, Ui.Listed(main));
            }
            Assert.False(canSaveAfterAmendAndRefresh);
        }

        [Fact]
        public void ARefusedRightSaysSoAndDoesNothing()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 });
            // RevokedRights is static and shared by every test, so the finally block empties it
            // again whatever the outcome.
            FormBase.RevokedRights.Add("删除");
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    Ui.Click(StartAt("A"), "toolDelete");
                    // Without the delete right, only the refusal is shown, nothing is asked, and
                    // the row stays stored.
                    Assert.Equal(new[] { "没有权限" }, dialogs.Messages);
                }
            }
            finally
            {
                FormBase.RevokedRights.Clear();
            }
            Assert.Equal(new[] { "A" }, Ui.Stored("FKey"));
        }
    }
}
