namespace Calbelia.Pen.Utils{
	/// <summary>
	/// The string tables of the user interface. Each is the .resx file of the same name beside this one.
	/// </summary>
	public enum UIPackage{
		PACKAGE_COMMON,
		PACKAGE_SYNCHRONIZATION
	}
}
