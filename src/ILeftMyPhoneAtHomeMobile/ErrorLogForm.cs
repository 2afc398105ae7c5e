/*
 * Shows the stored error log in a grid and lets the user clear it or dismiss the form. The
 * constructor builds the controls and then fills the grid from DataAccess.GetErrors. "Clear All"
 * deletes every stored error and reloads the grid. "Cancel" closes the form with a Cancel result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ILeftMyPhoneAtHomeMobile
{
    public class ErrorLogForm : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mnuMain;
        private MenuItem mnuClear;
        private MenuItem mnuCancel;
        private DataGrid dgdErrors;

        #region Form Events

        public ErrorLogForm()
        {
            // This must run first, because dgdErrors is null until the controls are built here.
            InitializeComponent();

            LoadErrorLogData();
        }

        private void mnuClear_Click(object sender, System.EventArgs e)
        {
            DataAccess.DeleteAllErrorMessages();

            // The grid is reloaded so it shows the now-empty store rather than the stale rows.
            LoadErrorLogData();
        }

        private void mnuCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Private Methods

        private void LoadErrorLogData()
        {
            // Each call rebinds the grid to a new result from DataAccess.
            dgdErrors.DataSource = DataAccess.GetErrors();
            dgdErrors.Refresh();
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mnuMain = new MainMenu();
            this.mnuClear = new MenuItem();
            this.mnuCancel = new MenuItem();
            this.dgdErrors = new DataGrid();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.Add(this.mnuClear);
            this.mnuMain.MenuItems.Add(this.mnuCancel);
            // 
            // mnuClear
            // 
            this.mnuClear.Text = "Clear All";
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // mnuCancel
            // 
            this.mnuCancel.Text = "Cancel";
            this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
            // 
            // dgdErrors
            // 
            this.dgdErrors.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.dgdErrors.BackgroundColor = Color.FromArgb(128, 128, 128);
            this.dgdErrors.Location = new Point(9, 8);
            this.dgdErrors.Name = "dgdErrors";
            this.dgdErrors.Size = new Size(222, 248);
            this.dgdErrors.TabIndex = 0;
            // 
            // ErrorLogForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.DarkRed;
            this.ClientSize = new Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.dgdErrors);
            this.ForeColor = Color.WhiteSmoke;
            this.Menu = this.mnuMain;
            this.MinimizeBox = false;
            this.Name = "ErrorLogForm";
            this.Text = "Error Log";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
