using System.Drawing;
using System.Resources;

namespace Calbelia.Pen.Utils{
	/// <summary>
	/// Reads the user interface strings and icons from this assembly's resources.
	/// </summary>
	public class LResManager{
		public enum IconEnum{
			DOUBLE
		}

		public static string GetString(UIPackage package, string key){
			return new ResourceManager(typeof(LResManager).Namespace + "." + package, typeof(LResManager).Assembly).GetString(key);
		}

		public static Icon GetCommonIcon(IconEnum icon){
			return new Icon(typeof(LResManager).Assembly.GetManifestResourceStream(typeof(LResManager).Namespace + "." + icon + ".ico"));
		}
	}
}
