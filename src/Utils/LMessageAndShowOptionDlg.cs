using System.Drawing;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils{
	/// <summary>
	/// A message with an OK button and a "do not show again" check box. The subclasses place the
	/// controls, show them and set the message from their own resources.
	/// </summary>
	public class LMessageAndShowOptionDlg:Form{
		protected Label Message = new Label();
		protected Button buttonOK = new Button();
		protected CheckBox checkNoShowAnymore = new CheckBox();

		public LMessageAndShowOptionDlg(){
			Message.Size = new Size(360, 60);
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			checkNoShowAnymore.Text = "Do not show this message again";
			checkNoShowAnymore.Size = new Size(240, 24);
			AcceptButton = buttonOK;
			FormBorderStyle = FormBorderStyle.FixedDialog;
		}
	}
}
