/*
 * Print status codes: positive values report progress, negative values report errors.
 */
namespace Max.LetatwinPro.Printer
{
    public enum PrinterStatus2
	{
		Processing = 1,
		Done = 2,

		// エラー
		NoUsb = -50,
		ileMakeError = -51,
		FileIsOver100 = -52,
		FolderIsOver100 = -53,
		FolderMakeError = -54,

		CheckSumError = -1,
		InvalidFileSize = -2,
		InvalidModel = -3,

		// USBプリンタドライバクラスのGetStatusで
		// 内部的に独自エラーを処理するためのエラーコード
		CommunicationError = -10000,
		UserCancel = -10001,
	}
}
