/*
 * Keeps a saved list of per-product conversion choices, keyed by a product name taken from a
 * file's extension through OpenExeSettings. LoadFile reads the data file and writes an empty one
 * first when the read yields null. GetSetting and SaveData match entries by product, ignoring
 * case, and SaveData replaces any match before rewriting the whole file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlType("ConvertSettings")]
    public class YDConvertSetting
    {
        private const string FILE_PATH_Z610 = "YDConvertSetting.Dat";

        [XmlElement("ConvertSetting")]
        public List<ConvertSetting> Settings { get; set; }

        public YDConvertSetting()
        {
            // A new instance always gets an empty list, so lookups need no null check.
            Settings = Settings ?? new List<ConvertSetting>();
        }

        public static YDConvertSetting LoadFile()
        {
            var setting = FileUtility.Deserialize<YDConvertSetting>(FILE_PATH_Z610);
            if (setting == null)
            {
                FileUtility.Serialize<YDConvertSetting>(new YDConvertSetting(), FILE_PATH_Z610);
            }
            // The default is read back from the file rather than returned directly; the result is
            // still null if this second read fails.
            return FileUtility.Deserialize<YDConvertSetting>(FILE_PATH_Z610);
        }

        public static ConvertSetting CreateSetting(FileInfoBaseModel fileInfo)
        {
            var product = GetProductSetting(fileInfo);
            // IsConvert starts as true; Product is empty when no extension matched.
            return new ConvertSetting
            {
                Product = product,
                IsConvert = true,
                ProductName = ""
            };
        }
        public ConvertSetting GetSetting(FileInfoBaseModel fileInfo)
        {
            var product = GetProductSetting(fileInfo);
            // Returns null when nothing matches; a null fileInfo gives an empty key, which only
            // matches an entry with an empty Product.
            return Settings.FirstOrDefault(n => string.Equals(n.Product, product, StringComparison.OrdinalIgnoreCase));
        }

        public void Initialize()
        {
            FileUtility.Initialize<YDConvertSetting>(this);
        }

        public void SaveData(ConvertSetting setting)
        {
            var existsSetting = Settings.FirstOrDefault(n => string.Equals(n.Product, setting.Product, StringComparison.OrdinalIgnoreCase));
            if (existsSetting != null)
            {
                // Removing the match first leaves a single entry for this product after the add.
                Settings.Remove(existsSetting);
            }
            Settings.Add(setting);
            FileUtility.Serialize<YDConvertSetting>(this, FILE_PATH_Z610);
        }

        /// <summary>
        /// Returns empty when fileInfo is null, when OpenExeSettings fails to initialize or when
        /// IsTarget finds no item; otherwise it returns the item's Name.
        /// </summary>
        private static string GetProductSetting(FileInfoBaseModel fileInfo)
        {
            if (fileInfo == null)
            {
                return "";
            }
            var extension = FileUtils.GetFileExtension(fileInfo.FileName);
            var settings = new OpenExeSettings();
            if (settings.Initialize())
            {
                var item = settings.IsTarget(extension, "");
                if (item != null)
                {
                    return item.Name;
                }
            }
            return "";
        }

        [Serializable]
        [XmlType("ConvertSetting")]
        public class ConvertSetting
        {
            public ConvertSetting()
            {
                Product = Product ?? "";
                ProductName = ProductName ?? "";
            }
            [XmlElement("Product")]
            public string Product { get; set; }
            [XmlElement("IsConvert")]
            public bool IsConvert { get; set; }
            [XmlElement("ProductName")]
            public string ProductName { get; set; }
        }
    }
}
