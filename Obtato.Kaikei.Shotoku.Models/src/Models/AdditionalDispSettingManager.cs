/*
 * Stores one additional-display-settings object as an XML file via DataContractSerializer and
 * reads it back, using the same path for both directions. Serialize replaces the whole file, and
 * Deserialize returns a fresh default object instead of surfacing any failure.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library;

namespace Obtato.Kaikei.Shotoku.Models {
  public class AdditionalDispSettingManager : IAdditionalDispSettingManager {
    /// <summary>
    /// Fixed at construction; Serialize and Deserialize both use it.
    /// </summary>
    private string fileName { get; set; }
    public AdditionalDispSettingManager() {
      this.fileName = Obtato.Kaikei.Shotoku.Library.Environment.DisplayOptionXmlPath();
    }
    public AdditionalDispSettingManager(string fileName) {
      this.fileName = fileName;
    }

    /// <summary>
    /// FileMode.Create overwrites any existing file. Exceptions propagate to the caller.
    /// </summary>
    public void Serialize(追加表示設定 追加表示設定) {
      using (var stream = new FileStream(this.fileName, FileMode.Create)) {
        // Both methods build the serializer for the same type, so a file written here can be read
        // back by Deserialize.
        var serializer = new DataContractSerializer(typeof(追加表示設定));
        serializer.WriteObject(stream, 追加表示設定);
      }
    }

    /// <summary>
    /// A missing, unreadable or malformed file yields default settings. This method never throws.
    /// </summary>
    public 追加表示設定 Deserialize() {
      try {
        if (!File.Exists(this.fileName)) {
          return new 追加表示設定();
        }
        using (var stream = new FileStream(this.fileName, FileMode.Open)) {
          var serializer = new DataContractSerializer(typeof(追加表示設定));
          return (追加表示設定)serializer.ReadObject(stream);
        }
      }
      catch {
        return new 追加表示設定();
      }
    }
  }
}
