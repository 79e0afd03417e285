/*
 * Shows a DataSet in a grid and lets the user switch between at most its first two tables through
 * a combo box, with the passed URL text in a label under the grid. The constructor fills the combo
 * with table names and binds the first table, and each selection change rebinds the grid to the
 * table whose name matches the combo text.
 */
namespace JalriZo {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormCommand : Form {
        private DataSet DS;
        private IContainer components;
        private Label labeURL;
        private DataGridView dataGridView1;
        private ComboBox comboBox1;

        public FormCommand(DataSet pDS, string URLString) {
            this.DS = pDS;
            this.components = null;
            this.InitializeComponent();
            this.labeURL.Text = URLString;
            // With no tables the combo stays empty and the grid unbound; tables past the second
            // are never offered.
            if (this.DS.Tables.Count >= 1) {
                this.comboBox1.Items.Add(this.DS.Tables[0].TableName);
                this.dataGridView1.DataSource = this.DS.Tables[0];
            }
            if (this.DS.Tables.Count >= 2) {
                this.comboBox1.Items.Add(this.DS.Tables[1].TableName);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            // This event only fires once items exist, which needs at least one table, so indexing
            // table 0 here has a table to read.
            if (this.comboBox1.Text == this.DS.Tables[0].TableName) {
                this.dataGridView1.DataSource = this.DS.Tables[0];
            }
            // The count check keeps a one-table set from indexing past its end; if both names are
            // equal, this check runs last and the second table wins.
            if (this.DS.Tables.Count > 1 && this.comboBox1.Text == this.DS.Tables[1].TableName) {
                this.dataGridView1.DataSource = this.DS.Tables[1];
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCommand));
            this.labeURL = new Label();
            this.dataGridView1 = new DataGridView();
            this.comboBox1 = new ComboBox();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.labeURL.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.labeURL.Location = new Point(1, 241);
            this.labeURL.Name = "labeURL";
            this.labeURL.Size = new Size(440, 20);
            this.labeURL.TabIndex = 7;
            this.labeURL.Text = "label1";
            this.dataGridView1.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(1, 27);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(440, 207);
            this.dataGridView1.TabIndex = 6;
            this.comboBox1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(1, 1);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(440, 21);
            this.comboBox1.TabIndex = 5;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(443, 262);
            base.Controls.Add(this.labeURL);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.comboBox1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormCommand";
            this.Text = "Command";
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
