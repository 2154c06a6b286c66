/*
 * A dialog that lists freshly downloaded pen documents, lets the user rename them in the list,
 * edit their properties in a side panel and revert those edits. m_FilesList holds each current
 * path and is updated after every successful rename, so the caller reads the final names from it.
 * m_OriginalDocList keeps a document loaded from each file at construction, and Revert saves it
 * back over the file. Changing the selection or leaving the panel calls SaveChanges, and so does
 * closing if LValidationWindowDlg_Closing is attached to the form's Closing event. The panel's
 * show/hide state and the open-my-pen-doc option persist through LRegManager.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Calbelia.Pen.Utils;
using Calbelia.Pen.Document;
using Calbelia.Pen.DocumentProperties;

namespace Calbelia.Pen.SynchronizationUI
{
	public partial class LValidationWindowDlg : LioDialog
	{
		private LPropertiesControl PropertiesControl;

		/// <summary>
		/// Current full path of each listed file, indexed like FilesListView.Items.
		/// </summary>
		public string[]				m_FilesList;
		protected bool				m_StateHide;
		/// <summary>
		/// Snapshot of each document as loaded at construction, written back by ButtonRevert_Click.
		/// </summary>
		protected LDocument[]		m_OriginalDocList;
		/// <summary>
		/// Per-file flag set when the panel raises CausesValidationChanged and cleared on revert.
		/// </summary>
		protected bool[]			m_RevertState;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonContinue;
		private System.Windows.Forms.CheckBox checkBoxOpenMyPenDoc;
		private System.Windows.Forms.ListView FilesListView;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label MoreInfo;
		private System.Windows.Forms.PictureBox pictureIOLogo;
		private System.Windows.Forms.PictureBox pictureBoxWave;
		private System.Windows.Forms.PictureBox pictureBoxPen;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.ComponentModel.IContainer components;

		public LValidationWindowDlg(ArrayList LastDownloadList)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// A single icon at index 0, used by every list item added below.
			ImageList ilist=new ImageList();
			ilist.Images.Add(LResManager.GetCommonIcon(LResManager.IconEnum.DOUBLE));
			FilesListView.View = View.Details;
			FilesListView.SmallImageList = ilist;

			// The three arrays are sized together, so index i in each refers to the same file.
			if(LastDownloadList!=null){
				m_FilesList = (string[])LastDownloadList.ToArray(typeof(string));
				m_OriginalDocList = new LDocument[m_FilesList.Length];
				m_RevertState = new bool[m_FilesList.Length];
				for(int i=0;i<m_FilesList.Length;i++){
					FilesListView.Items.Add(GetFileName(m_FilesList[i]), 0);
					m_OriginalDocList[i] = new LDocument(m_FilesList[i]);
					m_RevertState[i] = false;
				}
			}

			// Assumes at least one file: it selects and shows the first entry, and Items[0] throws
			// on an empty list.
			SetProperty(0);
			FilesListView.Items[0].Selected = true;

			//checking the show my Pendoc preferences
			int pref=0;
			LRegManager.GetValue(LRegManager.RegEnum.OPEN_MY_PENDOC, ref pref, true);
			// Any nonzero stored value checks the box.
			checkBoxOpenMyPenDoc.Checked = pref != 0;

			//check show preference
			LRegManager.GetValue(LRegManager.RegEnum.VALIDATION_SHOW, ref pref, true);
			// A nonzero VALIDATION_SHOW starts the dialog with the properties panel hidden.
			this.HideProperties(pref != 0);
			buttonContinue.Select();

			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			BringToFront();
		}
				
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void FilesListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Writes edits for the previously shown document before the panel switches, so they
			// are not lost.
			PropertiesControl.SaveChanges();
			if (FilesListView.SelectedItems.Count == 0){
				SetEmptyProperty();
				return;
			}
			SetProperty(FilesListView.SelectedIndices[0]);
		}
	  
		private void FilesListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// WinForms passes a null Label when the edit is cancelled, so nothing is renamed.
			if (e.Label == null){
				return;
			}

			string Name = m_FilesList[FilesListView.SelectedIndices[0]];
			FileInfo file = new FileInfo(Name);
			// Keeps the directory and extension; C:\Docs\a.pen edited to b gives C:\Docs\b.pen.
			string NewName = file.DirectoryName + '\\' + e.Label + file.Extension;
			if (!File.Exists(NewName)){
				if (!ForceMoveFile(file, NewName)){
					e.CancelEdit = true;
				}else{
					m_FilesList[FilesListView.SelectedIndices[0]] = NewName;
				}
			}
			else{
				Name = string.Format(LResManager.GetString(UIPackage.PACKAGE_SYNCHRONIZATION,"EMOverwriteExistingFile"),e.Label + ".pen");
				if (MessageBox.Show(this, Name, LResManager.GetString(UIPackage.PACKAGE_SYNCHRONIZATION,"EMRenamingErrorTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes){
					if (!ForceMoveFile(file, NewName)){
						e.CancelEdit = true;
					}else{
						m_FilesList[FilesListView.SelectedIndices[0]] = NewName;
					}
				}else{
					// On No, the in-place edit is cancelled and a save dialog asks for another
					// name. The item's text is set directly because CancelEdit restores the old
					// label.
					e.CancelEdit = true;
					if (Rename(file, ref NewName)){
						FilesListView.SelectedItems[0].Text = GetFileName(NewName);
						m_FilesList[FilesListView.SelectedIndices[0]] = NewName;
					}
				}
			}
			// Reloads the panel from the stored path, which is the new one only if the move
			// succeeded.
			SetProperty(FilesListView.SelectedIndices[0]);
		}

		/*file manipulation*/
		protected string GetFileName(string path){
			string Name;
			FileInfo file=new FileInfo(path);
			Name=file.Name;
			// Removes only the last extension: a.b.pen gives a.b.
			Name=Name.Substring(0, Name.Length - file.Extension.Length);
			return Name;
		}

		/// <summary>
		/// A fresh document is read from disk on each call; if it is not well formed, the panel is
		/// cleared and made read-only.
		/// </summary>
		protected void SetProperty(int index){
			LDocument Document = new LDocument(m_FilesList[index]);
			if (!Document.IsWellFormed){
				SetEmptyProperty();
				return;
			}
			PropertiesControl.SetDocument(ref Document);
			PropertiesControl.UpdateData();
			PropertiesControl.SetEditable(true);
		}
		
		protected void SetEmptyProperty(){
			PropertiesControl.SetNoDocument();
			PropertiesControl.UpdateData();
			PropertiesControl.SetEditable(false);
		}

		protected bool ForceMoveFile(FileInfo file, string NewName){
			// Source and target are the same path, so there is nothing to move and it counts as
			// success.
			if (file.FullName == NewName)
				return true;
			try{
				if (File.Exists(NewName)){
					// Resets attributes such as read-only so the existing target can be deleted
					// before the move takes its place.
					File.SetAttributes(NewName, FileAttributes.Normal);
					File.Delete(NewName);
				}
				file.MoveTo(NewName);
			}catch (Exception exception){
				MessageBox.Show(this, exception.Message , 
					LResManager.GetString(UIPackage.PACKAGE_SYNCHRONIZATION,"EMRenamingErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
	       
		protected bool Rename(FileInfo file, ref string NewName){
			SaveFileDialog Dialog = new SaveFileDialog();
			Dialog.Filter = LResManager.GetString(UIPackage.PACKAGE_SYNCHRONIZATION,"PenDocumentFileFilter") + " (*.pen)|*.pen";
			Dialog.DefaultExt = "pen";
			Dialog.Title = LResManager.GetString(UIPackage.PACKAGE_COMMON,"NewFileNameTitle");
			Dialog.FileName = GetFileName(NewName);
			Dialog.InitialDirectory = file.DirectoryName;
			if (Dialog.ShowDialog(this) != DialogResult.OK){
				return false;
			}else{
				// NewName is updated through ref even when the move then fails, so callers store
				// it only after a true return.
				NewName = Dialog.FileName;
				return ForceMoveFile(file, NewName);
			}
		}

		protected void HideProperties(bool Hide){
			this.WindowState = FormWindowState.Normal;
			if (Hide){
				MoreInfo.Text = LResManager.GetString(UIPackage.PACKAGE_COMMON,"Show");
				m_StateHide = true;
				// Hidden width ends just past the left edge of the panel; shown width reaches 5
				// pixels beyond its right edge.
				this.Width = PropertiesControl.Left + 15;
			}else{
				MoreInfo.Text = LResManager.GetString(UIPackage.PACKAGE_COMMON,"Hide");
				m_StateHide = false;
				this.Width = PropertiesControl.Left + PropertiesControl.Width + 5;
				// If widening pushes the form past the primary screen's right edge, the form is
				// shifted left to fit.
				if (this.DesktopBounds.Right > SystemInformation.PrimaryMonitorSize.Width){
					this.Left=SystemInformation.PrimaryMonitorSize.Width - this.Width;
				}
			}
			MoreInfo.Refresh();
		}

		private void buttonHide_Click(object sender, System.EventArgs e)
		{
			int pref=0;
			// Stores 1 when the panel is now hidden and 0 when shown, matching how the constructor
			// reads VALIDATION_SHOW.
			HideProperties(!m_StateHide);
			if (m_StateHide)
				pref = 1;
			LRegManager.SetValue(LRegManager.RegEnum.VALIDATION_SHOW, pref);
		}

        private void checkBoxOpenMyPenDoc_CheckedChanged(object sender, System.EventArgs e)
		{
			int value=0;
			if(checkBoxOpenMyPenDoc.Checked)
				value=1;
			LRegManager.SetValue(LRegManager.RegEnum.OPEN_MY_PENDOC, value);
		}

		private void ButtonRevert_Click(object sender, System.EventArgs e)
		{
			if (FilesListView.SelectedItems.Count == 0)
				return;
			int index = FilesListView.SelectedIndices[0];
			// Writes the construction-time snapshot to the current path, undoing saved property
			// edits while keeping any rename.
			m_OriginalDocList[index].Save(m_FilesList[index]);
			m_RevertState[index] = false;
			SetProperty(index);
		}

		private void PropertiesControl_CausesValidationChanged(object sender, System.EventArgs e)
		{
			if (FilesListView.SelectedItems.Count == 0)
				return;
			m_RevertState[FilesListView.SelectedIndices[0]] = true;
		}

		private void PropertiesControl_Leave(object sender, System.EventArgs e)
		{
			PropertiesControl.SaveChanges();
		}

		private void LValidationWindowDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			PropertiesControl.SaveChanges();
		}

		private void MoreInfo_Click(object sender, System.EventArgs e)
		{
			int pref=0;
			HideProperties(!m_StateHide);
			if (m_StateHide)
				pref = 1;
			LRegManager.SetValue(LRegManager.RegEnum.VALIDATION_SHOW, pref);
		}

		private void MoreInfo_MouseEnter(object sender, System.EventArgs e)
		{		     
			// Adds an underline on hover.
			MoreInfo.Font=new Font(MoreInfo.Font, MoreInfo.Font.Style | FontStyle.Underline);
		}

		private void MoreInfo_MouseLeave(object sender, System.EventArgs e)
		{
			// XOR removes the underline, which relies on MouseEnter having added it first.
			MoreInfo.Font=new Font(MoreInfo.Font, MoreInfo.Font.Style ^ FontStyle.Underline);
		}
    }
}
