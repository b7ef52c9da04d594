/*
 * Rewrites a 源泉徴収簿 print settings XML file in place, moving it from the H24/H25 format names to
 * the newer names. Execute loads the file into _xdoc with DTD processing prohibited and no
 * resolver. Convert源泉徴収簿 then edits the first 帳票 element whose 帳票名 is 源泉徴収簿#, and Execute saves
 * the result back to the same path. Inside that element the steps run in a fixed order: redirect
 * the 選択書式 attribute, copy a 書式 element under each new name from the first old name found, and
 * only then remove the old elements, since the copies need them as sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Xml.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config
{
    /// <summary>
    /// 源泉徴収簿印刷設定ファイルの変換クラス
    /// </summary>
    public class PrintConfigConverter
    {
        private XDocument _xdoc = null;
        //属性
        private string SelectingShoshiki = "選択書式";
        /// <summary>
        /// 書式 and 帳票 are used as element names in Descendants, while 書式名 and 帳票名 are the attribute
        /// names that are compared.
        /// </summary>
        private string ShoshikiAttribute = "書式";
        private string ShoshikiNameAttribute = "書式名";
        private string ChohyoAttribute = "帳票";
        private string ChohyoNameAttribute = "帳票名";

        /// <summary>
        /// 選択書式が既存の書式名のいずれかであれば、変更後の書式名に変更する
        /// </summary>
        /// <param name="chohyoElement">帳票ノード</param>
        /// <param name="srcShoshikiNameList">既存の書式名</param>
        /// <param name="targetShoshikiName">変更後の書式名</param>
        /// <returns></returns>
        private bool ChangeSelectingShoshiki(XElement chohyoElement, List<string> srcShoshikiNameList, string targetShoshikiName)
        {
            // This stops at the first match. For example, 選択書式="官庁指定用紙_H25" matches the second
            // entry of the first group and is set to 官庁指定用紙_本年分.
            foreach (var srcShoshikiName in srcShoshikiNameList)
            {
                var selectingShoshiki = chohyoElement.Attribute(SelectingShoshiki);
                if (selectingShoshiki != null &&
                    (string)selectingShoshiki == srcShoshikiName)
                {
                    chohyoElement.SetAttributeValue(SelectingShoshiki, targetShoshikiName);
                    return true;
                }
            }
            // False means the caller goes on to try its next group of names.
            return false;
        }

        /// <summary>
        /// 既存の書式になっている属性の要素をコピーして、別の要素を作成する
        /// </summary>
        /// <param name="shoshikiNode">書式の要素リスト</param>
        /// <param name="srcShoshikiName">既存の書式名</param>
        /// <param name="targetShoshikiName">変更後の書式名</param>
        /// <returns></returns>
        private bool CopyShoshikiSetting(IEnumerable<XElement> shoshikiNode, string srcShoshikiName, string targetShoshikiName)
        {
            // shoshikiNode is a lazy Descendants query, so each call re-reads the tree: copies
            // added by earlier calls are found and removed elements are gone.
            foreach (var element in shoshikiNode)
            {
                var shoshikiAttr = element.Attribute(ShoshikiNameAttribute);
                if (shoshikiAttr != null &&
                    (string)shoshikiAttr == srcShoshikiName)
                {
                    // When the source and target names are the same, nothing is copied, but the
                    // call still counts as a match.
                    if (srcShoshikiName == targetShoshikiName)
                    {
                        return true;
                    }
                    // The XElement copy constructor makes a deep copy, so the new 書式 element has
                    // all the child settings of its source.
                    var newNode = new XElement(element);
                    newNode.SetAttributeValue(ShoshikiNameAttribute, targetShoshikiName);
                    // The copy is added at the end of the same parent, and the method returns at
                    // once so the enumeration does not continue over the changed tree.
                    element.Parent.Add(newNode);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 複数候補の中から「既存の書式になっている属性の要素」ではじめにあったものをコピーして、別の要素を作成する
        /// </summary>
        /// <param name="shoshikiNode">書式の要素リスト</param>
        /// <param name="srcCandidatesShoshikiName">既存の書式名</param>
        /// <param name="targetShoshikiName">変更後の書式名</param>
        /// <returns></returns>
        private void CopyShoshikiSetting(IEnumerable<XElement> shoshikiNode, List<string> srcCandidatesShoshikiName, string targetShoshikiName)
        {
            // The order of the candidates sets the priority. In Convert源泉徴収簿 the H25 names come
            // first, so when both years exist the new element is copied from H25.
            foreach (var srcShoshikiName in srcCandidatesShoshikiName)
            {
                if (CopyShoshikiSetting(shoshikiNode, srcShoshikiName, targetShoshikiName))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 指定された書式の要素を削除する
        /// </summary>
        /// <param name="shoshikiNode">書式の要素リスト</param>
        /// <param name="targetShoshikiName">指定された書式名</param>
        /// <returns></returns>
        private void RemoveShoshikiSetting(IEnumerable<XElement> shoshikiNode, string targetShoshikiName)
        {
            foreach (var element in shoshikiNode)
            {
                var shoshikiAttr = element.Attribute(ShoshikiNameAttribute);
                if (shoshikiAttr != null &&
                    (string)shoshikiAttr == targetShoshikiName)
                {
                    // Only the first element with this name is removed; the immediate return ends
                    // the enumeration of the tree that was just changed.
                    element.Remove();
                    return;
                }
            }
        }

        /// <summary>
        /// 対象となる帳票かチェック
        /// </summary>
        /// <param name="chohyoElement"></param>
        /// <param name="cmpChohyoName"></param>
        /// <returns></returns>
        private bool IsTargetChohyo(XElement chohyoElement, string cmpChohyoName)
        {
            // A 帳票 element with no 帳票名 attribute is never a target.
            var chohyoName = chohyoElement.Attribute(ChohyoNameAttribute);
            if (chohyoName == null)
            {
                return false;
            }
            return (string)chohyoName == cmpChohyoName;
        }

        /// <summary>
        /// 指定された帳票名の Element を取得する
        /// </summary>
        /// <param name="chohyoName"></param>
        /// <returns></returns>
        private IEnumerable<XElement> GetChohyoNode(string chohyoName)
        {
            // This searches the whole document for 帳票 elements at any depth and is evaluated
            // lazily when it is enumerated.
            return _xdoc.Descendants(ChohyoAttribute).Where(chohyo => IsTargetChohyo(chohyo, chohyoName));
        }


        /// <summary>
        /// 選択書式を変換
        /// </summary>
        /// <param name="chohyoNode"></param>
        private void Change源泉徴収簿選択書式(XElement chohyoNode)
        {
            // The three groups are tried in order, and the first rewrite ends the method, so at
            // most one change is made.
            if (ChangeSelectingShoshiki(chohyoNode,
                new List<string>() { "官庁指定用紙_H24", "官庁指定用紙_H25" },
                                     "官庁指定用紙_本年分"))
            {
                return;
            }

            if (ChangeSelectingShoshiki(chohyoNode,
                new List<string>() { "官庁指定用紙(罫線有)_H24", "官庁指定用紙(罫線有)_H25" },
                                     "官庁指定用紙(罫線有)_本年分"))
            {
                return;
            }

            // Both the plain and the 旧書式 Hisago names map to 新書式 here, even though a 旧書式 element
            // is also created later.
            ChangeSelectingShoshiki(chohyoNode,
                new List<string>() { "ヒサゴ GB1156_H24", "ヒサゴ GB1156_H25", "ヒサゴ GB1156(旧書式)_H24", "ヒサゴ GB1156(旧書式)_H25" },
                                     "ヒサゴ GB1156(新書式)");
        }

        /// <summary>
        /// 源泉徴収簿印刷設定変換
        /// </summary>
        private void Convert源泉徴収簿()
        {
            // 印字対象-帳票を取得する
            var chohyoNode = GetChohyoNode("源泉徴収簿#").FirstOrDefault();
            // With no matching 帳票 the tree is left unchanged, but Execute still saves the
            // document.
            if (chohyoNode == null)
            {
                return;
            }

            // 書式ノードのコレクションを取得する
            var shoshikiNode = chohyoNode.Descendants(ShoshikiAttribute).Select(shoshiki => shoshiki);
            if (shoshikiNode == null)
            {
                return;
            }
            // 選択書式 変更
            Change源泉徴収簿選択書式(chohyoNode);

            //-- 書式 追加
            CopyShoshikiSetting(shoshikiNode,
                                new List<string>() { "官庁指定用紙_H25", "官庁指定用紙_H24" },
                                "官庁指定用紙_本年分");
            // For example, if only 官庁指定用紙_H24 exists, both 本年分 and 翌年分 are copied from it before
            // it is removed below.
            CopyShoshikiSetting(shoshikiNode,
                                new List<string>() { "官庁指定用紙_H25", "官庁指定用紙_H24" },
                                "官庁指定用紙_翌年分");
            CopyShoshikiSetting(shoshikiNode,
                                new List<string>() { "ヒサゴ GB1156_H25", "ヒサゴ GB1156(旧書式)_H25", "ヒサゴ GB1156_H24", "ヒサゴ GB1156(旧書式)_H24" },
                                "ヒサゴ GB1156(旧書式)");
            CopyShoshikiSetting(shoshikiNode,
                                new List<string>() { "ヒサゴ GB1156_H25", "ヒサゴ GB1156(旧書式)_H25", "ヒサゴ GB1156_H24", "ヒサゴ GB1156(旧書式)_H24" },
                                "ヒサゴ GB1156(新書式)");
            CopyShoshikiSetting(shoshikiNode,
                                new List<string>() { "官庁指定用紙(罫線有)_H25", "官庁指定用紙(罫線有)_H24" },
                                "官庁指定用紙(罫線有)_本年分");
            CopyShoshikiSetting(shoshikiNode,
                                new List<string>() { "官庁指定用紙(罫線有)_H25", "官庁指定用紙(罫線有)_H24" },
                                "官庁指定用紙(罫線有)_翌年分");

            //-- 書式 削除
            RemoveShoshikiSetting(shoshikiNode, "官庁指定用紙_H24");
            // The removals come after all the copies; removing first would leave no source element
            // to copy from.
            RemoveShoshikiSetting(shoshikiNode, "官庁指定用紙_H25");
            RemoveShoshikiSetting(shoshikiNode, "ヒサゴ GB1156_H24");
            RemoveShoshikiSetting(shoshikiNode, "ヒサゴ GB1156_H25");
            RemoveShoshikiSetting(shoshikiNode, "ヒサゴ GB1156(旧書式)_H24");
            RemoveShoshikiSetting(shoshikiNode, "ヒサゴ GB1156(旧書式)_H25");
            RemoveShoshikiSetting(shoshikiNode, "官庁指定用紙(罫線有)_H24");
            RemoveShoshikiSetting(shoshikiNode, "官庁指定用紙(罫線有)_H25");
        }
                

        /// <summary>
        /// 源泉徴収簿印刷設定の変換処理
        /// </summary>
        /// <param name="configPath"></param>
        public void Execute(string configPath)
        {
            // XmlReader.Create throws for a missing file, and XDocument.Load throws for malformed
            // XML, so either error leaves Execute without saving anything.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = XmlReader.Create(configPath, settings))
            {
                // The using block closes the reader before Save, so the same path can then be
                // overwritten.
                _xdoc = XDocument.Load(reader);
            }
            if (_xdoc == null)
            {
                return;
            }

            // 源泉徴収簿
            Convert源泉徴収簿();

            _xdoc.Save(configPath);
        }
    }
}
