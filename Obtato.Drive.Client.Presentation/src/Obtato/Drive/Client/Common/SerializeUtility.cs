using System;
using System.IO;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common.Logging;

namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// ファイルシリアライズクラス
  /// </summary>
  internal class SerializeUtility
  {
    /// <summary>
    /// ログ：ファイルシリアライズ処理中に発生するエラー
    /// </summary>
    public const string LOG_ERROR_SERIALIZER = "ファイルのシリアライズ／デシリアライズ処理中にエラーが発生しました。";

    /// <summary>
    /// XML ファイル初期化 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static bool Initialize<T>(T obj)
    {
      bool result = true;

      try
      {
        // XML Serializerを作成
        XmlSerializer xs = new XmlSerializer(typeof(T));

        // シリアライズ対象オブジェクトを保存するストリームを作成
        using (Stream stream = new MemoryStream())
        {

          // XMLに保存する
          xs.Serialize(stream, obj);
        }
      }
      catch(Exception ex)
      {
        // Failure is reported by the return value and the log, never by an exception, so callers
        // must check the result.
        result = false;
        // ログ保存
        new Logger().Error(MaintenanceCode.Empty, LOG_ERROR_SERIALIZER, ex);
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

      // XML ファイル操作
      try
      {
        // XML Serializerを作成
        XmlSerializer xs = new XmlSerializer(typeof(T));
        // シリアライズ対象オブジェクトを保存するストリームを作成
        using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
        {
          // XMLに保存する
          xs.Serialize(stream, obj);
        }
      }
      catch (Exception ex)
      {
        result = false;
        // ログ保存
        new Logger().Error(MaintenanceCode.Empty, LOG_ERROR_SERIALIZER, ex);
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

      
      // XML ファイル操作
      try
      {
        // A missing file is not an error: result stays null and the cast below gives default(T)
        // without logging.
        if(File.Exists(path))
        {
          // XML Serializerを作成
          XmlSerializer xs = new XmlSerializer(typeof(T));

          // シリアライズ対象オブジェクトを保存するストリームを作成
          using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
          {
            // XMLから読み込む
            result = xs.Deserialize(stream);
          }
        }
      }
      catch (Exception ex)
      {
        // ログ保存
        new Logger().Error(MaintenanceCode.Empty, LOG_ERROR_SERIALIZER, ex);
        return default(T);
      }
      return (T)result;
    }
  }


}
