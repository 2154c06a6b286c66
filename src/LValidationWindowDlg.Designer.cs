namespace Calbelia.Pen.SynchronizationUI
{
	partial class LValidationWindowDlg
	{
		private System.Windows.Forms.Button ButtonRevert;

		/// <summary>
		/// Required method for Designer support. The list stands left, the properties right of it,
		/// rightmost, so that HideProperties cuts them off. The picture boxes are empty placeholders.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pictureIOLogo = new System.Windows.Forms.PictureBox();
			this.pictureBoxPen = new System.Windows.Forms.PictureBox();
			this.pictureBoxWave = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.FilesListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.MoreInfo = new System.Windows.Forms.Label();
			this.checkBoxOpenMyPenDoc = new System.Windows.Forms.CheckBox();
			this.buttonContinue = new System.Windows.Forms.Button();
			this.PropertiesControl = new Calbelia.Pen.DocumentProperties.LPropertiesControl();
			this.ButtonRevert = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureIOLogo, pictureBoxPen, pictureBoxWave
			// 
			this.pictureIOLogo.SetBounds(12, 12, 32, 32);
			this.pictureBoxPen.SetBounds(48, 12, 32, 32);
			this.pictureBoxWave.SetBounds(84, 12, 32, 32);
			// 
			// label1
			// 
			this.label1.SetBounds(12, 52, 300, 20);
			this.label1.Text = "Documents downloaded from the pen:";
			// 
			// FilesListView
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 280;
			this.FilesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1});
			this.FilesListView.HideSelection = false;
			this.FilesListView.LabelEdit = true;
			this.FilesListView.MultiSelect = false;
			this.FilesListView.SetBounds(12, 76, 300, 180);
			this.FilesListView.View = System.Windows.Forms.View.Details;
			this.FilesListView.SelectedIndexChanged += new System.EventHandler(this.FilesListView_SelectedIndexChanged);
			this.FilesListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.FilesListView_AfterLabelEdit);
			// 
			// MoreInfo
			// 
			this.MoreInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.MoreInfo.ForeColor = System.Drawing.Color.Blue;
			this.MoreInfo.SetBounds(12, 262, 150, 20);
			this.MoreInfo.Click += new System.EventHandler(this.MoreInfo_Click);
			this.MoreInfo.MouseEnter += new System.EventHandler(this.MoreInfo_MouseEnter);
			this.MoreInfo.MouseLeave += new System.EventHandler(this.MoreInfo_MouseLeave);
			// 
			// checkBoxOpenMyPenDoc
			// 
			this.checkBoxOpenMyPenDoc.SetBounds(12, 286, 300, 24);
			this.checkBoxOpenMyPenDoc.Text = "Open the pen documents folder";
			this.checkBoxOpenMyPenDoc.CheckedChanged += new System.EventHandler(this.checkBoxOpenMyPenDoc_CheckedChanged);
			// 
			// buttonContinue
			// 
			this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonContinue.SetBounds(237, 316, 75, 23);
			this.buttonContinue.Text = "Continue";
			// 
			// PropertiesControl
			// 
			this.PropertiesControl.SetBounds(330, 76, 260, 180);
			this.PropertiesControl.CausesValidationChanged += new System.EventHandler(this.PropertiesControl_CausesValidationChanged);
			this.PropertiesControl.Leave += new System.EventHandler(this.PropertiesControl_Leave);
			// 
			// ButtonRevert
			// 
			this.ButtonRevert.SetBounds(330, 262, 75, 23);
			this.ButtonRevert.Text = "Revert";
			this.toolTip.SetToolTip(this.ButtonRevert, "Write the document back as it was downloaded");
			this.ButtonRevert.Click += new System.EventHandler(this.ButtonRevert_Click);
			// 
			// LValidationWindowDlg
			// 
			this.AcceptButton = this.buttonContinue;
			this.ClientSize = new System.Drawing.Size(600, 351);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pictureIOLogo, this.pictureBoxPen, this.pictureBoxWave, this.label1, this.FilesListView, this.MoreInfo,
				this.checkBoxOpenMyPenDoc, this.buttonContinue, this.PropertiesControl, this.ButtonRevert});
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pen documents";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LValidationWindowDlg_Closing);
			this.ResumeLayout(false);
		}
	}
}
