/*
 * Runs the editor as one instance per machine, guarded by a named global mutex. The process that
 * takes the mutex loads the model, supply tables, user settings and language list, shows the main
 * form, and saves settings and cache after the form closes. A later process instead finds another
 * running process with the same name. It restores and activates that process's window and forwards
 * its own first command-line argument to it through WM_COPYDATA.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro
{
    static class Program
    {
        #region 変数

        /// <summary>
        /// タスクトレイ用ミューテックス名
        /// </summary>
        static string mutexName = "Global\\LETATWIN_PC_EDITOR_PRO";

        /// <summary>
        /// ミューテックスオブジェクト
        /// </summary>
        static Mutex mutexObject = null;

        #endregion

        #region メソッド
        /// <summary>
        /// メインウィンドウの生成
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // In test mode the mutex is never created, so several instances can run side by side.
            if (AppModel.IsTestMode)
            {//AppDataパスをテストモード用に切り替えて起動する。
                RunApp();
                return;
            }

            // ミューテックス名を生成(名前をもとにしてタスクトレイの起動有を判断する)
            try
            {
                // The mutex is created without initial ownership, and WaitOne below takes it. If
                // creation throws, the exception is logged and nothing starts.
                mutexObject = new Mutex(false, mutexName);
            }
            catch (Exception e)
            {
                Logger.Instance.Exception(e);
                return;
            }
            // A zero timeout makes this a non-blocking check: true means this process now owns the
            // mutex and becomes the running instance.
            if (mutexObject.WaitOne(0, false))
            {//1つ目のインスタンス
                RunApp();
                mutexObject.ReleaseMutex();
            }
            else
            {//2つ目以降のインスタンス生成時に処理を行う
                // The other instance is woken only when it has a nonzero main window handle;
                // otherwise this process exits without doing anything.
                Process process = GetRunningProcess();
                if (process != null && process.MainWindowHandle != IntPtr.Zero)
                {
                    //ウインドウを表示する
                    WakeupWindow(process.MainWindowHandle);
                    //アプリが受け付けられるデータを渡す。
                    OpenFile(process.MainWindowHandle);
                }
            }
            // 所有権を放棄・Dispose
            mutexObject.Close();
            mutexObject.Dispose();
        }

        /// <summary>
        /// Settings are loaded before the form is built and saved only after Application.Run
        /// returns, that is, once the main form has closed.
        /// </summary>
        static void RunApp()
        {
            // モデルデータ初期化
            AppModel.LoadModelSetting();
            // テーブルリスト読み込み
            AppModel.LoadAllSupplyTables();
            // ユーザー設定読み込み
            AppModel.LoadUserSettings();
            // 言語リスト読み込み
            AppModel.LoadLanguageList();

            // アプリケーション起動
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());

            // ユーザー設定保存
            AppModel.SaveUserSettings();
            //キャッシュファイル保存
            AppModel.SaveAppCache();
        }

        /// <summary>
        /// ウインドウを表示する
        /// </summary>
        private static void WakeupWindow(IntPtr hWnd)
        {
            // メインウィンドウが最小化されていたら元に戻す
            if (NativeMethods.IsIconic(hWnd))
            {
                NativeMethods.ShowWindowAsync(hWnd, NativeMethods.SW_RESTORE);
            }
            // メインウィンドウをアクティブにする
            NativeMethods.SetForegroundWindow(hWnd);
        }

        /// <summary>
        ///起動中のプロセスを取得する
        /// </summary>
        private static Process GetRunningProcess()
        {
            Process current = Process.GetCurrentProcess();
            // Matching is by process name alone, so the first other process with the same name is
            // returned; null means none was found.
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            return null;
        }


        /// <summary>
        /// 引数のファイルを開く
        ///
        /// </summary>
        /// <remarks>
        /// 共有メモリより大きなデータは共有出来ないのでポインタだけ共有して
        /// 先のポインタを参照する形にする。
        /// </remarks>
        private static void OpenFile(IntPtr hWnd)
        {
            var args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {//ファイルドロップ
                // args[0] is the executable itself, so only the first real argument is forwarded
                // and any further ones are ignored.
                var path = args[1];
                var cds = new NativeMethods.COPYDATASTRUCT { lpData = IntPtr.Zero };
                try
                {
                    cds.dwData = IntPtr.Zero;
                    cds.lpData = Marshal.StringToHGlobalUni(path);
                    // The byte count covers the UTF-16 characters plus the terminating null: a
                    // 10-character path gives (10 + 1) * 2 = 22 bytes.
                    cds.cbData = (uint)((path.Length + 1) * 2);
                    // SendMessage returns only after the target window has handled the message, so
                    // freeing the buffer in finally does not race the receiver.
                    NativeMethods.SendMessage(hWnd, NativeMethods.WM_COPYDATA, IntPtr.Zero, ref cds);
                }
                catch (Exception e)
                {
                    Logger.Instance.Exception(e);
                }
                finally
                {
                    // lpData starts as zero, so only memory that was actually allocated gets
                    // freed.
                    if (cds.lpData != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(cds.lpData);
                    }
                }
            }
        }

        #endregion
    }
}
