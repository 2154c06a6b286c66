namespace Calbelia.Pen.SynchronizationUI{
	/// <summary>
	/// Errors of the synchronization itself, passed to LSynchronizationUI.errorDownloadFailed(int).
	/// </summary>
	public enum LSynchroErrors{
		PEN_DOCUMENT_DIR_NOT_ACCESSIBLE = 1
	}
}
