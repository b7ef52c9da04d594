using System;
using System.IO;

namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// ファイルユーティリティクラス
  /// </summary>
  public class FileUtility
  {

    /// <summary>
    /// Obtato 下 Drive フォルダパス
    /// </summary>
    private const string YD_FOLDER_PATH = "Obtato\\YD";

    /// <summary>
    /// Obtato 下 Drive フォルダパスプロパティ
    /// </summary>
    public static string YDFolderPath
    {
      get
      {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), YD_FOLDER_PATH);
      }
    }

    /// <summary>
    /// XML ファイル初期化 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static bool Initialize<T>(T obj)
    {
      // Starts true so that a call which neither throws nor reports failure counts as success; any
      // exception from the test serialization turns it into false.
      bool result = true;
      //XML ファイルシリアラズを実行します
      try
      {
        // Only checks that T can be serialized into memory; no file is written and the folder is
        // not created.
        result = SerializeUtility.Initialize<T>(obj);
      }
      catch
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// オブジェクトを XML ファイルに変換処理 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <param name="path"></param>
    /// <returns></returns>
    public static bool Serialize<T>(T obj, string path)
    {
      bool result = true;
      //XML ファイルシリアラズを実行しますを実行します
      try
      {
      	// The folder must exist before the FileStream is opened, because FileMode.Create does not
      	// create missing directories.
      	CheckExistanceAndCreateYDFolder();
       	// The path is taken relative to the folder under roaming app data; a rooted path passed in
       	// replaces that folder entirely, as Path.Combine defines.
       	result = SerializeUtility.Serialize<T>(obj, CombineWithYDPath(path));
      }
      catch
      {
      	result = false;
      }
      return result;
    }

    /// <summary>
    /// XML ファイルをオブジェクトに変換処理
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <returns></returns>
    public static T Deserialize<T>(string path)
    {
      object result = null;
      //XML ファイルデシリアラズを実行しますを実行します
      try
      {
        result = SerializeUtility.Deserialize<T>(CombineWithYDPath(path));
      }
      catch
      {
        // Exceptions are swallowed, so callers get default(T) both for a missing or unreadable
        // file and for a real failure, and cannot tell them apart.
        return default(T);
      }
      return (T)result;
    }

    /// <summary>
    /// Obtato/Drive フォルダの存在チェックと作成処理
    /// </summary>
    public static void CheckExistanceAndCreateYDFolder()
    {
      if (!Directory.Exists(YDFolderPath))
      {
        Directory.CreateDirectory(YDFolderPath);
      }
    }

    /// <summary>
    /// Obtato/Driveフォルダにファイルパスを結合
    /// </summary>
    /// <param name="path">フォルダにファイルパス</param>
    /// <returns></returns>
    public static string CombineWithYDPath(string path)
    {
      // An empty path yields the folder itself, which the serializer cannot open as a file.
      return Path.Combine(YDFolderPath, path);
    }
  }
}
