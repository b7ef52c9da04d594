/*
 * Keeps, per product, a record of which update modules the user has hidden, as a small XML file in
 * the application data folder under YmUpdate and the product's ModuleDefInfo.ID. Serialize writes
 * the ids of modules whose IsVisible is false, or deletes the file when none are hidden.
 * Deserialize first marks every module visible and then hides the modules whose ids are listed.
 * Reading goes through nested loops: the top loop finds HiddenModuleList,
 * DeserializeHiddenModuleList walks each HiddenModule up to its end tag, and
 * DeserializeHiddenModule reads the ModuleId inside it.
 */
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.YmUtil.Toolkit;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;
using Obtato.NorviTor.UpdateFireworks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Obtato.YmUpdate
{
    /// <summary>
    /// 非表示状態を記録するリスト
    /// </summary>
    internal class HiddenModuleList
    {
        public HiddenModuleList(ProductInfo product)
        {
            this.Product = product;
        }

        /// <summary>
        /// プロダクト
        /// </summary>
        public ProductInfo Product { get; private set; }

        /// <summary>
        /// 状態ファイル
        /// </summary>
        private const string FileName = "YmHiddenModuleList.dat";

        /// <summary>
        /// 現在の状態を書き込む
        /// </summary>
        public void Serialize(IEnumerable<UpdateModuleInfo> modules)
        {
            // The folder depends on the product's ModuleDefInfo.ID, so each product keeps its own
            // list; Deserialize builds the same path.
            var filePath = Path.Combine(FilePath.GetObtatoAppDataDir(Path.Combine("YmUpdate", this.Product.ModuleDefInfo.ID)), FileName);

            var results = modules.Where(m => m.IsVisible == false);
            // With nothing hidden the file is removed rather than written empty, so Deserialize
            // finds no file and leaves every module visible; File.Delete does not throw when the
            // file itself is missing.
            if (results.Count() == 0)
            {
                File.Delete(filePath);
                return;
            }

            // FileMode.Create truncates any earlier list, so the file holds only the modules
            // hidden at this call.
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                var settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.NewLineChars = Environment.NewLine;

                var writer = XmlWriter.Create(stream, settings);
                writer.WriteStartDocument();
                writer.WriteStartElement("HiddenModuleList");

                foreach (var module in results)
                {
                    writer.WriteStartElement("HiddenModule");
                    // Each hidden module becomes one HiddenModule element whose ModuleId child
                    // holds module_id as decimal text, for example 1024.
                    writer.WriteElementString("ModuleId", module.module_id.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();

                writer.Flush();
            }
        }

        /// <summary>
        /// 状態を復元する
        /// </summary>
        public void Deserialize(IEnumerable<UpdateModuleInfo> modules)
        {
            var filePath = Path.Combine(FilePath.GetObtatoAppDataDir(Path.Combine("YmUpdate", this.Product.ModuleDefInfo.ID)), FileName);

            // Every module is reset to visible before reading, so a missing file or an id absent
            // from it both mean visible.
            foreach (var m in modules)
            {
                m.IsVisible = true;
            }

            if (!File.Exists(filePath))
            {
                return;
            }

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;

                var reader = XmlReader.Create(stream, settings);

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.LocalName == "HiddenModuleList")
                        {
                            DeserializeHiddenModuleList(reader, modules);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// HiddenModuleListのデシリアライズ
        /// </summary>
        private void DeserializeHiddenModuleList(XmlReader reader, IEnumerable<UpdateModuleInfo> modules)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement
                    && reader.LocalName == "HiddenModuleList")
                {
                    break;
                }

                if (reader.NodeType == XmlNodeType.Element &&
                    reader.LocalName == "HiddenModule")
                {
                    DeserializeHiddenModule(reader, modules);
                }
            }
        }

        /// <summary>
        /// HiddenModuleのデシリアライズ
        /// </summary>
        private void DeserializeHiddenModule(XmlReader reader, IEnumerable<UpdateModuleInfo> modules)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement
                    && reader.LocalName == "HiddenModule")
                {
                    break;
                }

                if (reader.NodeType == XmlNodeType.Element &&
                    reader.LocalName == "ModuleId")
                {
                    // ReadString returns the element's text; text that is not a valid long makes
                    // long.Parse throw out of Deserialize.
                    var moduleId = long.Parse(reader.ReadString());

                    try
                    {
                        // First throws when no module has this id, and the empty catch drops that
                        // id, so listed ids with no matching module are ignored; with duplicate
                        // ids only the first match is hidden.
                        var module = modules.First(m => m.module_id == moduleId);
                        module.IsVisible = false;
                    }
                    catch
                    {

                    }
                }
            }
        }
    }
}
