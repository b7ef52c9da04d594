/*
 * Runs a folder upload through the separate ObtatoDrive process, using named memory-mapped files
 * guarded by a global mutex. ObtatoDriveUpload takes the mutex, creates any missing mapped files,
 * and writes this process's path, the upload folder and a PROCESSING status. It then releases the
 * mutex and launches ObtatoDrive if not already running, and WaitApi polls the status once per
 * second under the same mutex. On COMPLETE the cache folder path written back by the other side is
 * read into the static CacheFolderPath; cancel and failure states surface as RelationException.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Waiting;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// ObtatoDrive起動時sender静的クラス
  /// </summary>
  public static class ObtatoDriveUploadEventSender
  {
    /// <summary>
    /// キャッシュフォルダパス
    /// </summary>
    public static string CacheFolderPath = string.Empty;

    /// <summary>
    /// ObtatoDriveに対するアップロード
    /// </summary>
    /// <param name="uploadFolderPath">アップロード対象のフォルダパス</param>
    /// <param name="mgr">待機画面のウィンドウハンドル取得用</param>
    /// <returns>成功可否</returns>
    public static bool ObtatoDriveUpload(string uploadFolderPath, WaitingDialogManager mgr)
    {
      using (IMMFManager mmfMsgMgr = new MMFManager(ObtatoDriveUploadEvent.MMFName_SharedProcessPath))
      using (IMMFManager mmfMgr = new MMFManager(ObtatoDriveUploadEvent.MMFName_UploadFolderPath))
      using (IMMFManager mmfMgrResult = new MMFManager(ObtatoDriveUploadEvent.MMFName_CacheFolderPath))
      using (IMMFManager mmfMgrStatus = new MMFManager(ObtatoDriveUploadEvent.MMFName_UploadStatus))
      using (IMMFManager mmfExceptionMessageMgr = new MMFManager(ObtatoDriveUploadEvent.MMFName_ExceptionMessage))
      using (Mutex mutex = new Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
      {
        MessageManager messageMgr = new MessageManager();
        // Reset at the start so a failed or cancelled run never leaves the previous run's path
        // behind; it is set again only on success.
        CacheFolderPath = string.Empty;

        // WaitOne(0) tries without blocking; while another holder keeps the mutex, the user is
        // asked whether to retry, and answering no aborts.
        while (!mutex.WaitOne(0))
        {
          if (!messageMgr.Show(mgr.GetDialogHandle(), MessageType.WarnYesNo, Properties.Resources.MSG1020))
          {
            // Thrown before the try block, so no ReleaseMutex runs for a mutex this call never
            // acquired.
            throw new RelationException(998.ToString(), StaticString.MSG998);
          }
        }

        try
        {
          // 共有プロセスパスメモリマップドファイルの生成
          if (!mmfMsgMgr.IsExist() && !mmfMsgMgr.Setup<ObtatoDriveUploadEvent.ProcessInfo>())
          {
            // Each mapped file is created only when it does not already exist, so existing ones
            // are reused; a failed Setup aborts with code 998.
            throw new RelationException(998.ToString(), StaticString.MSG998);
          }

          // アップロードフォルダパスメモリマップドファイルの生成
          if (!mmfMgr.IsExist() && !mmfMgr.Setup<ObtatoDriveUploadEvent.UploadInfo>())
          {
            throw new RelationException(998.ToString(), StaticString.MSG998);
          }

          // アップロードステータスメモリマップドファイルの生成
          if (!mmfMgrStatus.IsExist() && !mmfMgrStatus.Setup<ObtatoDriveUploadEvent.UploadStatus>())
          {
            throw new RelationException(998.ToString(), StaticString.MSG998);
          }

          // キャッシュフォルダパスメモリマップドファイルの生成
          if (!mmfMgrResult.IsExist() && !mmfMgrResult.Setup<ObtatoDriveUploadEvent.UploadResultInfo>())
          {
            throw new RelationException(998.ToString(), StaticString.MSG998);
          }

          // 例外情報メモリマップドファイルの生成
          if (!mmfExceptionMessageMgr.IsExist() && !mmfExceptionMessageMgr.Setup<ObtatoDriveUploadEvent.YDExceptionInfo>())
          {
            throw new RelationException(998.ToString(), StaticString.MSG998);
          }

          // 共有プロセスパスの書込
          var modulePath = new ObtatoDriveUploadEvent.ProcessInfo()
          {
            SharedProcessPath = Process.GetCurrentProcess().MainModule.FileName,
          };
          mmfMsgMgr.Write<ObtatoDriveUploadEvent.ProcessInfo>(modulePath);

          // アップロードフォルダパスの書込
          var transferInfo = new ObtatoDriveUploadEvent.UploadInfo()
          {
            UploadFolderPath = uploadFolderPath,
          };
          mmfMgr.Write<ObtatoDriveUploadEvent.UploadInfo>(transferInfo);

          // アップロードステータスの書込
          var context = new ObtatoDriveUploadEvent.UploadStatus()
          {
            Status = ObtatoDriveUploadEvent.Status.PROCESSING,
          };
          // Status is written last, after both paths, and all three writes happen while the mutex
          // is held.
          mmfMgrStatus.Write<ObtatoDriveUploadEvent.UploadStatus>(context);

        }
        finally
        {
          // Released before the launch, so the mutex is free while ObtatoDrive starts and between
          // the polls in WaitApi, which takes it again on each pass.
          mutex.ReleaseMutex();
        }

        // ObtatoDriveの起動
        ExecObtatoDrive();

        // APIの終了を待つ
        if (!WaitApi(mmfMgrStatus, mmfExceptionMessageMgr, mgr))
        {
          return false;
        }

        // キャッシュフォルダパスの読込
        var resultInfo = mmfMgrResult.Read<ObtatoDriveUploadEvent.UploadResultInfo>();
        // A cache folder path must have been written; an empty one is treated as failure even
        // after COMPLETE.
        if (resultInfo.CacheFolderPath == string.Empty)
        {
          throw new RelationException(998.ToString(), StaticString.MSG998);
        }

        CacheFolderPath = resultInfo.CacheFolderPath;

        return true;
      }
    }

    /// <summary>
    /// ObtatoDriveの起動
    /// </summary>
    private static void ExecObtatoDrive()
    {
      try
      {
        // ObtatoDriveフォルダの取得
        string ydFolder = ((IModulePathManager)new ModulePathManager()).YDFolder;

        // ObtatoDrive起動の準備
        ProcessStartInfo psi = new ProcessStartInfo();
        psi.WorkingDirectory = ydFolder;
        // The executable is looked up inside the folder reported by ModulePathManager, which is
        // also used as the working directory.
        psi.FileName = Path.Combine(ydFolder, "ObtatoDrive.exe");

        // すでにプロセスが起動していたらプロセスを起動しない
        if (!IsProcessStarted(psi.FileName))
        {
          // Disposing only releases this Process handle; the started ObtatoDrive keeps running and
          // is not awaited.
          using (Process process = Process.Start(psi))
          {
            // 終了まで処理待ちを行わないので処理なし
          }
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// ObtatoDriveが起動済みかどうかをチェックする
    /// </summary>
    /// <param name="path">ObtatoDriveのフルパス名</param>
    /// <returns>起動済みならtrue、そうでないならfalse</returns>
    private static bool IsProcessStarted(string path)
    {
      try
      {
        // Looks up processes by file name without extension, then requires an exact full-path
        // match, so a same-named program elsewhere does not count.
        Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path));

        foreach (Process p in processes)
        {
          if (p.MainModule.FileName == path)
          {
            return true;
          }
        }
        return false;
      }
      catch
      {
        // Any failure, such as MainModule throwing for a process that cannot be inspected, counts
        // as not running, so a launch is attempted.
        return false;
      }
    }

    /// <summary>
    /// APIの終了を待つ
    /// </summary>
    /// <param name="mmfMgrStatus">アップロードステータスメモリマップドファイルのマネージャ</param>
    /// <param name="mmfMsgMgr">例外メッセージメモリマップドファイルのマネージャ</param>
    /// <param name="mgr">待機画面</param>
    /// <returns>成功可否</returns>
    private static bool WaitApi(IMMFManager mmfMgrStatus, IMMFManager mmfMsgMgr, WaitingDialogManager mgr)
    {
      // Loops until a return or throw: COMPLETE returns true, CANCEL throws a RelationException
      // with no message, and any state other than PROCESSING throws with the exception message
      // from the other side, or MSG998 when none was written.
      while (true)
      {
        Thread.Sleep(1000);

        // A new handle to the same named mutex on each pass; the status is read, and possibly
        // written, only while it is held.
        using (Mutex mutex = new Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
        {
          try
          {
            if (mutex.WaitOne())
            {
              var readInfo = mmfMgrStatus.Read<ObtatoDriveUploadEvent.UploadStatus>();

              // ステータスが終了ならループを抜ける
              if (readInfo.Status == ObtatoDriveUploadEvent.Status.COMPLETE)
              {
                return true;
              }
              else if (readInfo.Status == ObtatoDriveUploadEvent.Status.CANCEL)
              {
                // 処理のキャンセル
                throw new RelationException();
              }
              else if (readInfo.Status != ObtatoDriveUploadEvent.Status.PROCESSING)
              {
                // YayodiDrive側で例外が発生した場合はメッセージは処理を中止し、エラーメッセージを表示して終了する
                var execeptionMessageInfo = mmfMsgMgr.Read<ObtatoDriveUploadEvent.YDExceptionInfo>();
                if (!execeptionMessageInfo.YDExceptionMessage.IsNullOrEmpty())
                {
                  throw new RelationException(998.ToString(), execeptionMessageInfo.YDExceptionMessage);
                }
                else
                {
                  throw new RelationException(998.ToString(), StaticString.MSG998);
                }
              }

              // The waiting dialog's cancel is checked only after the status read, and is recorded
              // by writing CANCEL into the shared status file before throwing.
              if (mgr.Cancelled)
              {
                // 待機画面がキャンセルされた場合は処理を中断する
                var info = new ObtatoDriveUploadEvent.UploadStatus()
                {
                  Status = ObtatoDriveUploadEvent.Status.CANCEL,
                };

                mmfMgrStatus.Write<ObtatoDriveUploadEvent.UploadStatus>(info);

                throw new RelationException(); // キャンセルメッセージはなし
              }
            }
          }
          finally
          {
            mutex.ReleaseMutex();
          }
        }
      }
    }
  }
}
