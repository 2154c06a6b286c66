// Stand-in for the pen download library's interop assembly (LplsLib), which can't be had here.
// It holds only the status codes that LSynchronizationUI reads; the real library hands them in.
namespace LplsLib{
	public enum ErrorCodes{
		BAD_CONFIG = 1, DISK_FULL, NETWORK_ABORTED, NO_PEN, SERVER_ERROR, SHARE_VIOLATION, STORAGE_ABORTED_BY_USER,
		ERR_INVALID_ARG, ERR_NOT_ALLOWED, ERR_OUT_OF_MEMORY, ERR_SYNC_IN_PROGRESS, ERR_TEMPLATE_SP_FILE_NOT_FOUND,
		ERR_TEMPLATE_SP_FORMAT, ERR_TEMPLATE_SP_UNKNOWN, ERR_TEMPLATE_SP_VERSION, ERR_UNEXPECTED
	}
}
