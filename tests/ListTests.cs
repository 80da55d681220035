/*
 * Checks that the main list starts with every row of a fresh data file, and that Exit disposes the
 * window.
 */
using System.Windows.Forms;
using Xunit;

namespace SystemProfile1.Tests
{
    public class ListTests
    {
        [Fact]
        public void TheStartListsEveryRowOfTheDataFile()
        {
            Ui.Data(new object[] { "GL", "A", "1", 0, 0 }, new object[] { "AR", "B", "2", 1, 0 });
            using (new Dialogs())
            {
                Assert.Equal(new[] { "A", "B" }, Ui.Listed(Ui.Start()));
            }
        }

        [Fact]
        public void ExitClosesTheList()
        {
            // An empty data file: Exit must close the window even when nothing is listed.
            Ui.Data();
            using (new Dialogs())
            {
                Form main = Ui.Start();
                Ui.Click(main, "toolExit");
                Assert.True(main.IsDisposed);
            }
        }
    }
}
