/*
 * Extends page 2 of the B return with seventeen nullable values, seven decimal amounts and ten
 * bool? flags, and supplies V9 row types for five of the page's lists. Each property keeps its own
 * backing field and calls the inherited OnPropertyChanged only when the new value differs from the
 * stored one. The protected overrides are list-building hooks. Five of them pass 申告書B.CreateList a
 * V9 row type, a base row type, the target list and a row count. Three have empty bodies, so
 * nothing is built for those lists at this level. XmlInclude and KnownType register the V11, V12
 * and V13 subclasses.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [XmlInclude(typeof(申告書BPage2_V11))]
    [XmlInclude(typeof(申告書BPage2_V12))]
    [XmlInclude(typeof(申告書BPage2_V13))]
    [KnownType(typeof(申告書BPage2_V11))]
    [KnownType(typeof(申告書BPage2_V12))]
    [KnownType(typeof(申告書BPage2_V13))]
    [XmlRoot(IsNullable = true)]
    [DataContract]
    public partial class 申告書BPage2_V9 : 申告書BPage2_V7_0
    {
        /// <summary>
        /// 譲渡一時所得の件数
        /// </summary>
        public const int 譲渡一時所得_項目数 = 3;

        /// <summary>
        /// 社会保険料控除の件数
        /// </summary>
        public const int 社会保険料控除_項目数 = 3;

        /// <summary>
        /// 小規模企業共済等掛金控除の件数
        /// </summary>
        public const int 小規模企業共済等掛金控除_項目数 = 2;

        /// <summary>
        /// 扶養控除の件数
        /// </summary>
        public const int 扶養控除_項目数 = 5;

        /// <summary>
        /// Backing fields for the seven decimal? amounts. Null means no amount was set and is
        /// distinct from zero. Every matching XmlElement sets IsNullable, so a null is written as a
        /// nil element instead of being left out.
        /// </summary>
        private decimal? _生命保険料控除_一般_うち年末調整等以外_新;

        private decimal? _生命保険料控除_個人年金_うち年末調整等以外_新;

        private decimal? _生命保険料控除_介護医療_うち年末調整等以外_新;

        /// <summary>
        /// The fields without the _新 suffix sit beside the _新 ones and are serialized as separate
        /// elements. Setting one leaves the other untouched.
        /// </summary>
        private decimal? _生命保険料控除_一般_うち年末調整等以外;

        private decimal? _生命保険料控除_個人年金_うち年末調整等以外;

        private decimal? _地震保険料控除_地震保険_うち年末調整等以外;

        private decimal? _地震保険料控除_旧長期損害_うち年末調整等以外;

        /// <summary>
        /// Backing fields for the ten bool? flags. Each has three states, so readers must handle
        /// null (unset) separately from false.
        /// </summary>
        private bool? _ひとり親控除;

        private bool? _勤労学生控除_年調以外かつ専修学校等;

        private bool? _本人_障害者;

        private bool? _本人_特別障害者;

        private bool? _配偶者_障害者;

        private bool? _配偶者_特別障害者;

        private bool? _配偶者_国外居住_年調;

        private bool? _配偶者_住民税_同一;

        private bool? _配偶者_住民税_別居;

        /// <summary>
        /// On the wire, element order follows the Order values 0 to 16 on the properties below,
        /// which match this field order. XmlSerializer writes them after the base class's elements.
        /// Any new element added here needs its own Order, because XmlSerializer rejects a type
        /// that mixes ordered and unordered members.
        /// </summary>
        private bool? _配偶者_その他_調整;

        /// <summary>
        /// 生命保険料控除_一般_うち年末調整等以外_新 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public decimal? 生命保険料控除_一般_うち年末調整等以外_新
        {
            get
            {
                return this._生命保険料控除_一般_うち年末調整等以外_新;
            }
            set
            {
                // Lifted comparison treats null and null as equal, so assigning null to an unset
                // field returns here without notifying. 5m and 5.00m also compare equal, so the
                // stored scale is kept.
                if (this._生命保険料控除_一般_うち年末調整等以外_新 == value)
                {
                    return;
                }

                this._生命保険料控除_一般_うち年末調整等以外_新 = value;
                // The name is passed as a string literal, so renaming the property means changing
                // this string too, or listeners receive a stale name.
                this.OnPropertyChanged("生命保険料控除_一般_うち年末調整等以外_新");
            }
        }

        /// <summary>
        /// 生命保険料控除_個人年金_うち年末調整等以外_新 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public decimal? 生命保険料控除_個人年金_うち年末調整等以外_新
        {
            get
            {
                return this._生命保険料控除_個人年金_うち年末調整等以外_新;
            }
            set
            {
                // As in every setter of this class, an equal value returns early. Only a real
                // change reaches the field write and the notification.
                if (this._生命保険料控除_個人年金_うち年末調整等以外_新 == value)
                {
                    return;
                }

                this._生命保険料控除_個人年金_うち年末調整等以外_新 = value;
                this.OnPropertyChanged("生命保険料控除_個人年金_うち年末調整等以外_新");
            }
        }

        /// <summary>
        /// 生命保険料控除_介護医療_うち年末調整等以外_新 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 2)]
        public decimal? 生命保険料控除_介護医療_うち年末調整等以外_新
        {
            get
            {
                return this._生命保険料控除_介護医療_うち年末調整等以外_新;
            }
            set
            {
                if (this._生命保険料控除_介護医療_うち年末調整等以外_新 == value)
                {
                    return;
                }

                this._生命保険料控除_介護医療_うち年末調整等以外_新 = value;
                this.OnPropertyChanged("生命保険料控除_介護医療_うち年末調整等以外_新");
            }
        }

        /// <summary>
        /// 生命保険料控除_一般_うち年末調整等以外 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 3)]
        public decimal? 生命保険料控除_一般_うち年末調整等以外
        {
            get
            {
                return this._生命保険料控除_一般_うち年末調整等以外;
            }
            set
            {
                // The name lacks the _新 suffix, but the check-then-notify steps are the same; this
                // amount has its own field and element, Order 3.
                if (this._生命保険料控除_一般_うち年末調整等以外 == value)
                {
                    return;
                }
                this._生命保険料控除_一般_うち年末調整等以外 = value;
                this.OnPropertyChanged("生命保険料控除_一般_うち年末調整等以外");
            }
        }

        /// <summary>
        /// 生命保険料控除_個人年金_うち年末調整等以外 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 4)]
        public decimal? 生命保険料控除_個人年金_うち年末調整等以外
        {
            get
            {
                return this._生命保険料控除_個人年金_うち年末調整等以外;
            }
            set
            {
                if (this._生命保険料控除_個人年金_うち年末調整等以外 == value)
                {
                    return;
                }
                this._生命保険料控除_個人年金_うち年末調整等以外 = value;
                this.OnPropertyChanged("生命保険料控除_個人年金_うち年末調整等以外");
            }
        }

        /// <summary>
        /// 地震保険料控除_地震保険_うち年末調整等以外 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 5)]
        public decimal? 地震保険料控除_地震保険_うち年末調整等以外
        {
            get
            {
                return this._地震保険料控除_地震保険_うち年末調整等以外;
            }
            set
            {
                if (this._地震保険料控除_地震保険_うち年末調整等以外 == value)
                {
                    return;
                }
                this._地震保険料控除_地震保険_うち年末調整等以外 = value;
                this.OnPropertyChanged("地震保険料控除_地震保険_うち年末調整等以外");
            }
        }

        /// <summary>
        /// 地震保険料控除_旧長期損害_うち年末調整等以外 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 6)]
        public decimal? 地震保険料控除_旧長期損害_うち年末調整等以外
        {
            get
            {
                return this._地震保険料控除_旧長期損害_うち年末調整等以外;
            }
            set
            {
                if (this._地震保険料控除_旧長期損害_うち年末調整等以外 == value)
                {
                    return;
                }
                this._地震保険料控除_旧長期損害_うち年末調整等以外 = value;
                this.OnPropertyChanged("地震保険料控除_旧長期損害_うち年末調整等以外");
            }
        }

        /// <summary>
        /// ひとり親控除 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 7)]
        public bool? ひとり親控除
        {
            get
            {
                return this._ひとり親控除;
            }
            set
            {
                // For bool?, null, false and true are three distinct values. Changing null to
                // false therefore counts as a change and notifies.
                if (this._ひとり親控除 == value)
                {
                    return;
                }
                this._ひとり親控除 = value;
                this.OnPropertyChanged("ひとり親控除");
            }
        }

        /// <summary>
        /// 勤労学生控除_年調以外かつ専修学校等 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 8)]
        public bool? 勤労学生控除_年調以外かつ専修学校等
        {
            get
            {
                return this._勤労学生控除_年調以外かつ専修学校等;
            }
            set
            {
                if (this._勤労学生控除_年調以外かつ専修学校等 == value)
                {
                    return;
                }
                this._勤労学生控除_年調以外かつ専修学校等 = value;
                this.OnPropertyChanged("勤労学生控除_年調以外かつ専修学校等");
            }
        }

        /// <summary>
        /// 本人_障害者 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 9)]
        public bool? 本人_障害者
        {
            get
            {
                return this._本人_障害者;
            }
            set
            {
                if (this._本人_障害者 == value)
                {
                    return;
                }
                this._本人_障害者 = value;
                this.OnPropertyChanged("本人_障害者");
            }
        }

        /// <summary>
        /// 本人_特別障害者 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 10)]
        public bool? 本人_特別障害者
        {
            get
            {
                return this._本人_特別障害者;
            }
            set
            {
                // 本人_障害者 and 本人_特別障害者 are set independently. Nothing in this class keeps them
                // exclusive or consistent, so callers must.
                if (this._本人_特別障害者 == value)
                {
                    return;
                }
                this._本人_特別障害者 = value;
                this.OnPropertyChanged("本人_特別障害者");
            }
        }

        /// <summary>
        /// 配偶者_障害者 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 11)]
        public bool? 配偶者_障害者
        {
            get
            {
                return this._配偶者_障害者;
            }
            set
            {
                // The spouse flags follow the same rule: 配偶者_障害者 and 配偶者_特別障害者 do not check or
                // clear each other.
                if (this._配偶者_障害者 == value)
                {
                    return;
                }
                this._配偶者_障害者 = value;
                this.OnPropertyChanged("配偶者_障害者");
            }
        }

        /// <summary>
        /// 配偶者_特別障害者 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 12)]
        public bool? 配偶者_特別障害者
        {
            get
            {
                return this._配偶者_特別障害者;
            }
            set
            {
                if (this._配偶者_特別障害者 == value)
                {
                    return;
                }
                this._配偶者_特別障害者 = value;
                this.OnPropertyChanged("配偶者_特別障害者");
            }
        }

        /// <summary>
        /// 配偶者_国外居住_年調 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 13)]
        public bool? 配偶者_国外居住_年調
        {
            get
            {
                return this._配偶者_国外居住_年調;
            }
            set
            {
                if (this._配偶者_国外居住_年調 == value)
                {
                    return;
                }
                this._配偶者_国外居住_年調 = value;
                this.OnPropertyChanged("配偶者_国外居住_年調");
            }
        }

        /// <summary>
        /// 配偶者_住民税_同一 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 14)]
        public bool? 配偶者_住民税_同一
        {
            get
            {
                return this._配偶者_住民税_同一;
            }
            set
            {
                // 配偶者_住民税_同一 and 配偶者_住民税_別居 are also separate fields with no cross-check. Both can
                // be true or both null at once.
                if (this._配偶者_住民税_同一 == value)
                {
                    return;
                }
                this._配偶者_住民税_同一 = value;
                this.OnPropertyChanged("配偶者_住民税_同一");
            }
        }

        /// <summary>
        /// 配偶者_住民税_別居 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 15)]
        public bool? 配偶者_住民税_別居
        {
            get
            {
                return this._配偶者_住民税_別居;
            }
            set
            {
                if (this._配偶者_住民税_別居 == value)
                {
                    return;
                }
                this._配偶者_住民税_別居 = value;
                this.OnPropertyChanged("配偶者_住民税_別居");
            }
        }

        /// <summary>
        /// 配偶者_その他_調整 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 16)]
        public bool? 配偶者_その他_調整
        {
            get
            {
                return this._配偶者_その他_調整;
            }
            set
            {
                // Last of the seventeen setters; like the others, it writes the field before
                // notifying.
                if (this._配偶者_その他_調整 == value)
                {
                    return;
                }

                this._配偶者_その他_調整 = value;
                this.OnPropertyChanged("配偶者_その他_調整");
            }
        }

        protected override void 所得内訳リスト作成()
        {
            // The row count comes from 所得内訳_V2_totalDigits, an inherited value, not from one of
            // the constants declared in this class. The row type is 申告書BPage2所得内訳_V9.
            申告書B.CreateList<申告書BPage2所得内訳_V9, 申告書BPage2所得内訳>(this.所得内訳, 所得内訳_V2_totalDigits);
        }

        protected override void 雑所得等リスト作成()
        {
            // Uses 譲渡一時所得_項目数, which is 3, as the count. The row type 申告書BPage2譲渡一時所得_V9 derives
            // from 申告書BPage2雑所得等_V2_0, while the second type argument is 申告書BPage2雑所得等.
            申告書B.CreateList<申告書BPage2譲渡一時所得_V9, 申告書BPage2雑所得等>(this.雑所得等, 譲渡一時所得_項目数);
        }

        protected override void 社会保険料控除リスト作成()
        {
            // Count comes from 社会保険料控除_項目数, which is 3. 申告書BPage2社会保険料控除_V9 derives directly from
            // the second type argument.
            申告書B.CreateList<申告書BPage2社会保険料控除_V9, 申告書BPage2社会保険料控除>(this.社会保険料控除, 社会保険料控除_項目数);
        }

        protected override void 小規模企業共済等掛金控除リスト作成()
        {
            // 小規模企業共済等掛金控除_項目数 is 2, one fewer than the two lists above. Editing that constant
            // changes only the count passed here.
            申告書B.CreateList<申告書BPage2小規模企業共済等掛金控除_V9, 申告書BPage2小規模企業共済等掛金控除>(this.小規模企業共済等掛金控除, 小規模企業共済等掛金控除_項目数);
        }

        protected override void 扶養控除リスト作成()
        {
            // Fills 扶養控除_V2 with 扶養控除_項目数 rows, which is 5. 申告書BPage2扶養親族_V9 derives directly from
            // 申告書BPage2扶養控除_V2_0, the second type argument.
            申告書B.CreateList<申告書BPage2扶養親族_V9, 申告書BPage2扶養控除_V2_0>(this.扶養控除_V2, 扶養控除_項目数);
        }

        /// <summary>
        /// Empty body that does not call the base, so this hook does nothing on a V9 page.
        /// </summary>
        protected override void 扶養控除_印刷リスト作成()
        {
            //意味なし
        }
        /// <summary>
        /// Empty override as well: no 住民税_16歳未満の扶養親族 list is created here.
        /// </summary>
        protected override void 住民税_16歳未満の扶養親族リスト作成()
        {
            //意味なし
        }

        /// <summary>
        /// The print-list hook for the same list is also empty, so neither it nor its base runs.
        /// </summary>
        protected override void 住民税_16歳未満の扶養親族_印刷リスト作成()
        {
            //意味なし
        }


    }
}
