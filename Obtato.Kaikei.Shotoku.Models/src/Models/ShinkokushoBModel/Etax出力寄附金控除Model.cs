/*
 * Splits donation certificate records into e-Tax pages when output is for e-Tax and 提出省略 is set.
 * SumUp first clears any previous page list, then checks the e-Tax flag and 提出省略. MaxCount finds
 * the largest certificate count among the four known types, InitPage creates ceil(max/3) empty
 * pages, and the loop deals out each type's certificates three to a page in input order. The
 * resulting list replaces 寄附金情報Etax, and when no output is needed an existing list is left empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class Etax出力寄附金控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            if (data == null || kessanData == null)
            {
                return SumupResult.NoError;
            }

            // Clearing happens before the e-Tax check, so pages from an earlier run do not survive
            // a run that no longer needs output.
            if (data.AsV130().寄附金情報Etax != null)
            {
                data.AsV130().寄附金情報Etax.Clear();
            }

            var 寄附金情報 = data.AsV100().寄附金情報;

            if (!IsNeedOutputEtax(寄附金情報, kessanData.isEtax))
            {
                return SumupResult.NoError;
            }

            int maxCount = MaxCount(寄附金情報);

            var 寄附金情報EtaxList = InitPage(寄附金情報, maxCount);

            if (maxCount <= 0)
            {
                // With no certificates of the four counted types, the single page is the source
                // 寄附金情報 object itself, not a new one.
                data.AsV130().寄附金情報Etax = 寄附金情報EtaxList;
                return SumupResult.NoError;
            }

            // Counts the certificates seen so far for each 種類. The n-th one of a type goes to page
            // ceil(n/3)-1, so items 1–3 land on page 0, items 4–6 on page 1, and the 7th on page
            // 2.
            Dictionary<string, int> yearIndex = new Dictionary<string, int>();
            foreach (var 証明書記載事項 in 寄附金情報.証明書記載事項)
            {
                if (!yearIndex.ContainsKey(証明書記載事項.種類))
                {
                    yearIndex[証明書記載事項.種類] = 0;
                }

                yearIndex[証明書記載事項.種類]++;

                int index = (int)Math.Ceiling(yearIndex[証明書記載事項.種類] / 3D) - 1;

                寄附金情報EtaxList[index].証明書記載事項.Add(証明書記載事項);
            }

            data.AsV130().寄附金情報Etax = 寄附金情報EtaxList;

            return SumupResult.NoError;
        }

        /// <summary>
        /// e-Tax出力で、寄附金情報の提出省略が設定されている場合に出力が必要
        /// </summary>
        /// <param name="寄附金情報"></param>
        /// <param name="isEtax"></param>
        /// <returns></returns>
        private static bool IsNeedOutputEtax(寄附金情報 寄附金情報, bool isEtax)
        {
            if (!isEtax || 寄附金情報 == null || !寄附金情報.提出省略)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 寄附金受領証明書の件数を種類ごとにカウントし、その最大の数を返す
        /// </summary>
        private static int MaxCount(寄附金情報 寄附金情報)
        {
            // Only these four literal 種類 values are counted, so certificates of any other type do
            // not add pages.
            int cnt_tokutei = 寄附金情報.証明書記載事項.Count(item => item.種類 == "特定");
            int cnt_Seitou = 寄附金情報.証明書記載事項.Count(item => item.種類 == "政党等");
            int cnt_Ninteniinpo = 寄附金情報.証明書記載事項.Count(item => item.種類 == "認定NPO法人等");
            int cnt_Koueiekiekido = 寄附金情報.証明書記載事項.Count(item => item.種類 == "公益社団法人等");

            return (new int[] { cnt_tokutei, cnt_Seitou, cnt_Ninteniinpo, cnt_Koueiekiekido }).Max();
        }

        /// <summary>
        /// 寄附金情報のEtaxリスト作成
        /// </summary>
        /// <param name="寄附金情報"></param>
        /// <param name="maxCount">maxCount:寄附金受領証明書の件数を寄附金受領証明書の種類毎にカウントし、その最大の数</param>
        /// <returns></returns>
        private static System.Collections.ObjectModel.ObservableCollection<寄附金情報> InitPage(寄附金情報 寄附金情報, int maxCount)
        {
            if (maxCount <= 0)
            {
                return new System.Collections.ObjectModel.ObservableCollection<寄附金情報> { 寄附金情報 };
            }
            
            // Three certificates of each type fit on one page, so maxCount 7 gives ceil(7/3) = 3
            // pages.
            int listCnt = (int)Math.Ceiling(maxCount / 3.0);

            System.Collections.ObjectModel.ObservableCollection<寄附金情報> result = new System.Collections.ObjectModel.ObservableCollection<寄附金情報>();

            for (int i = 0; i < listCnt; i++)
            {
                // New pages start with no certificates and copy only 提出省略 from the source.
                result.Add(new 寄附金情報() { 提出省略 = 寄附金情報.提出省略 });
            }

            return result;
        }
    }
}
