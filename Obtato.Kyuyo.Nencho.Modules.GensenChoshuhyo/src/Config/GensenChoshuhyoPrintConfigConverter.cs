/*
 * Rewrites the withholding-slip printing settings so that six format names carrying an H30 or H28
 * prefix are replaced by the same names without the prefix. Convert takes the first chohyo node
 * found. It then tries to rename the selected format through a chain in which each
 * ChangeSelectingShoshiki call runs only if the previous one returned false. Next it calls
 * CopyShoshikiSetting for every old-to-new pair, and finally RemoveShoshikiSetting for every old
 * name. The copy and remove steps share one deferred LINQ query over the node's ShoshikiAttribute
 * descendants, which is re-evaluated each time it is enumerated, so later steps see the tree as
 * earlier steps left it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Config
{
    /// <summary>
    /// 源泉徴収票の印刷の設定変換クラス
    /// </summary>
    public class GensenChoshuhyoPrintConfigConverter : PrintConfigConv
    {
        /// <summary>
        /// 「選択書式」を変更する
        /// </summary>
        /// <param name="chohyoNode">帳票ノード</param>
        public override void Change選択書式(XElement chohyoNode)
        {
        }

        /// <summary>
        /// 印刷の設定ファイルの情報を変換して、再保存する
        /// </summary>
        public override void Convert()
        {
            var chohyoNode = GetChohyoNode("源泉徴収票#").FirstOrDefault();
            // With no matching chohyo node there is nothing to convert, so the method returns
            // before any rename, copy or removal.
            if (chohyoNode == null) { return; }

            var shoshikiSettingNodes = from shoshiki in chohyoNode.Descendants(ShoshikiAttribute)
                                       select shoshiki;

            if (shoshikiSettingNodes == null) { return; }

            // H30A4単票_普通紙給与所得の源泉徴収票 -> A4単票_普通紙給与所得の源泉徴収票
            if (!ChangeSelectingShoshiki(chohyoNode, new List<string>() { "H30A4単票_普通紙給与所得の源泉徴収票" }, "A4単票_普通紙給与所得の源泉徴収票"))
            {
                // 源泉徴収票のH28ページ_弥生給与所得の源泉徴収票-> ページ_弥生給与所得の源泉徴収票
                if (!ChangeSelectingShoshiki(chohyoNode, new List<string>() { "H28ページ_弥生給与所得の源泉徴収票" }, "ページ_弥生給与所得の源泉徴収票"))
                {
                    // H28ページ_弥生給与支払報告書(個人別明細書)-> ページ_弥生給与支払報告書(個人別明細書)
                    if (!ChangeSelectingShoshiki(chohyoNode, new List<string>() { "H28ページ_弥生給与支払報告書(個人別明細書)" }, "ページ_弥生給与支払報告書(個人別明細書)"))
                    {
                        // H28A4単票_普通紙給与所得の源泉徴収票->A4単票_普通紙給与所得の源泉徴収票
                        if (!ChangeSelectingShoshiki(chohyoNode, new List<string>() { "H28A4単票_普通紙給与所得の源泉徴収票" }, "A4単票_普通紙給与所得の源泉徴収票"))
                        {
                            // H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー -> A4単票_普通紙給与支払報告書(個人別明細書)_カラー
                            if (!ChangeSelectingShoshiki(chohyoNode, new List<string>() { "H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー" }, "A4単票_普通紙給与支払報告書(個人別明細書)_カラー"))
                            {
                                // H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ -> A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ
                                ChangeSelectingShoshiki(chohyoNode, new List<string>() { "H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ" }, "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ");
                            }
                        }
                    }
                }
            }

            // Two old names, the H30 and H28 A4 single-sheet slips, map to the same new name; the
            // H30 copy runs first, and only one of them can become the renamed selection because
            // the chain above stops at the first success.
            CopyShoshikiSetting(shoshikiSettingNodes, new List<string>() { "H30A4単票_普通紙給与所得の源泉徴収票" }, "A4単票_普通紙給与所得の源泉徴収票");
            CopyShoshikiSetting(shoshikiSettingNodes, new List<string>() { "H28ページ_弥生給与所得の源泉徴収票" }, "ページ_弥生給与所得の源泉徴収票");
            CopyShoshikiSetting(shoshikiSettingNodes, new List<string>() { "H28ページ_弥生給与支払報告書(個人別明細書)" }, "ページ_弥生給与支払報告書(個人別明細書)");
            CopyShoshikiSetting(shoshikiSettingNodes, new List<string>() { "H28A4単票_普通紙給与所得の源泉徴収票" }, "A4単票_普通紙給与所得の源泉徴収票");
            CopyShoshikiSetting(shoshikiSettingNodes, new List<string>() { "H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー" }, "A4単票_普通紙給与支払報告書(個人別明細書)_カラー");
            CopyShoshikiSetting(shoshikiSettingNodes, new List<string>() { "H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ" }, "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ");

            // Removals come after all six copies and name the same old formats used as copy
            // sources, so no copy runs against a format already removed.
            RemoveShoshikiSetting(shoshikiSettingNodes, "H30A4単票_普通紙給与所得の源泉徴収票");
            RemoveShoshikiSetting(shoshikiSettingNodes, "H28ページ_弥生給与所得の源泉徴収票");
            RemoveShoshikiSetting(shoshikiSettingNodes, "H28ページ_弥生給与支払報告書(個人別明細書)");
            RemoveShoshikiSetting(shoshikiSettingNodes, "H28A4単票_普通紙給与所得の源泉徴収票");
            RemoveShoshikiSetting(shoshikiSettingNodes, "H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー");
            RemoveShoshikiSetting(shoshikiSettingNodes, "H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ");
        }
    }


}
