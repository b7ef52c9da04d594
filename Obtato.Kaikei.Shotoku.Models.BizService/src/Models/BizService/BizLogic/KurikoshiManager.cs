/*
 * Copies last year's return data into this year's: page 1 personal details, the personal and
 * dependents dialog, the refund receiving location, and OCR print options. Each form era has its
 * own method, and newer ones usually call the previous one first and then fill fields added later.
 * For example, the dialog chain runs H23 → H28 → H30 → R02 → R05, and the R02 page 1 method calls
 * the H23 one. For the refund location, R03 builds it from the old page 1 bank fields and account
 * number text, while R04 and R05 copy an existing location, and R05 also handles the public funds
 * account. The R04 page 1 method maps the old 事業所 tax-place kind to 事務所. ShinkokuKind is set by
 * callers and read by IsAoiro in the loss carry-over methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    public partial class KurikoshiManager : IKurikoshiManager
    {
        #region 申告書B様式の種類の取得

        ///<summary>申告区分（青色・白色）</summary>
        public 申告書B申告区分? ShinkokuKind { get; set; }
        #endregion

        #region 削除予定

        /// <summary>第一表の繰越</summary>
        public void 第一表の繰越_H23以降(Data.申告書BPage1 data, Data.申告書BPage1 oldData)
        {

            //提出税務署 
            data.税務署長 = oldData.税務署長;
            //住所(国税連管理コードがないので・・・)
            data.納税地.種別 = oldData.納税地.種別;
            data.郵便番号_郵便区番号 = oldData.郵便番号_郵便区番号;
            data.郵便番号_町域番号 = oldData.郵便番号_町域番号;
            data.平成XX年1月1日の住所_編集 = oldData.平成XX年1月1日の住所_編集;
            data.平成XX年1月1日の住所_上段.Value = oldData.平成XX年1月1日の住所_上段.Value;
            data.平成XX年1月1日の住所_下段.Value = oldData.平成XX年1月1日の住所_下段.Value;
            //性別 
            data.性別 = oldData.性別;
            //世帯主の氏名 
            data.世帯主氏名.Value = oldData.世帯主氏名.Value;
            //世帯主からみた続柄 
            data.続柄.Value = oldData.続柄.Value;
            //生年月日 
            data.生年月日 = oldData.生年月日;
            //電話番号の種別 
            data.電話番号種別 = oldData.電話番号種別;
            //指定金融機関等名 
            data.銀行名 = oldData.銀行名;
            //銀行･信金･農協の区分 
            data.銀行区分 = oldData.銀行区分;
            //本･支店名 
            data.本支店名 = oldData.本支店名;
            //本・支店又は出張所の区分 
            data.本支店区分 = oldData.本支店区分;
            //郵便局名等 
            data.郵便局名 = oldData.郵便局名;
            //預金の種類 
            data.預金種類 = oldData.預金種類;
            // その他
            data.預金種類_その他 = oldData.預金種類_その他;
            //口座記号番号 
            data.口座記号番号 = oldData.口座記号番号;
            //第30条申請の有無 
            data.第30条_書面届出有 = oldData.第30条_書面届出有;
            //第33条申請の有無 
            data.第33条_書面届出有 = oldData.第33条_書面届出有;
        }

        /// <summary>本人該当事項等の繰越</summary>
        public void 本人該当事項の繰越_H23以降(Data.申告書B_ダイアログ本人該当事項等_V2_0 data, Data.申告書B_ダイアログ本人該当事項等 oldData)
        {

			//0.本人該当事項
			data.本人該当事項.寡婦控除 = oldData.本人該当事項.寡婦控除;
			data.本人該当事項.特別の寡婦 = oldData.本人該当事項.特別の寡婦;
			data.本人該当事項.要因 = oldData.本人該当事項.要因;
			data.本人該当事項.勤労学生控除 = oldData.本人該当事項.勤労学生控除;
			data.本人該当事項.学校名 = oldData.本人該当事項.学校名;
			data.本人該当事項.障害者区分 = oldData.本人該当事項.障害者区分;



			//1.配偶者				
			data.配偶者.氏名.Value = oldData.配偶者.氏名.Value;
			data.配偶者.生年月日 = oldData.配偶者.生年月日;
			data.配偶者.控除対象 = oldData.配偶者.控除対象;
			data.配偶者.同居 = oldData.配偶者.同居;
			data.配偶者.障害者区分 = oldData.配偶者.障害者区分;

			//2.扶養親族
			//2.1 繰り返し
			if (oldData is Data.申告書B_ダイアログ本人該当事項等_V2_0)
			{
				// Index n is used on both lists, so data.扶養親族_V2_0 must have at least as many
				// entries as the old list.
				var 扶養親族_V2_0 = ((Data.申告書B_ダイアログ本人該当事項等_V2_0)oldData).扶養親族_V2_0;
				for (var n = 0; n < 扶養親族_V2_0.Count; n++)
				{
					//氏名フリガナ 
					data.扶養親族_V2_0[n].氏名.Value = 扶養親族_V2_0[n].氏名.Value;
					//生年月日 
					data.扶養親族_V2_0[n].生年月日 = 扶養親族_V2_0[n].生年月日;
					//続柄 
					data.扶養親族_V2_0[n].続柄.Value = 扶養親族_V2_0[n].続柄.Value;
					//同居 
					data.扶養親族_V2_0[n].同居 = 扶養親族_V2_0[n].同居;
					//老親等 
					data.扶養親族_V2_0[n].老親等 = 扶養親族_V2_0[n].老親等;
					//障害者 
					data.扶養親族_V2_0[n].障害者区分 = 扶養親族_V2_0[n].障害者区分;
				}
			}
			else
			{
				// Older dialogs keep dependents in 扶養親族; they are copied field by field into the
				// V2_0 list at the same positions.
				for (var n = 0; n < oldData.扶養親族.Count; n++)
				{
					//氏名フリガナ 
					data.扶養親族_V2_0[n].氏名.Value = oldData.扶養親族[n].氏名.Value;
					//生年月日 
					data.扶養親族_V2_0[n].生年月日 = oldData.扶養親族[n].生年月日;
					//続柄 
					data.扶養親族_V2_0[n].続柄.Value = oldData.扶養親族[n].続柄.Value;
					//同居 
					data.扶養親族_V2_0[n].同居 = oldData.扶養親族[n].同居;
					//老親等 
					data.扶養親族_V2_0[n].老親等 = oldData.扶養親族[n].老親等;
					//障害者 
					data.扶養親族_V2_0[n].障害者区分 = oldData.扶養親族[n].障害者区分;
				}
			}
        }

        /// <summary>本人該当事項等の繰越（同居区分を含む）</summary>
        public void 本人該当事項の繰越_H28以降(Data.申告書B_ダイアログ本人該当事項等_V2_0 data, Data.申告書B_ダイアログ本人該当事項等 oldData)
        {
            // The H23 copy runs first, so the boolean 同居 values used below are already last
            // year's.
            本人該当事項の繰越_H23以降(data, oldData);
			//0.本人該当事項
			//1.配偶者

            //Level1から追加された欄
            if (data.配偶者 is Data.申告書B_ダイアログ本人該当事項等配偶者_V3_0)
            {
                //古い式から繰り越すため、新しい式は初期値があるので代入
                if (oldData.配偶者 is Data.申告書B_ダイアログ本人該当事項等配偶者_V3_0)
                {
                    data.配偶者.AsV30().同居区分 = oldData.配偶者.AsV30().同居区分;
                    // The separate-address control is enabled for any 同居区分 other than 同居.
                    data.配偶者.AsV30().別居の場合の住所_制御 = data.配偶者.AsV30().同居区分 != 同居区分.同居;
                }
                else
                {
                    // The old spouse has no 同居区分, so it is derived from the copied flag: true
                    // gives 同居 and false gives 別居, with the address control on for 別居.
                    data.配偶者.AsV30().同居区分 = data.配偶者.同居 ? 同居区分.同居 : 同居区分.別居;
                    data.配偶者.AsV30().別居の場合の住所_制御 = !data.配偶者.同居;
                }
            }

            //2.扶養親族
            //2.1 繰り返し項目
            //Level1から追加された欄
            if (data.扶養親族_V2_0[0] is Data.申告書B_ダイアログ本人該当事項等扶養親族_V3_0)
            {
                //古い式から繰り越すため、新しい式は初期値があるので代入
                if (oldData is Data.申告書B_ダイアログ本人該当事項等_V2_0 &&
                    ((Data.申告書B_ダイアログ本人該当事項等_V2_0)oldData).扶養親族_V2_0[0] is Data.申告書B_ダイアログ本人該当事項等扶養親族_V3_0)
                {
                    // Only the first entry's type is checked on each side, and the lists are then
                    // walked by index.
                    var 扶養親族_V3_0 = ((Data.申告書B_ダイアログ本人該当事項等_V2_0)oldData).扶養親族_V2_0;
                    for (var n = 0; n < 扶養親族_V3_0.Count; n++)
                    {
                        //制御
                        data.扶養親族_V2_0[n].AsV30().同居区分 = 扶養親族_V3_0[n].AsV30().同居区分;
                        data.扶養親族_V2_0[n].AsV30().別居の場合の住所_制御 = data.扶養親族_V2_0[n].AsV30().同居区分 != 同居区分.同居;
                    }
                }
                else
                {
                    // Every data row is set from its own 同居 flag, including rows that had no old
                    // counterpart.
                    foreach (var v in data.扶養親族_V2_0)
                    {
                        //制御
                        v.AsV30().同居区分 = v.同居 ? 同居区分.同居 : 同居区分.別居;
                        v.AsV30().別居の場合の住所_制御 = !v.同居;
                    }
                }
            }
        }

        /// <summary>本人該当事項等の繰越（配偶者の控除対象を設定）</summary>
        public void 本人該当事項の繰越_H30以降(Data.申告書B_ダイアログ本人該当事項等_V2_0 data, Data.申告書B_ダイアログ本人該当事項等 oldData)
        {
            // The H28 steps run first; this version only adds the spouse deduction flag.
            本人該当事項の繰越_H28以降(data, oldData);
            //0.本人該当事項
            //1.配偶者

            //Level2.7から追加された欄
            if (data.配偶者 is Data.申告書B_ダイアログ本人該当事項等配偶者_V3_0) 
            {
                // The flag is set to true whatever last year's value was.
                data.配偶者.AsV30().控除対象 = true;//配偶者の場合、必ずチェック
            }

        }

		#endregion

		/// <summary>第一表の繰越（性別は選択しない）</summary>
		public void 第一表の繰越_R02以降(Data.申告書BPage1 data, Data.申告書BPage1 oldData)
        {
            // The full H23 copy runs, then sex is reset to 指定なし, overriding the copied value.
            第一表の繰越_H23以降(data, oldData);
            //性別 
            data.性別 = Data.申告書BPage1性別.指定なし;
        }

        /// <summary>本人該当事項等の繰越（寡婦・ひとり親控除、調整を含む）</summary>
        public void 本人該当事項の繰越_R02以降(Data.申告書B_ダイアログ本人該当事項等_V2_0 data, Data.申告書B_ダイアログ本人該当事項等 oldData)
        {
            本人該当事項の繰越_H30以降(data, oldData);
			{
				//0.本人該当事項
				var 本人該当事項 = oldData.本人該当事項.AsV90();
				// If the old personal section does not convert to the V90 shape, the widow and
				// single-parent fields get defaults. The return then ends this method early, so
				// the spouse and dependent 調整 copies below are skipped.
				if (本人該当事項 is null)
				{
					data.本人該当事項.AsV90().寡婦ひとり親控除 = 寡婦ひとり親控除区分.しない;
					data.本人該当事項.AsV90().ひとり親控除要因 = ひとり親控除要因区分.未設定;
					data.本人該当事項.AsV90().要因_制御 = false;
					data.本人該当事項.AsV90().要因 = Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.指定なし;
					return;
				}
				else
				{
					data.本人該当事項.AsV90().寡婦ひとり親控除 = 本人該当事項.寡婦ひとり親控除;
					data.本人該当事項.AsV90().ひとり親控除要因 = 本人該当事項.ひとり親控除要因;
					data.本人該当事項.AsV90().要因_制御 = 本人該当事項.要因_制御;
					data.本人該当事項.AsV90().要因 = 本人該当事項.要因;
					data.本人該当事項.AsV90().勤労学生控除_年調以外かつ専修学校等 = 本人該当事項.勤労学生控除_年調以外かつ専修学校等;
				}

			}
			{
				// Spouse 調整 is copied only when the old spouse converts to V90; otherwise data
				// keeps its current value.
				var 配偶者 = oldData.配偶者.AsV90();
				if (配偶者 != null)
				{
					//1.配偶者
					data.配偶者.AsV90().調整 = 配偶者.調整;
				}
			}

            //2.扶養親族
            //2.1 繰り返し
            if (oldData is Data.申告書B_ダイアログ本人該当事項等_V2_0)
            {
                var 扶養親族_V2_0 = ((Data.申告書B_ダイアログ本人該当事項等_V2_0)oldData).扶養親族_V2_0;
                // 調整 is copied only when the old list is non-empty and its first entry is 扶養親族_V9.
                if (扶養親族_V2_0.Count > 0)
                {
                    if (扶養親族_V2_0[0] is Data.扶養親族_V9)
                    {
                        for (var n = 0; n < 扶養親族_V2_0.Count; n++)
                        {
                            //調整 
                            data.扶養親族_V2_0[n].AsV90().調整 = 扶養親族_V2_0[n].AsV90().調整;
                        }
                    }
                }
            }
        }

        #region v24

        /// <summary>第一表の繰越（還付金受取場所は繰り越さない）</summary>
        public void 第一表の繰越_R03以降(Data.申告書BPage1 data, Data.申告書BPage1 oldData)
        {

            //提出税務署 
            data.税務署長 = oldData.税務署長;
            //住所(国税連管理コードがないので・・・)
            data.納税地.種別 = oldData.納税地.種別;
            // Unlike the H23 page 1 copy, the bank, branch, deposit type and account fields are
            // not copied here; 還付金受取場所の繰越_R03 reads those from old page 1 into the refund
            // location.
            data.郵便番号_郵便区番号 = oldData.郵便番号_郵便区番号;
            data.郵便番号_町域番号 = oldData.郵便番号_町域番号;
            data.平成XX年1月1日の住所_編集 = oldData.平成XX年1月1日の住所_編集;
            data.平成XX年1月1日の住所_上段.Value = oldData.平成XX年1月1日の住所_上段.Value;
            data.平成XX年1月1日の住所_下段.Value = oldData.平成XX年1月1日の住所_下段.Value;
            //世帯主の氏名 
            data.世帯主氏名.Value = oldData.世帯主氏名.Value;
            //世帯主からみた続柄 
            data.続柄.Value = oldData.続柄.Value;
            //生年月日 
            data.生年月日 = oldData.生年月日;
            //電話番号の種別 
            data.電話番号種別 = oldData.電話番号種別;
            //第30条申請の有無 
            data.第30条_書面届出有 = oldData.第30条_書面届出有;
            //第33条申請の有無 
            data.第33条_書面届出有 = oldData.第33条_書面届出有;
            //性別 
            data.性別 = Data.申告書BPage1性別.指定なし;
        }
        #endregion v24

        /// <summary>v26</summary>
        public void 還付金受取場所の繰越_R03(Data.申告書B_V10 data, Data.申告書B oldData)
        {
            //とりあえずBの内容を全部突っ込んでみて、使えなかった場合未入力/nullを入れる。
            var p1 = oldData.Page1;
            //莢の中の中身の決定
            Data.還付金受取場所区分 kmpKbn = Data.還付金受取場所区分.銀行等;
            //yc9 口座が記入されていない
            var koza = 還付金受取場所の繰越_R03_口座番号掃除(p1.口座記号番号);
            //記入されていない場合の挙動
            if (string.IsNullOrEmpty(koza))
            {
                //yc9と同じ扱いにする
                kmpKbn = Data.還付金受取場所区分.ゆうちょ窓口;
            }
            else if (koza.Contains("-"))
            {
                //yc8
                kmpKbn = Data.還付金受取場所区分.ゆうちょ銀行;
            }
            else
            {
                //yc7
                kmpKbn = Data.還付金受取場所区分.銀行等;
            }

            // The kind comes from the cleaned account text. Empty gives ゆうちょ窓口, text with a hyphen
            // gives ゆうちょ銀行 (e.g. "１２３４５－６７８９" becomes "12345-6789"), and anything else gives 銀行等.
            var res = 還付金受取場所の繰越_R03_構築(kmpKbn, p1, koza);
            // When the builder returns null because required old fields are missing, the refund
            // location is set to null.
            data.還付金受取場所 = res;
        }

        /// <summary>口座番号を変換</summary>
        internal string 還付金受取場所の繰越_R03_口座番号掃除(string value)
        {
            // Full-width digits and '－' become half-width, half-width digits and '-' are kept, and
            // all other characters are dropped, so "１２ 3-4a" gives "123-4". Null input gives "".
            var sb = new StringBuilder();
            if (value != null)
            {
                foreach (var x in value)
                {
                    if (口座番号全角半角Map.ContainsKey(x))
                    {
                        sb.Append(口座番号全角半角Map[x]);
                    }
                    else if (口座番号有効文字.Contains(x))
                    {
                        sb.Append(x);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only the ten full-width digits and the full-width hyphen-minus are mapped; any other
        /// dash character is dropped by the cleaner.
        /// </summary>
        static Dictionary<char, char> 口座番号全角半角Map = new Dictionary<char, char>()
        {
            {'０','0'},
            {'１','1'},
            {'２','2'},
            {'３','3'},
            {'４','4'},
            {'５','5'},
            {'６','6'},
            {'７','7'},
            {'８','8'},
            {'９','9'},
            {'－','-' }
        };
        static char[] 口座番号有効文字 = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '-' };

        /// <summary>実際に構築する。
        /// データ間での変換がここから先は必要になるかも。
        /// </summary>
        internal Data.還付金受取場所 還付金受取場所の繰越_R03_構築(Data.還付金受取場所区分 kmpKbn,Data.申告書BPage1 p1,string koza)
        {
            //0:金融機関
            //1:ゆうちょ
            //2:郵便局
            //3:公金
            //4:手入力
            if (kmpKbn == Data.還付金受取場所区分.銀行等)
            {
                // The bank path needs a bank name, a bank category, a branch name unless the
                // branch kind is head office, and a deposit type. If any is missing, null is
                // returned and nothing is carried. A null branch kind is not 本店, so it also needs
                // a name.
                if (string.IsNullOrEmpty(p1.銀行名))
                {
                    return null;
                }
                if (p1.銀行区分 == null)
                {
                    return null;
                }
                if (p1.本支店区分 != Data.申告書BPage1本支店区分.本店 &&
                    string.IsNullOrEmpty(p1.本支店名))
                {
                    return null;
                }
                if (p1.預金種類 == null)
                {
                    return null;
                }
                var res = new Data.還付金受取場所()
                {
                    //kmpKbn
                    受取場所区分 = kmpKbn
                    //p1.銀行名
                    ,
                    金融機関名 = p1.銀行名
                    //p1.銀行区分
                    ,
                    金融機関区分 = p1.銀行区分.Value
                    //p1.本支店名
                    ,
                    支店名 = p1.本支店名
                    //p1.本支店区分
                    ,
                    本支店区分 = p1.本支店区分
                    //p1.預金種類
                    //p1.預金種類_その他
                };
                // The deposit type and name are set after construction by the helper below.
                還付金受取場所の繰越_R03_預金種類設定(p1.預金種類,p1.預金種類_その他,res);
					
                // Longer account numbers are cut to their first 10 characters: "123456789012"
                // becomes "1234567890".
                if (10 < koza.Length)
                {
                    //yc1
                    res.口座番号 = koza.Substring(0, 10);
                }
                else
                {
                    //yc2
                    res.口座番号 = koza;
                }
                return res;
            }
            else if (kmpKbn == Data.還付金受取場所区分.ゆうちょ銀行)
            {
                // The match is not anchored, so the first five-digit run followed by a hyphen is
                // used. For "0012345-678" the symbol is "12345" and the number is "678".
                var regex = new Regex("([0-9]{5})-([0-9]+)");
                var m = regex.Match(koza);
                if (!m.Success)
                {
                    return null;
                }
                var res = new Data.還付金受取場所()
                {
                    //本支店区分
                    本支店区分 = Data.申告書BPage1本支店区分.支店,
                    //kmpKbn
                    受取場所区分 = kmpKbn
                    //match.group(1)
                    ,
                    貯金記号 = m.Groups[1].Value
                    //match.group(2)
                    ,
                    貯金番号 = m.Groups[2].Value
                };
                return res;
            }
            else
            {
                // This branch is reached for ゆうちょ窓口, meaning no usable account text, and needs a
                // post office name; without one it returns null.
                if (string.IsNullOrEmpty(p1.郵便局名))
                {
                    return null;
                }
                return new Data.還付金受取場所()
                {
                    //本支店区分
                    本支店区分 = Data.申告書BPage1本支店区分.支店,
                    //kmpKbn
                    受取場所区分 = kmpKbn,
                    //p1.郵便局名
                    郵便局名等 = p1.郵便局名
                };
            }

        }
        internal void 還付金受取場所の繰越_R03_預金種類設定(Data.申告書BPage1預金種類? 種類,string 預金種類名,Data.還付金受取場所 kmp )
        {
            if (種類 == null)
            {
                kmp.預金種類 = Data.還付金受取場所預金種類.その他;
                kmp.預金種類名 = 預金種類名;
                return;
            }
		    switch (種類.Value)
		    {
                case Data.申告書BPage1預金種類.普通:
                case Data.申告書BPage1預金種類.当座:
                case Data.申告書BPage1預金種類.納税準備:
                case Data.申告書BPage1預金種類.貯蓄:
				    // The four standard types map by enum member name through Enum.Parse, so the
				    // target enum must have members with identical names; the free-text name is
				    // carried as is.
				    kmp.預金種類 = (Data.還付金受取場所預金種類)Enum.Parse(typeof(Data.還付金受取場所預金種類), 種類.Value.ToString());
				    kmp.預金種類名 = 預金種類名;
				    break;
			    case Data.申告書BPage1預金種類.その他:
                    // Only the exact texts "通知" and "別段" become their own members with the name
                    // cleared; any other text stays その他 and keeps the name.
                    if (預金種類名 == "通知")
                    {
				        kmp.預金種類 = Data.還付金受取場所預金種類.通知;
				        kmp.預金種類名 = null;
				        break;

                    }
                    if (預金種類名 == "別段")
				    {
				        kmp.預金種類 = Data.還付金受取場所預金種類.別段;
				        kmp.預金種類名 = null;
				        break;

                    }
				    kmp.預金種類 = Data.還付金受取場所預金種類.その他;
				    kmp.預金種類名 = 預金種類名;
				    break;
			    default:
			    {
			        // Any other value leaves both deposit fields of kmp as they were.
			        break;
			    }
			}
        }
        
        /// <summary>還付金受取場所の繰越</summary>
        public void 還付金受取場所の繰越_R04以降(Data.申告書B_V10 data, Data.申告書B_V10 oldData)
        {
            var old = oldData.還付金受取場所;
            if (old == null)
            {
                // With no old location there is nothing to copy, and data's location stays as it
                // is, even if null.
                return;
            }

            //nullの場合は生成する。
            if (data.還付金受取場所 == null)
            {
                data.還付金受取場所 = new Data.還付金受取場所();
            }

            var kmp = data.還付金受取場所;

            //ja:受取場所区分
            kmp.受取場所区分 = old.受取場所区分;
            //ja:金融機関名
            kmp.金融機関名 = old.金融機関名;
            //ja:金融機関区分
            kmp.金融機関区分 = old.金融機関区分;
            //ja:支店名
            kmp.支店名 = old.支店名;
            //ja:本支店区分
            kmp.本支店区分 = old.本支店区分;
            //ja:預金種類
            kmp.預金種類 = old.預金種類;
            //ja:預金種類名
            kmp.預金種類名 = old.預金種類名;
            //ja:口座番号
            kmp.口座番号 = old.口座番号;
            //ja:貯金記号
            kmp.貯金記号 = old.貯金記号;
            //ja:貯金番号
            kmp.貯金番号 = old.貯金番号;
            //ja:郵便局名等
            kmp.郵便局名等 = old.郵便局名等;
        }

        /// <summary>第一表の繰越（納税地の種別を変換）</summary>
        public void 第一表の繰越_R04以降(Data.申告書BPage1_V10 data, Data.申告書BPage1_V10 oldData)
        {
            //提出税務署 
            data.税務署長 = oldData.税務署長;
            //申告書の提出時点における納税地の種別
            data.納税地.種別 = oldData.納税地.種別 == Data.申告書BPage1納税地種別.事業所 ? Data.申告書BPage1納税地種別.事務所 :  oldData.納税地.種別;
            data.郵便番号_郵便区番号 = oldData.郵便番号_郵便区番号;
            data.郵便番号_町域番号 = oldData.郵便番号_町域番号;
            data.平成XX年1月1日の住所_編集 = oldData.平成XX年1月1日の住所_編集;
            data.平成XX年1月1日の住所_上段.Value = oldData.平成XX年1月1日の住所_上段.Value;
            data.平成XX年1月1日の住所_下段.Value = oldData.平成XX年1月1日の住所_下段.Value;
            //世帯主の氏名 
            data.世帯主氏名.Value = oldData.世帯主氏名.Value;
            //世帯主からみた続柄 
            data.続柄.Value = oldData.続柄.Value;
            //生年月日 
            data.生年月日 = oldData.生年月日;
            //電話番号の種別 
            data.電話番号種別 = oldData.電話番号種別;
            //第30条申請の有無 
            data.第30条_書面届出有 = oldData.第30条_書面届出有;
            //第33条申請の有無 
            data.第33条_書面届出有 = oldData.第33条_書面届出有;
            //性別 
            data.性別 = Data.申告書BPage1性別.指定なし;
        }

        /// <summary>還付金受取場所の繰越</summary>
        public void 還付金受取場所の繰越_R05以降(Data.申告書B_V10 data, Data.申告書B_V10 oldData)
        {
            var old = oldData.還付金受取場所;
            if (old == null)
            {
                return;
            }

            //nullの場合は生成する。
            if (data.還付金受取場所 == null)
            {
                // A new location starts as 支店; the full copy below replaces that with the old
                // branch kind.
                data.還付金受取場所 = new Data.還付金受取場所()
                {
                    本支店区分 = Data.申告書BPage1本支店区分.支店
                };
            }

            var kmp = data.還付金受取場所;

            // An old public funds account choice copies only the kind; the bank fields of kmp are
            // left untouched.
            if (old.受取場所区分 == Data.還付金受取場所区分.公金受取口座)
            {
                kmp.受取場所区分 = old.受取場所区分;
                return;
            }

            // The comparison with true treats a null registration as not registered; a registered
            // account switches the kind to 公金受取口座 and skips the bank details.
            if (old.公金受取口座登録 == true)
            {
                kmp.受取場所区分 = Data.還付金受取場所区分.公金受取口座;
                return;
            }

            //ja:受取場所区分
            kmp.受取場所区分 = old.受取場所区分;
            //ja:金融機関名
            kmp.金融機関名 = old.金融機関名;
            //ja:金融機関区分
            kmp.金融機関区分 = old.金融機関区分;
            //ja:支店名
            kmp.支店名 = old.支店名;
            //ja:本支店区分
            kmp.本支店区分 = old.本支店区分;
            //ja:預金種類
            kmp.預金種類 = old.預金種類;
            //ja:預金種類名
            kmp.預金種類名 = old.預金種類名;
            //ja:口座番号
            kmp.口座番号 = old.口座番号;
            //ja:貯金記号
            kmp.貯金記号 = old.貯金記号;
            //ja:貯金番号
            kmp.貯金番号 = old.貯金番号;
            //ja:郵便局名等
            kmp.郵便局名等 = old.郵便局名等;
        }

        /// <summary>本人該当事項等の繰越（扶養親族の該当内容を含む）</summary>
        public void 本人該当事項の繰越_R05以降(Data.申告書B_ダイアログ本人該当事項等_V2_0 data, Data.申告書B_ダイアログ本人該当事項等 oldData)
        {
            // The early return inside the R02 method ends only that method, so the 該当内容 loop here
            // still runs.
            本人該当事項の繰越_R02以降(data, oldData);
            //0.本人該当事項

            //2.扶養親族
            //2.1 繰り返し
            if (oldData is Data.申告書B_ダイアログ本人該当事項等_V2_0)
            {
                var 扶養親族_V2_0 = ((Data.申告書B_ダイアログ本人該当事項等_V2_0)oldData).扶養親族_V2_0;
                if (扶養親族_V2_0.Count > 0)
                {
                    for (var n = 0; n < 扶養親族_V2_0.Count; n++)
                    {
                        // Each entry is checked on its own: a 扶養親族_V12 entry keeps its 該当内容, and
                        // any other entry gets なし.
                        data.扶養親族_V2_0[n].AsV120().該当内容 =
                            扶養親族_V2_0[n] is Data.扶養親族_V12 ?
                            扶養親族_V2_0[n].AsV120().該当内容 : Data.扶養親族該当内容区分.なし;
                    }
                }
            }
        }

        /// <summary>印刷オプションの引き継ぎ</summary>
        public void OCR印刷オプションの繰越_R05以降(Data.申告書B_V11 data, Data.申告書B_V11 oldData)
        {
            //Page1
            //個人番号
            var d = data.Page1.AsV60();
            // Page 1 options are reached through the V60 view of both returns; only the individual
            // number option is carried.
            var old = oldData.Page1.AsV60();
            d.OCR印刷オプション_V2.個人番号 = old.OCR印刷オプション_V2.個人番号;
            //Page2
            //事業専従者の内訳
            //退職所得のある配偶者親族
            //税理士名
            var e = data.Page2Main.AsV60();
            var oldE = oldData.Page2Main.AsV60();
            // Page 2 carries three options, the latter two through the V110 view of the option
            // object.
            e.OCR印刷オプション_V2.事業専従者の内訳 = oldE.OCR印刷オプション_V2.事業専従者の内訳;
            e.OCR印刷オプション_V2.AsV110().退職所得のある配偶者親族 = oldE.OCR印刷オプション_V2.AsV110().退職所得のある配偶者親族;
            e.OCR印刷オプション_V2.AsV110().税理士名 = oldE.OCR印刷オプション_V2.AsV110().税理士名;
        }

        /// <summary>印刷オプションの引き継ぎ</summary>
        public void OCR印刷オプションの繰越_R06以降(Data.申告書B_V11 data, Data.申告書B_V11 oldData)
        {
            //Page1
            //個人番号
            //整理欄
            var d = data.Page1.AsV60();
            var old = oldData.Page1.AsV60();
            d.OCR印刷オプション_V2.個人番号 = old.OCR印刷オプション_V2.個人番号;
            // Compared with the R05 method, this version also carries the 整理欄 option through the
            // V120 view.
            d.OCR印刷オプション_V2.AsV120().整理欄 = old.OCR印刷オプション_V2.AsV120().整理欄;

            //Page2
            //事業専従者の内訳
            //退職所得のある配偶者親族
            //税理士名
            var e = data.Page2Main.AsV60();
            var oldE = oldData.Page2Main.AsV60();
            e.OCR印刷オプション_V2.事業専従者の内訳 = oldE.OCR印刷オプション_V2.事業専従者の内訳;
            e.OCR印刷オプション_V2.AsV110().退職所得のある配偶者親族 = oldE.OCR印刷オプション_V2.AsV110().退職所得のある配偶者親族;
            e.OCR印刷オプション_V2.AsV110().税理士名 = oldE.OCR印刷オプション_V2.AsV110().税理士名;
        }
    }
}
