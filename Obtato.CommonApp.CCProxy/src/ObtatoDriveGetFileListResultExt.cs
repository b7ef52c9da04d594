/*
 * Converts a file list reply into ObtatoDriveGetFileListResult by copying the result fields and
 * rebuilding the file tree recursively. The first GetChildren walks the top-level Files, and the
 * second walks each node's Children, creating new ObtatoDriveFileInfoResult objects.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy
{
  [ComVisible(false)]
  public static class ObtatoDriveGetFileListResultExt
  {
    public static ObtatoDriveGetFileListResult FromCrossDomain(this ObtatoDriveGetFileListResultCrossDomain d)
    {
      return new ObtatoDriveGetFileListResult()
      {
        Result = new ResultCommon()
        {
          ResultCode = d.ResultCode,
          ResultMessage = d.ResultMessage,
          ResultType = (ResultType)d.ResultType,
        },
        Files = GetChildren(d).ToArray(),
      };
    }

    static IEnumerable<ObtatoDriveFileInfoResult> GetChildren(ObtatoDriveGetFileListResultCrossDomain d)
    {
      // A null reply or null Files yields an empty sequence, which ToArray turns into an empty
      // array, so Files and every Children array are never null.
      if (d?.Files == null)
      {
        yield break;
      }
      foreach (var r in d.Files)
      {
        yield return new ObtatoDriveFileInfoResult()
        {
          FileId = r.FileId,
          FileName = r.FileName,
          Children = GetChildren(r).ToArray(),
        };
      }
    }

    /// <summary>
    /// Given a node with two children, where the first has one child and the second none, this
    /// yields two results. The first holds a one-element Children array and the second an empty
    /// one, and ToArray copies the whole tree at once.
    /// </summary>
    static IEnumerable<ObtatoDriveFileInfoResult> GetChildren(ObtatoDriveFileInfoResultCrossDomain d)
    {
      if (d?.Children == null)
      {
        yield break;
      }
      foreach (var r in d.Children)
      {
        yield return new ObtatoDriveFileInfoResult()
        {
          FileId = r.FileId,
          FileName = r.FileName,
          Children = GetChildren(r).ToArray(),
        };
      }
    }
  }
}
