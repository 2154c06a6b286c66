/*
 * A fixed-size error window with a message, its detail below and OK to close it. The constructor
 * lays out the controls, and Init fills their texts before the window is shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils{
	/// <summary>
	/// An error window: the message, its detail below, and OK to close it.
	/// </summary>
	public class LErrorDlg:Form{
		private Label Message = new Label();
		private Label Detail = new Label();
		private Button buttonOK = new Button();

		public LErrorDlg(){
			Message.SetBounds(12, 12, 360, 36);
			Detail.SetBounds(12, 52, 360, 80);
			buttonOK.SetBounds(297, 142, 75, 23);
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[]{Message, Detail, buttonOK});
			AcceptButton = buttonOK;
			ClientSize = new Size(384, 177);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// The message becomes both the window caption and the top label.
		/// </summary>
		public void Init(string message, string detail){
			Text = message;
			Message.Text = message;
			Detail.Text = detail;
		}
	}
}
