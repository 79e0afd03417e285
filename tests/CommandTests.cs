/*
 * Checks FormCommand with small in-memory DataSets: the label shows the URL, the grid binds to the
 * first table at once, the combo box lists table names, and choosing one rebinds the grid.
 */
namespace JalriZo.Tests {
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class CommandTests {
        [Fact]
        public void ShowsURLFirstTableAtOnceAndChosenTable() {
            DataSet DS = new DataSet();
            DS.Tables.Add("Accounts");
            DS.Tables.Add("Entries");
            using (FormCommand Form = new FormCommand(DS, "Command.xml")) {
                // Controls are fetched by their Name, so renaming one in the form breaks these
                // lookups.
                ComboBox Combo = (ComboBox)Form.Controls["comboBox1"];
                DataGridView Grid = (DataGridView)Form.Controls["dataGridView1"];
                Assert.Equal("Command.xml", Form.Controls["labeURL"].Text);
                // Assert.Same checks that the grid holds that exact DataTable object.
                Assert.Same(DS.Tables[0], Grid.DataSource);
                Assert.Equal(new object[] { "Accounts", "Entries" }, Combo.Items.Cast<object>());
                // Setting SelectedIndex in code, with no user click, must already move the grid to
                // the table at that index.
                Combo.SelectedIndex = 1;
                Assert.Same(DS.Tables[1], Grid.DataSource);
            }
        }

        [Fact]
        public void ThreeTablesListOnlyTheFirstTwo() {
            DataSet DS = new DataSet();
            DS.Tables.Add("Accounts");
            DS.Tables.Add("Entries");
            DS.Tables.Add("Banks");
            using (FormCommand Form = new FormCommand(DS, "Command.xml")) {
                ComboBox Combo = (ComboBox)Form.Controls["comboBox1"];
                // With three tables the combo box is expected to list just the first two names.
                Assert.Equal(new object[] { "Accounts", "Entries" }, Combo.Items.Cast<object>());
                Combo.SelectedIndex = 1;
                Assert.Same(DS.Tables[1], ((DataGridView)Form.Controls["dataGridView1"]).DataSource);
            }
        }

        [Fact]
        public void EmptyDataSetListsNothing() {
            using (FormCommand Form = new FormCommand(new DataSet(), "")) {
                // A DataSet with no tables leaves the list empty and the grid unbound.
                Assert.Empty(((ComboBox)Form.Controls["comboBox1"]).Items);
                Assert.Null(((DataGridView)Form.Controls["dataGridView1"]).DataSource);
            }
        }
    }
}
