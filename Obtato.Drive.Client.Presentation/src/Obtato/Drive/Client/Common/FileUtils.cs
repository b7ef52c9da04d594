using System;
using System.IO;
using System.Security.Cryptography;

namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// ファイル操作の共通処理
  /// </summary>
  public static class FileUtils
  {
    /// <summary>
    /// 拡張子(ドット付き、例 ".xls")を返す。拡張子がなければ空文字
    /// </summary>
    public static string GetFileExtension(string fileName)
    {
      return string.IsNullOrEmpty(fileName) ? string.Empty : Path.GetExtension(fileName);
    }

    /// <summary>
    /// パスを結合する
    /// </summary>
    public static string FilePathCombine(string[] paths)
    {
      return Path.Combine(paths);
    }

    /// <summary>
    /// 閉じると消える一時ファイルのストリームを作る。失敗したらnullを返し、原因をexceptionに入れる
    /// </summary>
    public static FileStream GetTempStream(out Exception exception)
    {
      exception = null;
      try
      {
        return new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose);
      }
      catch (Exception ex)
      {
        exception = ex;
        return null;
      }
    }

    /// <summary>
    /// ファイルのMD5を得る。読めなければfalse
    /// </summary>
    public static bool TryGetFileHashCode(string path, out byte[] hash)
    {
      hash = null;
      try
      {
        using (var md5 = MD5.Create())
        using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          hash = md5.ComputeHash(stream);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// ファイルの属性を得る。読めなければnull
    /// </summary>
    public static FileAttributes? GetFileAttributes(string path)
    {
      try
      {
        return File.GetAttributes(path);
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// 読み取り専用属性を外す
    /// </summary>
    public static void RemoveReadonyAttribute(string path)
    {
      var attributes = File.GetAttributes(path);
      if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
      {
        File.SetAttributes(path, attributes & ~FileAttributes.ReadOnly);
      }
    }
  }
}
