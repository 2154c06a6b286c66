using System.Windows.Forms;

namespace Calbelia.Pen.Utils{
	/// <summary>
	/// The base of the program's dialogs.
	/// </summary>
	public class LioDialog:Form{
	}
}
