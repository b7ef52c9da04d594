/*
 * Downloads one drive file to a local path. TargetAction fetches the file's info by root and file
 * id and rejects it when DTYDCommon flags it as illegal (code 72021). It then opens a download
 * stream and passes it to DTYDCommon.StreamToFile with the progress and cancel callbacks. On
 * success or failure, the stream goes to a thread-pool work item that reads and discards what is
 * left and then closes it, so TargetAction returns without waiting for that drain.
 */
using System;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
  public class ObtatoDriveDownload : ObtatoDriveCommandBase
  {
    private long rootid;
    private long fileid;

    public Action<long, long> CallbackProgress { get; set; }

    public Func<bool> IsCancelAct { get; set; }

    private string fileName = string.Empty;

    public ObtatoDriveDownload(IntPtr parent, string accessToken, long rootId, long fileId, string fileName)
      : base(parent, accessToken)
    {
      this.rootid = rootId;
      this.fileid = fileId;
      this.fileName = fileName;
    }

    protected override void TargetAction()
    {
      var fileInfo = ObtatoDriveServerApi.GetFileInfoBase(rootid, fileid, "");

      if (DTYDCommon.IsIllegalData(fileInfo))
        throw new SeldeNoException(72021);

            System.IO.Stream indata = null;
            try
            {
                Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase outdata = ObtatoDriveServerApi.Download(fileInfo, out indata, "");
                DTYDCommon.StreamToFile(indata, this.fileName, outdata.FileSize, this.CallbackProgress, this.IsCancelAct);
            }
            finally
            {
                if (indata != null)
                {
                    // The local is cleared before the hand-off, so from here on only the queued
                    // work item owns the stream.
                    System.IO.Stream dirtyStatus = indata;
                    indata = null;
                    QueueBackgroundDrainAndClose(dirtyStatus);
                }
            }
        }

    private static void QueueBackgroundDrainAndClose(System.IO.Stream s)
    {
      System.Threading.ThreadPool.UnsafeQueueUserWorkItem(delegate
      {
        try
        {
          if (s.CanTimeout)
          {
            try
            {
              // Caps each blocking read at 1000 ms so a stalled connection cannot hold a pool
              // thread forever; streams that reject the setter are drained without a timeout.
              s.ReadTimeout = 1000;
            }
            catch
            {
            }
          }
          byte[] discard = new byte[32768];
          // Draining stops at end of stream (Read returns 0 or less) or at the first read
          // exception, including a timeout.
          while (true)
          {
            int n;
            try
            {
              n = s.Read(discard, 0, discard.Length);
            }
            catch
            {
              break;
            }

            if (n <= 0)
            {
              break;
                        }
                    }
        }
        finally
        {
          SafeClose(s);
        }
      }, null);
    }
        private static void SafeClose(System.IO.Stream s)
    {
            // Close and Dispose each swallow their own exceptions, so a failing Close still lets
            // Dispose run.
            try { s.Close(); } catch { }
            try { s.Dispose(); } catch { }
    }
  }
}
