/*
 * Shows the pen-synchronization prompts, notices and error dialogs, and each call blocks until the
 * user closes the window. Yes/No questions return true only when Yes is chosen. Error methods turn
 * a status code into localized detail text through GetErrorDetails and pass the title and detail
 * to LErrorDlg. Every dialog created here is disposed as soon as ShowDialog returns. The class
 * holds no fields, so its methods need no particular call order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.SynchronizationUI{
	/// <summary>
	/// User interface prompts and notifications for the pen synchronization.
	/// </summary>
	public class LSynchronizationUI{

		public LSynchronizationUI(){
		}

    #region Questions
    /// <summary>
    /// MessageBoxOptions.DefaultDesktopOnly shows the box on the active desktop with no owner
    /// window. Button1 (Yes) is the default, so pressing Enter confirms.
    /// </summary>
    public bool AskIfSynchronizeNewPen(){
			return MessageBox.Show(LResManager.GetString(UIPackage.PACKAGE_SYNCHRONIZATION, "Download_new_pen"), LResManager.GetString(UIPackage.PACKAGE_SYNCHRONIZATION, "New_pen_detected"),
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly)==DialogResult.Yes;
		}

		/// <summary>
		/// Same Yes/No pattern with a question icon, but the strings come from the common package
		/// rather than the synchronization package.
		/// </summary>
		public bool AskIfStartSync(){
			return MessageBox.Show(LResManager.GetString(UIPackage.PACKAGE_COMMON,"Start_Pen_Download"), LResManager.GetString(UIPackage.PACKAGE_COMMON,"Pen_Download_Title"),
										MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes;
		}

		/// <summary>
		/// Only asks the user; true tells the caller to fetch the paper definition and template,
		/// and nothing is downloaded here.
		/// </summary>
		public bool DownloadMissingPADAndTemplate(){
			return MessageBox.Show(LResManager.GetString(UIPackage.PACKAGE_COMMON,"download_pad_and_template"), LResManager.GetString(UIPackage.PACKAGE_COMMON,"paper_definition_missing"),	
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes;
		}
		#endregion

		#region Autorun applications notifications
		/// <summary>
		/// The dialog's result is discarded; the method only waits for the user to close it.
		/// </summary>
		public void UnknownPaper(){
			LUnknownPaperDlg UnknownPaperDlg=new LUnknownPaperDlg();
			UnknownPaperDlg.ShowDialog();
			UnknownPaperDlg.Dispose();
		}

		public void LimitedApplication(string PreferredService, string CurrentService){
			LLimitedFeaturesDlg LimitedDlg = new LLimitedFeaturesDlg();
			LimitedDlg.ShowDialog();
			LimitedDlg.Dispose();
		}

		public void MissingApplication(string PreferredService){
			LNoFeatureDlg NoFeaturesDlg = new LNoFeatureDlg();
			NoFeaturesDlg.ShowDialog();
			NoFeaturesDlg.Dispose();
		}
		#endregion

		#region Errors

		/// <summary>
		/// httpError matters only when status is SERVER_ERROR, where GetErrorDetails formats it
		/// into the message text.
		/// </summary>
		public void errorDownloadFailed(LplsLib.ErrorCodes status, int httpError){
			LErrorDlg ErrorWindow = new LErrorDlg();
			string detail = this.GetErrorDetails(status, httpError);
			ErrorWindow.Init(LResManager.GetString(UIPackage.PACKAGE_COMMON,"Download_Failed"), detail);
			ErrorWindow.ShowDialog();
			ErrorWindow.Dispose();
		}

		/// <summary>
		/// Overload for synchronization codes: err is cast to LSynchroErrors, and only
		/// PEN_DOCUMENT_DIR_NOT_ACCESSIBLE yields detail text. Any other value shows the title with
		/// an empty detail.
		/// </summary>
		public void errorDownloadFailed(int err){
			LErrorDlg	ErrorWindow=new LErrorDlg();
			string detail=this.GetErrorDetails(err);
			ErrorWindow.Init(LResManager.GetString(UIPackage.PACKAGE_COMMON,"Pen_Download_Failed"), detail);
			ErrorWindow.ShowDialog();
			ErrorWindow.Dispose();
		}

		/// <summary>
		/// Passes 0 as the HTTP code, so a SERVER_ERROR status would show 0 in the server-error
		/// text.
		/// </summary>
		public void LocalCopyError(LplsLib.ErrorCodes status){
			LErrorDlg ErrorWindow = new LErrorDlg();
			string detail = GetErrorDetails(status, 0);
			ErrorWindow.Init(LResManager.GetString(UIPackage.PACKAGE_COMMON,"Pen_Download_Failed"), detail);
			ErrorWindow.ShowDialog();
			ErrorWindow.Dispose();
		}

		public void DockingError(LplsLib.ErrorCodes ErrorCode){
			LErrorDlg NewWindow=new LErrorDlg();
			string detail=GetErrorDetails(ErrorCode, 0);
			NewWindow.Init(LResManager.GetString(UIPackage.PACKAGE_COMMON,"Error_Occured"), detail);
			NewWindow.ShowDialog();
			NewWindow.Dispose();
		}

		/// <summary>
		/// Detail is the Fail_Notify_App_Detail text formatted with ProgId, then a newline, then
		/// the status text. For DISK_FULL, for example, the second line is the disk-full message.
		/// </summary>
		public void NotificationError(LplsLib.ErrorCodes status, string ProgId, string Service){
			LErrorDlg NewWindow=new LErrorDlg();
			string msg = LResManager.GetString(UIPackage.PACKAGE_COMMON,"Notification_Failed");
			string detail = string.Format(LResManager.GetString(UIPackage.PACKAGE_COMMON, "Fail_Notify_App_Detail"), ProgId);
			detail += "\n" + GetErrorDetails(status, 0);
			NewWindow.Init(msg,detail);
			NewWindow.ShowDialog();
			NewWindow.Dispose();
		}
		#endregion

		#region ICR
		/// <summary>
		/// The three ICR notices share one title and differ only in text and icon; none of them
		/// returns a result.
		/// </summary>
		public void TrainingNotFinalized(){
			MessageBox.Show(LResManager.GetString(UIPackage.PACKAGE_COMMON,"ICR_Training_Not_Complete"), LResManager.GetString(UIPackage.PACKAGE_COMMON,"ICR_Training_Title"),
			MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
		}

		public void TrainingFailed(){
			MessageBox.Show(LResManager.GetString(UIPackage.PACKAGE_COMMON,"ICR_Training_NOK"), LResManager.GetString(UIPackage.PACKAGE_COMMON,"ICR_Training_Title"),
			MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
		}

		public void TrainingSucceed(){
			MessageBox.Show(LResManager.GetString(UIPackage.PACKAGE_COMMON,"ICR_Training_OK"), LResManager.GetString(UIPackage.PACKAGE_COMMON,"ICR_Training_Title"),
			MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly); 
		}
		#endregion

		#region SynchroUI specific Windows
		/// <summary>
		/// m_FilesList can still be read after Dispose because it is a plain field of the form
		/// object, not a control. It holds the paths as they stand after any renames made in the
		/// dialog.
		/// </summary>
		public string[] ShowValidationWindow(ArrayList LastDownloadList){
			LValidationWindowDlg ValWindow = new LValidationWindowDlg(LastDownloadList);
			ValWindow.ShowDialog();
			ValWindow.Dispose();
			return ValWindow.m_FilesList;
		}
		#endregion
		
		#region Private methods

		/// <summary>
		/// Maps an LSynchroErrors value to detail text; the inaccessible-directory message is
		/// formatted with the pen-document path from LRegManager. Codes that are not listed return
		/// String.Empty.
		/// </summary>
		private string GetErrorDetails(int err){
			string detailedErrorDescription = String.Empty;
				switch((LSynchroErrors)err)
                {
					case LSynchroErrors.PEN_DOCUMENT_DIR_NOT_ACCESSIBLE:
						 detailedErrorDescription = String.Format(LResManager.GetString(UIPackage.PACKAGE_COMMON, "STR_ERR_PEN_DOCS_DIR_NOT_ACCESSIBLE"), LRegManager.GetMyPenDocPath());
						break;
				}
			return detailedErrorDescription;
                    
		}


		#endregion

		/// <summary>
		/// Each known library status has its own resource string. SERVER_ERROR formats HttpError
		/// into its text, so 404 appears as 404 in the message. Any other status falls to the
		/// default branch.
		/// </summary>
		protected string GetErrorDetails(LplsLib.ErrorCodes status, int HttpError){
			string msg;
			switch (status){
				case LplsLib.ErrorCodes.BAD_CONFIG :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Bad_Config");
					break;
				case LplsLib.ErrorCodes.DISK_FULL :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Disk_Full");
					break;
				case LplsLib.ErrorCodes.NETWORK_ABORTED :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_No_Network");
					break;
				case LplsLib.ErrorCodes.NO_PEN :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Pen_Not_Connected");
					break;
				case LplsLib.ErrorCodes.SERVER_ERROR :
					msg = string.Format(LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Server_Error"), HttpError);
					break;
				case LplsLib.ErrorCodes.SHARE_VIOLATION :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Share_Violation");
					break;
				case LplsLib.ErrorCodes.STORAGE_ABORTED_BY_USER:
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Download_Aborted");
					break;
				case LplsLib.ErrorCodes.ERR_INVALID_ARG :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_InvalidArg");
					break;
				case LplsLib.ErrorCodes.ERR_NOT_ALLOWED :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Not_Allowed");
					break;
				case LplsLib.ErrorCodes.ERR_OUT_OF_MEMORY :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Out_Of_Memory");
					break;
				case LplsLib.ErrorCodes.ERR_SYNC_IN_PROGRESS :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Sync_In_Progress");
					break;
				case LplsLib.ErrorCodes.ERR_TEMPLATE_SP_FILE_NOT_FOUND :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Template_SP_File_Not_Found");
					break;
				case LplsLib.ErrorCodes.ERR_TEMPLATE_SP_FORMAT :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Template_SP_Format");
					break;
				case LplsLib.ErrorCodes.ERR_TEMPLATE_SP_UNKNOWN :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Template_SP_Unknown");
					break;
				case LplsLib.ErrorCodes.ERR_TEMPLATE_SP_VERSION :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Template_SP_Version");
					break;
				case LplsLib.ErrorCodes.ERR_UNEXPECTED :
					msg = LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_Unexpected");
					break;
				default :
					// Formatting an enum gives the member name when the value is defined and its
					// number otherwise.
					msg = string.Format(LResManager.GetString(UIPackage.PACKAGE_COMMON, "Anoto_internal_COM_Error"), status);
					break;
			}
			return msg;
		}
#region properties
		/// <summary>
		/// Read from resources on every get; nothing is cached.
		/// </summary>
		public string UntitledDocName{
			get{return LResManager.GetString(UIPackage.PACKAGE_COMMON,"untitledDocName");}
		}
		
		public string PageString{
			get{return LResManager.GetString(UIPackage.PACKAGE_COMMON,"PAGE");}
		}

#endregion

	}
}
