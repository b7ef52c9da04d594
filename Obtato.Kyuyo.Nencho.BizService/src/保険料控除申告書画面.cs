/*
 * Holds the entries of one deduction form as a change-notifying data object: name, reading and
 * address sub-objects, one string, nullable decimal amounts and bool flags. Each entry sits behind
 * a property whose setter stores the value and raises PropertyChanged only when the new value
 * differs from the old one. Amount getters turn a stored zero into null, except the ones-digit
 * property near the end. No property derives another, so row amounts, totals and results are each
 * set from outside. Read-only digit-limit members report sizes per amount, and PropertyChanged
 * subscriptions go through a lock-free compare-and-swap on one delegate field that
 * OnPropertyChanged reads once per raise.
 */
using System;
using System.Collections.Generic;
namespace Obtato.Kyuyo.Nencho.BizService {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors instead of into them, so
    /// stepping through code that fills many properties does not stop inside every getter and
    /// setter.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class 保険料控除申告書画面 : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The six name, reading and address fields start non-null only because the constructor
        /// fills them; their setters accept any instance, null included, and compare by identity,
        /// so editing members inside one of these objects raises nothing on this class.
        /// </summary>
        private 氏名Type 給与支払者の名称_氏名Field;
        
        private 氏名Type 配偶者_氏名Field;
        
        private 住所Type 給与の支払者の所在地_住所Field;
        
        private フリガナType あなたの氏名のフリガナField;
        
        private 氏名Type あなたの氏名Field;
        
        private 住所Type あなたの住所又は居所Field;
        
        /// <summary>
        /// The only string field; the constructor leaves it null, unlike the sub-object fields
        /// above.
        /// </summary>
        private string 所轄税務署Field;
        
        /// <summary>
        /// Amount backing fields keep exactly what was assigned, zero included; only the public
        /// getters decide that a zero reads as null, so code in this class that reads a field
        /// directly sees 0 where outside callers see null.
        /// </summary>
        private System.Nullable<decimal> 一般の生命保険料_1段目Field;
        
        private System.Nullable<decimal> 一般の生命保険料_2段目Field;
        
        private System.Nullable<decimal> 一般の生命保険料_3段目Field;
        
        /// <summary>
        /// The 合計 fields are not kept in step with the row fields: nothing here adds 1段目 through
        /// 3段目, so a total changes only when its own setter is called.
        /// </summary>
        private System.Nullable<decimal> 一般の生命保険料_合計Field;
        
        private System.Nullable<decimal> 個人年金保険料_1段目Field;
        
        private System.Nullable<decimal> 個人年金保険料_2段目Field;
        
        private System.Nullable<decimal> 個人年金保険料_合計Field;
        
        /// <summary>
        /// The イ and ロ results and their 計 are stored values like the rows; nothing in this class
        /// applies a formula to produce them.
        /// </summary>
        private System.Nullable<decimal> 生命保険料控除額_イを計算式に当てはめた結果Field;
        
        private System.Nullable<decimal> 生命保険料控除額_ロを計算式に当てはめた結果Field;
        
        private System.Nullable<decimal> 生命保険料控除額_計Field;
        
        /// <summary>
        /// Each of the two rows has a 地震 flag and a 旧長期 flag stored separately; no setter clears
        /// one when the other is set, so both can be true at the same time.
        /// </summary>
        private bool 地震保険料控除_地震_1段目Field;
        
        private bool 地震保険料控除_旧長期_1段目Field;
        
        private System.Nullable<decimal> 地震保険料の金額_1行目Field;
        
        private bool 地震保険料控除_地震_2段目Field;
        
        private bool 地震保険料控除_旧長期_2段目Field;
        
        private System.Nullable<decimal> 地震保険料の金額_2行目Field;
        
        /// <summary>
        /// A, B, C and 最高 are four independent stored amounts; none is compared with or limited by
        /// another here.
        /// </summary>
        private System.Nullable<decimal> 地震保険料控除額_Aのうち地震保険料の金額の合計額Field;
        
        private System.Nullable<decimal> 地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額Field;
        
        private System.Nullable<decimal> 地震保険料控除額_Bの金額Field;
        
        private System.Nullable<decimal> 地震保険料控除額_Cの金額Field;
        
        private System.Nullable<decimal> 地震保険料控除額_最高Field;
        
        private System.Nullable<decimal> 社会保険料控除_社会保険料_1段目Field;
        
        private System.Nullable<decimal> 社会保険料控除_社会保険料_2段目Field;
        
        private System.Nullable<decimal> 社会保険料控除_社会保険料_3段目Field;
        
        /// <summary>
        /// The three レ点表示 flags and the three チェックボックス flags form two separate sets, one per row
        /// each; changing one raises only its own name and leaves the matching flag in the other
        /// set untouched.
        /// </summary>
        private bool 国民年金保険料等に該当するレ点表示_1段目Field;
        
        private bool 国民年金保険料等に該当するレ点表示_2段目Field;
        
        private bool 国民年金保険料等に該当するレ点表示_3段目Field;
        
        private bool 国民年金保険料等に該当するチェックボックス_1段目Field;
        
        private bool 国民年金保険料等に該当するチェックボックス_2段目Field;
        
        private bool 国民年金保険料等に該当するチェックボックス_3段目Field;
        
        private System.Nullable<decimal> 社会保険料控除_社会保険料_合計Field;
        
        /// <summary>
        /// The three contribution amounts and 小規模企業共済等掛金控除_合計 are stored separately, so the total
        /// is not recalculated when a contribution changes.
        /// </summary>
        private System.Nullable<decimal> 独立行政法人中小企業基盤整備機構の共済契約の掛金Field;
        
        private System.Nullable<decimal> 個人型年金加入者掛金Field;
        
        private System.Nullable<decimal> 心身障害者扶養共済制度に関する契約の掛金Field;
        
        private System.Nullable<decimal> 小規模企業共済等掛金控除_合計Field;
        
        /// <summary>
        /// Each income kind has 収入金額等, 必要経費等 and 所得金額 as three unrelated fields; for example,
        /// setting income 500000 and expenses 200000 leaves 所得金額 at whatever it held before, null
        /// if never set.
        /// </summary>
        private System.Nullable<decimal> 給与所得_収入金額等Field;
        
        private System.Nullable<decimal> 給与所得_必要経費等Field;
        
        private System.Nullable<decimal> 給与所得_所得金額Field;
        
        private System.Nullable<decimal> 事業所得_収入金額等Field;
        
        private System.Nullable<decimal> 事業所得_必要経費等Field;
        
        private System.Nullable<decimal> 事業所得_所得金額Field;
        
        private System.Nullable<decimal> 雑所得_収入金額等Field;
        
        private System.Nullable<decimal> 雑所得_必要経費等Field;
        
        private System.Nullable<decimal> 雑所得_所得金額Field;
        
        private System.Nullable<decimal> 配当所得_収入金額等Field;
        
        private System.Nullable<decimal> 配当所得_必要経費等Field;
        
        private System.Nullable<decimal> 配当所得_所得金額Field;
        
        private System.Nullable<decimal> 不動産所得_収入金額等Field;
        
        private System.Nullable<decimal> 不動産所得_必要経費等Field;
        
        private System.Nullable<decimal> 不動産所得_所得金額Field;
        
        private System.Nullable<decimal> 退職所得_収入金額等Field;
        
        private System.Nullable<decimal> 退職所得_必要経費等Field;
        
        private System.Nullable<decimal> 退職所得_所得金額Field;
        
        /// <summary>
        /// The 以外の所得 group has a fourth entry, うち特別控除額, which no other income group carries.
        /// </summary>
        private System.Nullable<decimal> 以外の所得_収入金額等Field;
        
        private System.Nullable<decimal> 以外の所得_うち特別控除額Field;
        
        private System.Nullable<decimal> 以外の所得_必要経費等Field;
        
        private System.Nullable<decimal> 以外の所得_所得金額Field;
        
        private System.Nullable<decimal> 配偶者の合計所得金額_所得金額Field;
        
        /// <summary>
        /// The spouse deduction is split into two single-digit fields; the tens digit hides zero in
        /// its getter, while the ones digit does not.
        /// </summary>
        private System.Nullable<decimal> 配偶者特別控除額_十の位Field;
        
        private System.Nullable<decimal> 配偶者特別控除額_一の位Field;
        
        /// <summary>
        /// Plain flag with no link to any amount; setting it does not clear or fill any spouse
        /// field.
        /// </summary>
        private bool 特別配偶者控除を計算するField;
        
        /// <summary>
        /// Writes the six fields directly instead of through the setters, so construction raises no
        /// PropertyChanged even if a handler could exist; the order of the assignments has no
        /// effect because none reads another. Each instance gets its own new objects, so two forms
        /// never share one address or name object.
        /// </summary>
        public 保険料控除申告書画面() {
            this.あなたの住所又は居所Field = new 住所Type();
            this.あなたの氏名Field = new 氏名Type();
            this.あなたの氏名のフリガナField = new フリガナType();
            this.給与の支払者の所在地_住所Field = new 住所Type();
            this.配偶者_氏名Field = new 氏名Type();
            this.給与支払者の名称_氏名Field = new 氏名Type();
        }
        
        /// <summary>
        /// The setter uses ReferenceEquals, so assigning a different instance with identical
        /// contents still raises the event, while assigning the same instance again after changing
        /// its members does not. Setting null over a non-null value raises the event, and the
        /// getter then returns null.
        /// </summary>
        public 氏名Type 給与支払者の名称_氏名 {
            get {
                return this.給与支払者の名称_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.給与支払者の名称_氏名Field, value) != true)) {
                    this.給与支払者の名称_氏名Field = value;
                    this.OnPropertyChanged("給与支払者の名称_氏名");
                }
            }
        }
        
        /// <summary>
        /// Same identity rule as the other name properties; replacing the spouse name object raises
        /// the event even if the new object holds the same text.
        /// </summary>
        public 氏名Type 配偶者_氏名 {
            get {
                return this.配偶者_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.配偶者_氏名Field, value) != true)) {
                    this.配偶者_氏名Field = value;
                    this.OnPropertyChanged("配偶者_氏名");
                }
            }
        }

        /// <summary>
        /// Address of the payer; like the other sub-object properties, only a new reference raises
        /// the event, not edits made through the object this getter returns.
        /// </summary>
        public 住所Type 給与の支払者の所在地_住所 {
            get {
                return this.給与の支払者の所在地_住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.給与の支払者の所在地_住所Field, value) != true)) {
                    this.給与の支払者の所在地_住所Field = value;
                    this.OnPropertyChanged("給与の支払者の所在地_住所");
                }
            }
        }

        /// <summary>
        /// The only property typed フリガナType; it follows the same identity check, and the
        /// constructor gives it its own empty instance.
        /// </summary>
        public フリガナType あなたの氏名のフリガナ {
            get {
                return this.あなたの氏名のフリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.あなたの氏名のフリガナField, value) != true)) {
                    this.あなたの氏名のフリガナField = value;
                    this.OnPropertyChanged("あなたの氏名のフリガナ");
                }
            }
        }
        
        /// <summary>
        /// Starts as a fresh empty 氏名Type; callers that keep the returned object and edit it must
        /// raise a notification themselves if a bound view needs to refresh.
        /// </summary>
        public 氏名Type あなたの氏名 {
            get {
                return this.あなたの氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.あなたの氏名Field, value) != true)) {
                    this.あなたの氏名Field = value;
                    this.OnPropertyChanged("あなたの氏名");
                }
            }
        }
        
        /// <summary>
        /// Returns the stored reference itself, so changes made through it are visible to every
        /// holder of this form without any event.
        /// </summary>
        public 住所Type あなたの住所又は居所 {
            get {
                return this.あなたの住所又は居所Field;
            }
            set {
                if ((object.ReferenceEquals(this.あなたの住所又は居所Field, value) != true)) {
                    this.あなたの住所又は居所Field = value;
                    this.OnPropertyChanged("あなたの住所又は居所");
                }
            }
        }
        
        /// <summary>
        /// For strings, != compares text, not identity, so assigning an equal string built
        /// elsewhere raises nothing. Null and the empty string differ, so switching between them
        /// raises the event.
        /// </summary>
        public string 所轄税務署 {
            get {
                return this.所轄税務署Field;
            }
            set {
                if ((this.所轄税務署Field != value)) {
                    this.所轄税務署Field = value;
                    this.OnPropertyChanged("所轄税務署");
                }
            }
        }
        
        /// <summary>
        /// The getter maps both null and a stored 0 to null through GetValueOrDefault, so a reader
        /// cannot tell an explicit zero from an empty entry; a negative value is returned as it is.
        /// The setter compares with Nullable Equals: with the field null and value 0, the
        /// comparison is false, so 0 is stored and the event fires even though the getter still
        /// returns null. Decimal equality ignores scale, so setting 1500.00 over 1500 stores
        /// nothing and raises nothing.
        /// </summary>
        public System.Nullable<decimal> 一般の生命保険料_1段目 {
            get {
                if (this.一般の生命保険料_1段目Field.GetValueOrDefault() == 0) { return null; }
                return this.一般の生命保険料_1段目Field;
            }
            set {
                if ((this.一般の生命保険料_1段目Field.Equals(value) != true)) {
                    this.一般の生命保険料_1段目Field = value;
                    this.OnPropertyChanged("一般の生命保険料_1段目");
                }
            }
        }
        
        /// <summary>
        /// Second row of the same group; it follows the zero-as-null rule of 1段目, and its value
        /// reaches 一般の生命保険料_合計 only if a caller sets that total.
        /// </summary>
        public System.Nullable<decimal> 一般の生命保険料_2段目 {
            get {
                if (this.一般の生命保険料_2段目Field.GetValueOrDefault() == 0) { return null; }
                return this.一般の生命保険料_2段目Field;
            }
            set {
                if ((this.一般の生命保険料_2段目Field.Equals(value) != true)) {
                    this.一般の生命保険料_2段目Field = value;
                    this.OnPropertyChanged("一般の生命保険料_2段目");
                }
            }
        }
        
        /// <summary>
        /// Third row; clearing it by setting null raises the event only if a value other than null
        /// was stored, including a stored 0.
        /// </summary>
        public System.Nullable<decimal> 一般の生命保険料_3段目 {
            get {
                if (this.一般の生命保険料_3段目Field.GetValueOrDefault() == 0) { return null; }
                return this.一般の生命保険料_3段目Field;
            }
            set {
                if ((this.一般の生命保険料_3段目Field.Equals(value) != true)) {
                    this.一般の生命保険料_3段目Field = value;
                    this.OnPropertyChanged("一般の生命保険料_3段目");
                }
            }
        }
        
        /// <summary>
        /// A total stored as 0 reads back as null, so a form whose rows are empty and whose total
        /// was set to 0 shows an empty total rather than zero.
        /// </summary>
        public System.Nullable<decimal> 一般の生命保険料_合計 {
            get {
                if (this.一般の生命保険料_合計Field.GetValueOrDefault() == 0) { return null; }
                return this.一般の生命保険料_合計Field;
            }
            set {
                if ((this.一般の生命保険料_合計Field.Equals(value) != true)) {
                    this.一般の生命保険料_合計Field = value;
                    this.OnPropertyChanged("一般の生命保険料_合計");
                }
            }
        }
        
        /// <summary>
        /// First of only two rows in this group, unlike the three rows of the general premiums; its
        /// total has its own property.
        /// </summary>
        public System.Nullable<decimal> 個人年金保険料_1段目 {
            get {
                if (this.個人年金保険料_1段目Field.GetValueOrDefault() == 0) { return null; }
                return this.個人年金保険料_1段目Field;
            }
            set {
                if ((this.個人年金保険料_1段目Field.Equals(value) != true)) {
                    this.個人年金保険料_1段目Field = value;
                    this.OnPropertyChanged("個人年金保険料_1段目");
                }
            }
        }
        
        public System.Nullable<decimal> 個人年金保険料_2段目 {
            get {
                if (this.個人年金保険料_2段目Field.GetValueOrDefault() == 0) { return null; }
                return this.個人年金保険料_2段目Field;
            }
            set {
                if ((this.個人年金保険料_2段目Field.Equals(value) != true)) {
                    this.個人年金保険料_2段目Field = value;
                    this.OnPropertyChanged("個人年金保険料_2段目");
                }
            }
        }
        
        /// <summary>
        /// Stored total for the two rows above; with two rows of at most 99,999,999 each, the
        /// largest sum 199,999,998 still fits the nine digits reported for it.
        /// </summary>
        public System.Nullable<decimal> 個人年金保険料_合計 {
            get {
                if (this.個人年金保険料_合計Field.GetValueOrDefault() == 0) { return null; }
                return this.個人年金保険料_合計Field;
            }
            set {
                if ((this.個人年金保険料_合計Field.Equals(value) != true)) {
                    this.個人年金保険料_合計Field = value;
                    this.OnPropertyChanged("個人年金保険料_合計");
                }
            }
        }
        
        /// <summary>
        /// Holds a result set from outside; a result of exactly 0 reads as null, the same as when
        /// no result was ever set.
        /// </summary>
        public System.Nullable<decimal> 生命保険料控除額_イを計算式に当てはめた結果 {
            get {
                if (this.生命保険料控除額_イを計算式に当てはめた結果Field.GetValueOrDefault() == 0) { return null; }
                return this.生命保険料控除額_イを計算式に当てはめた結果Field;
            }
            set {
                if ((this.生命保険料控除額_イを計算式に当てはめた結果Field.Equals(value) != true)) {
                    this.生命保険料控除額_イを計算式に当てはめた結果Field = value;
                    this.OnPropertyChanged("生命保険料控除額_イを計算式に当てはめた結果");
                }
            }
        }
        
        public System.Nullable<decimal> 生命保険料控除額_ロを計算式に当てはめた結果 {
            get {
                if (this.生命保険料控除額_ロを計算式に当てはめた結果Field.GetValueOrDefault() == 0) { return null; }
                return this.生命保険料控除額_ロを計算式に当てはめた結果Field;
            }
            set {
                if ((this.生命保険料控除額_ロを計算式に当てはめた結果Field.Equals(value) != true)) {
                    this.生命保険料控除額_ロを計算式に当てはめた結果Field = value;
                    this.OnPropertyChanged("生命保険料控除額_ロを計算式に当てはめた結果");
                }
            }
        }
        
        /// <summary>
        /// Combined amount set independently of the イ and ロ results; setting either result does not
        /// update it.
        /// </summary>
        public System.Nullable<decimal> 生命保険料控除額_計 {
            get {
                if (this.生命保険料控除額_計Field.GetValueOrDefault() == 0) { return null; }
                return this.生命保険料控除額_計Field;
            }
            set {
                if ((this.生命保険料控除額_計Field.Equals(value) != true)) {
                    this.生命保険料控除額_計Field = value;
                    this.OnPropertyChanged("生命保険料控除額_計");
                }
            }
        }
        
        /// <summary>
        /// Bool setters compare by value, so setting true twice in a row raises the event only
        /// once.
        /// </summary>
        public bool 地震保険料控除_地震_1段目 {
            get {
                return this.地震保険料控除_地震_1段目Field;
            }
            set {
                if ((this.地震保険料控除_地震_1段目Field != value)) {
                    this.地震保険料控除_地震_1段目Field = value;
                    this.OnPropertyChanged("地震保険料控除_地震_1段目");
                }
            }
        }
        
        /// <summary>
        /// Separate from 地震保険料控除_地震_1段目; setting this true leaves that flag as it was.
        /// </summary>
        public bool 地震保険料控除_旧長期_1段目 {
            get {
                return this.地震保険料控除_旧長期_1段目Field;
            }
            set {
                if ((this.地震保険料控除_旧長期_1段目Field != value)) {
                    this.地震保険料控除_旧長期_1段目Field = value;
                    this.OnPropertyChanged("地震保険料控除_旧長期_1段目");
                }
            }
        }
        
        /// <summary>
        /// Amount for the first row; the two flags of that row do not affect what this property
        /// stores or returns.
        /// </summary>
        public System.Nullable<decimal> 地震保険料の金額_1行目 {
            get {
                if (this.地震保険料の金額_1行目Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料の金額_1行目Field;
            }
            set {
                if ((this.地震保険料の金額_1行目Field.Equals(value) != true)) {
                    this.地震保険料の金額_1行目Field = value;
                    this.OnPropertyChanged("地震保険料の金額_1行目");
                }
            }
        }
        
        /// <summary>
        /// Second-row flag; same value comparison as the first row, with no link to the first row's
        /// flags.
        /// </summary>
        public bool 地震保険料控除_地震_2段目 {
            get {
                return this.地震保険料控除_地震_2段目Field;
            }
            set {
                if ((this.地震保険料控除_地震_2段目Field != value)) {
                    this.地震保険料控除_地震_2段目Field = value;
                    this.OnPropertyChanged("地震保険料控除_地震_2段目");
                }
            }
        }
        
        public bool 地震保険料控除_旧長期_2段目 {
            get {
                return this.地震保険料控除_旧長期_2段目Field;
            }
            set {
                if ((this.地震保険料控除_旧長期_2段目Field != value)) {
                    this.地震保険料控除_旧長期_2段目Field = value;
                    this.OnPropertyChanged("地震保険料控除_旧長期_2段目");
                }
            }
        }
        
        /// <summary>
        /// Second-row amount, independent of the first-row amount and of any A total.
        /// </summary>
        public System.Nullable<decimal> 地震保険料の金額_2行目 {
            get {
                if (this.地震保険料の金額_2行目Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料の金額_2行目Field;
            }
            set {
                if ((this.地震保険料の金額_2行目Field.Equals(value) != true)) {
                    this.地震保険料の金額_2行目Field = value;
                    this.OnPropertyChanged("地震保険料の金額_2行目");
                }
            }
        }
        
        /// <summary>
        /// A total stored on its own; changing either row amount does not touch it.
        /// </summary>
        public System.Nullable<decimal> 地震保険料控除額_Aのうち地震保険料の金額の合計額 {
            get {
                if (this.地震保険料控除額_Aのうち地震保険料の金額の合計額Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料控除額_Aのうち地震保険料の金額の合計額Field;
            }
            set {
                if ((this.地震保険料控除額_Aのうち地震保険料の金額の合計額Field.Equals(value) != true)) {
                    this.地震保険料控除額_Aのうち地震保険料の金額の合計額Field = value;
                    this.OnPropertyChanged("地震保険料控除額_Aのうち地震保険料の金額の合計額");
                }
            }
        }
        
        public System.Nullable<decimal> 地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額 {
            get {
                if (this.地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額Field;
            }
            set {
                if ((this.地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額Field.Equals(value) != true)) {
                    this.地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額Field = value;
                    this.OnPropertyChanged("地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額");
                }
            }
        }
        
        /// <summary>
        /// B and C are separate stored amounts; each reads null when zero, like the other amounts.
        /// </summary>
        public System.Nullable<decimal> 地震保険料控除額_Bの金額 {
            get {
                if (this.地震保険料控除額_Bの金額Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料控除額_Bの金額Field;
            }
            set {
                if ((this.地震保険料控除額_Bの金額Field.Equals(value) != true)) {
                    this.地震保険料控除額_Bの金額Field = value;
                    this.OnPropertyChanged("地震保険料控除額_Bの金額");
                }
            }
        }
        
        public System.Nullable<decimal> 地震保険料控除額_Cの金額 {
            get {
                if (this.地震保険料控除額_Cの金額Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料控除額_Cの金額Field;
            }
            set {
                if ((this.地震保険料控除額_Cの金額Field.Equals(value) != true)) {
                    this.地震保険料控除額_Cの金額Field = value;
                    this.OnPropertyChanged("地震保険料控除額_Cの金額");
                }
            }
        }
        
        /// <summary>
        /// Stored value, not computed from A, B or C here; a stored 0 reads as null.
        /// </summary>
        public System.Nullable<decimal> 地震保険料控除額_最高 {
            get {
                if (this.地震保険料控除額_最高Field.GetValueOrDefault() == 0) { return null; }
                return this.地震保険料控除額_最高Field;
            }
            set {
                if ((this.地震保険料控除額_最高Field.Equals(value) != true)) {
                    this.地震保険料控除額_最高Field = value;
                    this.OnPropertyChanged("地震保険料控除額_最高");
                }
            }
        }
        
        /// <summary>
        /// First of three social insurance rows; like every amount except the ones digit, a stored
        /// zero reads as null.
        /// </summary>
        public System.Nullable<decimal> 社会保険料控除_社会保険料_1段目 {
            get {
                if (this.社会保険料控除_社会保険料_1段目Field.GetValueOrDefault() == 0) { return null; }
                return this.社会保険料控除_社会保険料_1段目Field;
            }
            set {
                if ((this.社会保険料控除_社会保険料_1段目Field.Equals(value) != true)) {
                    this.社会保険料控除_社会保険料_1段目Field = value;
                    this.OnPropertyChanged("社会保険料控除_社会保険料_1段目");
                }
            }
        }
        
        public System.Nullable<decimal> 社会保険料控除_社会保険料_2段目 {
            get {
                if (this.社会保険料控除_社会保険料_2段目Field.GetValueOrDefault() == 0) { return null; }
                return this.社会保険料控除_社会保険料_2段目Field;
            }
            set {
                if ((this.社会保険料控除_社会保険料_2段目Field.Equals(value) != true)) {
                    this.社会保険料控除_社会保険料_2段目Field = value;
                    this.OnPropertyChanged("社会保険料控除_社会保険料_2段目");
                }
            }
        }
        
        public System.Nullable<decimal> 社会保険料控除_社会保険料_3段目 {
            get {
                if (this.社会保険料控除_社会保険料_3段目Field.GetValueOrDefault() == 0) { return null; }
                return this.社会保険料控除_社会保険料_3段目Field;
            }
            set {
                if ((this.社会保険料控除_社会保険料_3段目Field.Equals(value) != true)) {
                    this.社会保険料控除_社会保険料_3段目Field = value;
                    this.OnPropertyChanged("社会保険料控除_社会保険料_3段目");
                }
            }
        }
        
        /// <summary>
        /// Display flag for the first row, kept apart from the checkbox flag of the same row.
        /// </summary>
        public bool 国民年金保険料等に該当するレ点表示_1段目 {
            get {
                return this.国民年金保険料等に該当するレ点表示_1段目Field;
            }
            set {
                if ((this.国民年金保険料等に該当するレ点表示_1段目Field != value)) {
                    this.国民年金保険料等に該当するレ点表示_1段目Field = value;
                    this.OnPropertyChanged("国民年金保険料等に該当するレ点表示_1段目");
                }
            }
        }
        
        public bool 国民年金保険料等に該当するレ点表示_2段目 {
            get {
                return this.国民年金保険料等に該当するレ点表示_2段目Field;
            }
            set {
                if ((this.国民年金保険料等に該当するレ点表示_2段目Field != value)) {
                    this.国民年金保険料等に該当するレ点表示_2段目Field = value;
                    this.OnPropertyChanged("国民年金保険料等に該当するレ点表示_2段目");
                }
            }
        }
        
        public bool 国民年金保険料等に該当するレ点表示_3段目 {
            get {
                return this.国民年金保険料等に該当するレ点表示_3段目Field;
            }
            set {
                if ((this.国民年金保険料等に該当するレ点表示_3段目Field != value)) {
                    this.国民年金保険料等に該当するレ点表示_3段目Field = value;
                    this.OnPropertyChanged("国民年金保険料等に該当するレ点表示_3段目");
                }
            }
        }
        
        /// <summary>
        /// Checkbox flag for the first row; setting it does not change 国民年金保険料等に該当するレ点表示_1段目.
        /// </summary>
        public bool 国民年金保険料等に該当するチェックボックス_1段目 {
            get {
                return this.国民年金保険料等に該当するチェックボックス_1段目Field;
            }
            set {
                if ((this.国民年金保険料等に該当するチェックボックス_1段目Field != value)) {
                    this.国民年金保険料等に該当するチェックボックス_1段目Field = value;
                    this.OnPropertyChanged("国民年金保険料等に該当するチェックボックス_1段目");
                }
            }
        }
        
        public bool 国民年金保険料等に該当するチェックボックス_2段目 {
            get {
                return this.国民年金保険料等に該当するチェックボックス_2段目Field;
            }
            set {
                if ((this.国民年金保険料等に該当するチェックボックス_2段目Field != value)) {
                    this.国民年金保険料等に該当するチェックボックス_2段目Field = value;
                    this.OnPropertyChanged("国民年金保険料等に該当するチェックボックス_2段目");
                }
            }
        }
        
        /// <summary>
        /// Third-row checkbox flag; value comparison means repeated sets of the same value raise
        /// nothing.
        /// </summary>
        public bool 国民年金保険料等に該当するチェックボックス_3段目 {
            get {
                return this.国民年金保険料等に該当するチェックボックス_3段目Field;
            }
            set {
                if ((this.国民年金保険料等に該当するチェックボックス_3段目Field != value)) {
                    this.国民年金保険料等に該当するチェックボックス_3段目Field = value;
                    this.OnPropertyChanged("国民年金保険料等に該当するチェックボックス_3段目");
                }
            }
        }
        
        /// <summary>
        /// Stored social insurance total; setting the three rows does not change it, and a stored 0
        /// reads as null.
        /// </summary>
        public System.Nullable<decimal> 社会保険料控除_社会保険料_合計 {
            get {
                if (this.社会保険料控除_社会保険料_合計Field.GetValueOrDefault() == 0) { return null; }
                return this.社会保険料控除_社会保険料_合計Field;
            }
            set {
                if ((this.社会保険料控除_社会保険料_合計Field.Equals(value) != true)) {
                    this.社会保険料控除_社会保険料_合計Field = value;
                    this.OnPropertyChanged("社会保険料控除_社会保険料_合計");
                }
            }
        }
        
        /// <summary>
        /// One of three contribution amounts; each is stored and notified alone.
        /// </summary>
        public System.Nullable<decimal> 独立行政法人中小企業基盤整備機構の共済契約の掛金 {
            get {
                if (this.独立行政法人中小企業基盤整備機構の共済契約の掛金Field.GetValueOrDefault() == 0) { return null; }
                return this.独立行政法人中小企業基盤整備機構の共済契約の掛金Field;
            }
            set {
                if ((this.独立行政法人中小企業基盤整備機構の共済契約の掛金Field.Equals(value) != true)) {
                    this.独立行政法人中小企業基盤整備機構の共済契約の掛金Field = value;
                    this.OnPropertyChanged("独立行政法人中小企業基盤整備機構の共済契約の掛金");
                }
            }
        }
        
        /// <summary>
        /// Second contribution amount; it follows the zero-as-null getter and change-only setter
        /// like the others.
        /// </summary>
        public System.Nullable<decimal> 個人型年金加入者掛金 {
            get {
                if (this.個人型年金加入者掛金Field.GetValueOrDefault() == 0) { return null; }
                return this.個人型年金加入者掛金Field;
            }
            set {
                if ((this.個人型年金加入者掛金Field.Equals(value) != true)) {
                    this.個人型年金加入者掛金Field = value;
                    this.OnPropertyChanged("個人型年金加入者掛金");
                }
            }
        }
        
        public System.Nullable<decimal> 心身障害者扶養共済制度に関する契約の掛金 {
            get {
                if (this.心身障害者扶養共済制度に関する契約の掛金Field.GetValueOrDefault() == 0) { return null; }
                return this.心身障害者扶養共済制度に関する契約の掛金Field;
            }
            set {
                if ((this.心身障害者扶養共済制度に関する契約の掛金Field.Equals(value) != true)) {
                    this.心身障害者扶養共済制度に関する契約の掛金Field = value;
                    this.OnPropertyChanged("心身障害者扶養共済制度に関する契約の掛金");
                }
            }
        }
        
        /// <summary>
        /// Stored total of the contribution section; nothing here sums the three contributions into
        /// it.
        /// </summary>
        public System.Nullable<decimal> 小規模企業共済等掛金控除_合計 {
            get {
                if (this.小規模企業共済等掛金控除_合計Field.GetValueOrDefault() == 0) { return null; }
                return this.小規模企業共済等掛金控除_合計Field;
            }
            set {
                if ((this.小規模企業共済等掛金控除_合計Field.Equals(value) != true)) {
                    this.小規模企業共済等掛金控除_合計Field = value;
                    this.OnPropertyChanged("小規模企業共済等掛金控除_合計");
                }
            }
        }
        
        /// <summary>
        /// Income amount for this kind; a zero amount reads as null even when set on purpose.
        /// </summary>
        public System.Nullable<decimal> 給与所得_収入金額等 {
            get {
                if (this.給与所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.給与所得_収入金額等Field;
            }
            set {
                if ((this.給与所得_収入金額等Field.Equals(value) != true)) {
                    this.給与所得_収入金額等Field = value;
                    this.OnPropertyChanged("給与所得_収入金額等");
                }
            }
        }
        
        public System.Nullable<decimal> 給与所得_必要経費等 {
            get {
                if (this.給与所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.給与所得_必要経費等Field;
            }
            set {
                if ((this.給与所得_必要経費等Field.Equals(value) != true)) {
                    this.給与所得_必要経費等Field = value;
                    this.OnPropertyChanged("給与所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Result field for this income kind, set from outside; a negative value, such as expenses
        /// above income, is returned as it is, while exactly 0 reads as null.
        /// </summary>
        public System.Nullable<decimal> 給与所得_所得金額 {
            get {
                if (this.給与所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.給与所得_所得金額Field;
            }
            set {
                if ((this.給与所得_所得金額Field.Equals(value) != true)) {
                    this.給与所得_所得金額Field = value;
                    this.OnPropertyChanged("給与所得_所得金額");
                }
            }
        }
        
        public System.Nullable<decimal> 事業所得_収入金額等 {
            get {
                if (this.事業所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.事業所得_収入金額等Field;
            }
            set {
                if ((this.事業所得_収入金額等Field.Equals(value) != true)) {
                    this.事業所得_収入金額等Field = value;
                    this.OnPropertyChanged("事業所得_収入金額等");
                }
            }
        }
        
        public System.Nullable<decimal> 事業所得_必要経費等 {
            get {
                if (this.事業所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.事業所得_必要経費等Field;
            }
            set {
                if ((this.事業所得_必要経費等Field.Equals(value) != true)) {
                    this.事業所得_必要経費等Field = value;
                    this.OnPropertyChanged("事業所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Like the other 所得金額 fields, this does not follow from 事業所得_収入金額等 and 事業所得_必要経費等; each of
        /// the three is set separately.
        /// </summary>
        public System.Nullable<decimal> 事業所得_所得金額 {
            get {
                if (this.事業所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.事業所得_所得金額Field;
            }
            set {
                if ((this.事業所得_所得金額Field.Equals(value) != true)) {
                    this.事業所得_所得金額Field = value;
                    this.OnPropertyChanged("事業所得_所得金額");
                }
            }
        }
        
        public System.Nullable<decimal> 雑所得_収入金額等 {
            get {
                if (this.雑所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.雑所得_収入金額等Field;
            }
            set {
                if ((this.雑所得_収入金額等Field.Equals(value) != true)) {
                    this.雑所得_収入金額等Field = value;
                    this.OnPropertyChanged("雑所得_収入金額等");
                }
            }
        }
        
        public System.Nullable<decimal> 雑所得_必要経費等 {
            get {
                if (this.雑所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.雑所得_必要経費等Field;
            }
            set {
                if ((this.雑所得_必要経費等Field.Equals(value) != true)) {
                    this.雑所得_必要経費等Field = value;
                    this.OnPropertyChanged("雑所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Result for this income kind; setting the income or expense fields above leaves it
        /// unchanged.
        /// </summary>
        public System.Nullable<decimal> 雑所得_所得金額 {
            get {
                if (this.雑所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.雑所得_所得金額Field;
            }
            set {
                if ((this.雑所得_所得金額Field.Equals(value) != true)) {
                    this.雑所得_所得金額Field = value;
                    this.OnPropertyChanged("雑所得_所得金額");
                }
            }
        }
        
        public System.Nullable<decimal> 配当所得_収入金額等 {
            get {
                if (this.配当所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.配当所得_収入金額等Field;
            }
            set {
                if ((this.配当所得_収入金額等Field.Equals(value) != true)) {
                    this.配当所得_収入金額等Field = value;
                    this.OnPropertyChanged("配当所得_収入金額等");
                }
            }
        }
        
        public System.Nullable<decimal> 配当所得_必要経費等 {
            get {
                if (this.配当所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.配当所得_必要経費等Field;
            }
            set {
                if ((this.配当所得_必要経費等Field.Equals(value) != true)) {
                    this.配当所得_必要経費等Field = value;
                    this.OnPropertyChanged("配当所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Result for this income kind; a value equal in decimal terms, such as 0.0 over 0, counts
        /// as unchanged and raises nothing.
        /// </summary>
        public System.Nullable<decimal> 配当所得_所得金額 {
            get {
                if (this.配当所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.配当所得_所得金額Field;
            }
            set {
                if ((this.配当所得_所得金額Field.Equals(value) != true)) {
                    this.配当所得_所得金額Field = value;
                    this.OnPropertyChanged("配当所得_所得金額");
                }
            }
        }
        
        public System.Nullable<decimal> 不動産所得_収入金額等 {
            get {
                if (this.不動産所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.不動産所得_収入金額等Field;
            }
            set {
                if ((this.不動産所得_収入金額等Field.Equals(value) != true)) {
                    this.不動産所得_収入金額等Field = value;
                    this.OnPropertyChanged("不動産所得_収入金額等");
                }
            }
        }
        
        public System.Nullable<decimal> 不動産所得_必要経費等 {
            get {
                if (this.不動産所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.不動産所得_必要経費等Field;
            }
            set {
                if ((this.不動産所得_必要経費等Field.Equals(value) != true)) {
                    this.不動産所得_必要経費等Field = value;
                    this.OnPropertyChanged("不動産所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Same pattern as the other 所得金額 fields: stored only, zero shown as null.
        /// </summary>
        public System.Nullable<decimal> 不動産所得_所得金額 {
            get {
                if (this.不動産所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.不動産所得_所得金額Field;
            }
            set {
                if ((this.不動産所得_所得金額Field.Equals(value) != true)) {
                    this.不動産所得_所得金額Field = value;
                    this.OnPropertyChanged("不動産所得_所得金額");
                }
            }
        }
        
        public System.Nullable<decimal> 退職所得_収入金額等 {
            get {
                if (this.退職所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.退職所得_収入金額等Field;
            }
            set {
                if ((this.退職所得_収入金額等Field.Equals(value) != true)) {
                    this.退職所得_収入金額等Field = value;
                    this.OnPropertyChanged("退職所得_収入金額等");
                }
            }
        }
        
        public System.Nullable<decimal> 退職所得_必要経費等 {
            get {
                if (this.退職所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.退職所得_必要経費等Field;
            }
            set {
                if ((this.退職所得_必要経費等Field.Equals(value) != true)) {
                    this.退職所得_必要経費等Field = value;
                    this.OnPropertyChanged("退職所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Result for this income kind, stored on its own.
        /// </summary>
        public System.Nullable<decimal> 退職所得_所得金額 {
            get {
                if (this.退職所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.退職所得_所得金額Field;
            }
            set {
                if ((this.退職所得_所得金額Field.Equals(value) != true)) {
                    this.退職所得_所得金額Field = value;
                    this.OnPropertyChanged("退職所得_所得金額");
                }
            }
        }
        
        public System.Nullable<decimal> 以外の所得_収入金額等 {
            get {
                if (this.以外の所得_収入金額等Field.GetValueOrDefault() == 0) { return null; }
                return this.以外の所得_収入金額等Field;
            }
            set {
                if ((this.以外の所得_収入金額等Field.Equals(value) != true)) {
                    this.以外の所得_収入金額等Field = value;
                    this.OnPropertyChanged("以外の所得_収入金額等");
                }
            }
        }
        
        /// <summary>
        /// Extra amount only this income group carries; nothing here subtracts it from 以外の所得_収入金額等.
        /// </summary>
        public System.Nullable<decimal> 以外の所得_うち特別控除額 {
            get {
                if (this.以外の所得_うち特別控除額Field.GetValueOrDefault() == 0) { return null; }
                return this.以外の所得_うち特別控除額Field;
            }
            set {
                if ((this.以外の所得_うち特別控除額Field.Equals(value) != true)) {
                    this.以外の所得_うち特別控除額Field = value;
                    this.OnPropertyChanged("以外の所得_うち特別控除額");
                }
            }
        }
        
        public System.Nullable<decimal> 以外の所得_必要経費等 {
            get {
                if (this.以外の所得_必要経費等Field.GetValueOrDefault() == 0) { return null; }
                return this.以外の所得_必要経費等Field;
            }
            set {
                if ((this.以外の所得_必要経費等Field.Equals(value) != true)) {
                    this.以外の所得_必要経費等Field = value;
                    this.OnPropertyChanged("以外の所得_必要経費等");
                }
            }
        }
        
        /// <summary>
        /// Result of the fourth group, set directly; 以外の所得_うち特別控除額 does not enter into it here.
        /// </summary>
        public System.Nullable<decimal> 以外の所得_所得金額 {
            get {
                if (this.以外の所得_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.以外の所得_所得金額Field;
            }
            set {
                if ((this.以外の所得_所得金額Field.Equals(value) != true)) {
                    this.以外の所得_所得金額Field = value;
                    this.OnPropertyChanged("以外の所得_所得金額");
                }
            }
        }
        
        /// <summary>
        /// Spouse total income; its digit limit of 10 is the widest reported by this class.
        /// </summary>
        public System.Nullable<decimal> 配偶者の合計所得金額_所得金額 {
            get {
                if (this.配偶者の合計所得金額_所得金額Field.GetValueOrDefault() == 0) { return null; }
                return this.配偶者の合計所得金額_所得金額Field;
            }
            set {
                if ((this.配偶者の合計所得金額_所得金額Field.Equals(value) != true)) {
                    this.配偶者の合計所得金額_所得金額Field = value;
                    this.OnPropertyChanged("配偶者の合計所得金額_所得金額");
                }
            }
        }
        
        /// <summary>
        /// Tens digit of the spouse deduction; a tens digit of 0 reads as null, so a one-digit
        /// amount such as 5 shows as an empty tens field.
        /// </summary>
        public System.Nullable<decimal> 配偶者特別控除額_十の位 {
            get {
                if (this.配偶者特別控除額_十の位Field.GetValueOrDefault() == 0) { return null; }
                return this.配偶者特別控除額_十の位Field;
            }
            set {
                if ((this.配偶者特別控除額_十の位Field.Equals(value) != true)) {
                    this.配偶者特別控除額_十の位Field = value;
                    this.OnPropertyChanged("配偶者特別控除額_十の位");
                }
            }
        }
        
        /// <summary>
        /// Unlike every other amount getter, this one returns the field unchanged, so 0 reads as 0
        /// and only an unset field reads null. Example: tens 3 and ones 0 read back as 3 and 0;
        /// tens 0 and ones 5 read back as null and 5.
        /// </summary>
        public System.Nullable<decimal> 配偶者特別控除額_一の位 {
            get {
                return this.配偶者特別控除額_一の位Field;
            }
            set {
                if ((this.配偶者特別控除額_一の位Field.Equals(value) != true)) {
                    this.配偶者特別控除額_一の位Field = value;
                    this.OnPropertyChanged("配偶者特別控除額_一の位");
                }
            }
        }
        
        /// <summary>
        /// Flag with value comparison only; nothing in this class reads it to change any other
        /// property.
        /// </summary>
        public bool 特別配偶者控除を計算する {
            get {
                return this.特別配偶者控除を計算するField;
            }
            set {
                if ((this.特別配偶者控除を計算するField != value)) {
                    this.特別配偶者控除を計算するField = value;
                    this.OnPropertyChanged("特別配偶者控除を計算する");
                }
            }
        }

        /// <summary>
        /// Each totalDigits member returns a fixed count of digits for the matching amount; with no
        /// fraction digits, 8 digits means values up to 99,999,999. The setters here do not consult
        /// these counts, so a larger value is stored as given, and being virtual they can be
        /// overridden by a subclass.
        /// </summary>
        public virtual int 一般の生命保険料_1段目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 一般の生命保険料_2段目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 一般の生命保険料_3段目_totalDigits
        {
            get { return 8; }
        }

        /// <summary>
        /// One digit more than each row: three rows of 99,999,999 add up to 299,999,997, which fits
        /// within the nine-digit limit of 999,999,999.
        /// </summary>
        public virtual int 一般の生命保険料_合計_totalDigits
        {
            get { return 9; }
        }

        public virtual int 個人年金保険料_1段目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 個人年金保険料_2段目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 個人年金保険料_合計_totalDigits
        {
            get { return 9; }
        }

        /// <summary>
        /// Five digits allow results up to 99,999.
        /// </summary>
        public virtual int 生命保険料控除額_イを計算式に当てはめた結果_totalDigits
        {
            get { return 5; }
        }

        public virtual int 生命保険料控除額_ロを計算式に当てはめた結果_totalDigits
        {
            get { return 5; }
        }

        /// <summary>
        /// Six digits allow up to 999,999; two five-digit results add up to at most 199,998, which
        /// fits.
        /// </summary>
        public virtual int 生命保険料控除額_計_totalDigits
        {
            get { return 6; }
        }

        /// <summary>
        /// Earthquake row amounts use the same eight-digit limit as the premium rows.
        /// </summary>
        public virtual int 地震保険料の金額_1行目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 地震保険料の金額_2行目_totalDigits
        {
            get { return 8; }
        }

        /// <summary>
        /// Nine digits for the A totals, enough for two eight-digit row amounts, at most
        /// 199,999,998.
        /// </summary>
        public virtual int 地震保険料控除額_Aのうち地震保険料の金額の合計額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額_totalDigits
        {
            get { return 9; }
        }

        /// <summary>
        /// B, C and 最高 share a five-digit limit, values up to 99,999.
        /// </summary>
        public virtual int 地震保険料控除額_Bの金額_totalDigits
        {
            get { return 5; }
        }

        public virtual int 地震保険料控除額_Cの金額_totalDigits
        {
            get { return 5; }
        }

        public virtual int 地震保険料控除額_最高_totalDigits
        {
            get { return 5; }
        }

        public virtual int 社会保険料控除_社会保険料_1段目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 社会保険料控除_社会保険料_2段目_totalDigits
        {
            get { return 8; }
        }

        public virtual int 社会保険料控除_社会保険料_3段目_totalDigits
        {
            get { return 8; }
        }

        /// <summary>
        /// The social insurance total allows nine digits, one more than each of its three
        /// eight-digit rows.
        /// </summary>
        public virtual int 社会保険料控除_社会保険料_合計_totalDigits
        {
            get { return 9; }
        }

        public virtual int 独立行政法人中小企業基盤整備機構の共済契約の掛金_totalDigits
        {
            get { return 8; }
        }

        public virtual int 個人型年金加入者掛金_totalDigits
        {
            get { return 8; }
        }

        public virtual int 心身障害者扶養共済制度に関する契約の掛金_totalDigits
        {
            get { return 8; }
        }

        /// <summary>
        /// Nine digits for the contribution total, above the three eight-digit contributions, which
        /// sum to at most 299,999,997.
        /// </summary>
        public virtual int 小規模企業共済等掛金控除_合計_totalDigits
        {
            get { return 9; }
        }

        /// <summary>
        /// Every income field, across all kinds and columns, reports nine digits, values up to
        /// 999,999,999.
        /// </summary>
        public virtual int 給与所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 給与所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 給与所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 事業所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 事業所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 事業所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 雑所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 雑所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 雑所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 配当所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 配当所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 配当所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 不動産所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 不動産所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 不動産所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 退職所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 退職所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 退職所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 以外の所得_収入金額等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 以外の所得_うち特別控除額_totalDigits
        {
            get { return 9; }
        }

        public virtual int 以外の所得_必要経費等_totalDigits
        {
            get { return 9; }
        }

        public virtual int 以外の所得_所得金額_totalDigits
        {
            get { return 9; }
        }

        /// <summary>
        /// Ten digits allow values up to 9,999,999,999, one digit more than any single income field
        /// reported here.
        /// </summary>
        public virtual int 配偶者の合計所得金額_所得金額_totalDigits
        {
            get { return 10; }
        }

        /// <summary>
        /// One digit each: the tens and ones parts hold 0 to 9, so together they describe at most a
        /// two-digit number.
        /// </summary>
        public virtual int 配偶者特別控除額_十の位_totalDigits
        {
            get { return 1; }
        }

        public virtual int 配偶者特別控除額_一の位_totalDigits
        {
            get { return 1; }
        }


        /// <summary>
        /// Every fractionDigits member returns 0, meaning whole amounts; the setters still accept a
        /// value such as 1500.5 and store it unchanged.
        /// </summary>
        public virtual int 一般の生命保険料_1段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 一般の生命保険料_2段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 一般の生命保険料_3段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 一般の生命保険料_合計_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 個人年金保険料_1段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 個人年金保険料_2段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 個人年金保険料_合計_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 生命保険料控除額_イを計算式に当てはめた結果_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 生命保険料控除額_ロを計算式に当てはめた結果_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 生命保険料控除額_計_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料の金額_1行目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料の金額_2行目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料控除額_Aのうち地震保険料の金額の合計額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料控除額_Aのうち旧長期損害保険料の金額の合計額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料控除額_Bの金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料控除額_Cの金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 地震保険料控除額_最高_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 社会保険料控除_社会保険料_1段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 社会保険料控除_社会保険料_2段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 社会保険料控除_社会保険料_3段目_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 社会保険料控除_社会保険料_合計_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 独立行政法人中小企業基盤整備機構の共済契約の掛金_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 個人型年金加入者掛金_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 心身障害者扶養共済制度に関する契約の掛金_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 小規模企業共済等掛金控除_合計_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 給与所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 給与所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 給与所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 事業所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 事業所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 事業所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 雑所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 雑所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 雑所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 配当所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 配当所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 配当所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 不動産所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 不動産所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 不動産所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 退職所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 退職所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 退職所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 以外の所得_収入金額等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 以外の所得_うち特別控除額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 以外の所得_必要経費等_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 以外の所得_所得金額_fractionDigits
        {
            get { return 0; }
        }

        /// <summary>
        /// Whole amounts only, like the income fields it sits beside.
        /// </summary>
        public virtual int 配偶者の合計所得金額_所得金額_fractionDigits
        {
            get { return 0; }
        }

        /// <summary>
        /// Both digit fields report no fractional part, matching their single-digit totalDigits.
        /// </summary>
        public virtual int 配偶者特別控除額_十の位_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 配偶者特別控除額_一の位_fractionDigits
        {
            get { return 0; }
        }

        /// <summary>
        /// Holds the combined handler delegate, null while nobody subscribes; only the event
        /// accessors below write it, and OnPropertyChanged only reads it.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler gh;
        
        /// <summary>
        /// Custom accessors replace the compiler-generated ones so that adding and removing
        /// handlers works without a lock.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Lock-free subscribe: read the current delegate, build a combined one, and publish it
            // only if gh still holds what was read. If another thread changed gh in between,
            // CompareExchange returns that newer value, h then differs from p, and the loop
            // retries from it, so no concurrent subscription is lost.
            add {
                System.ComponentModel.PropertyChangedEventHandler h = this.gh;
                System.ComponentModel.PropertyChangedEventHandler p;
                
                do {
                    p = h;
                    
                    // Delegates are immutable, so Combine builds a new delegate and a discarded
                    // attempt affects nobody; combining with a null p yields value itself, and
                    // adding a null value yields p unchanged.
                    System.ComponentModel.PropertyChangedEventHandler n = (System.ComponentModel.PropertyChangedEventHandler)
                                (System.Delegate.Combine(p, value));
                    
                    // Writes n only when gh still equals p and returns what gh held before, which
                    // the loop condition compares with p.
                    h = System.Threading.Interlocked.CompareExchange(ref this.gh, n, p);
                } while (!object.ReferenceEquals(h, p));
            }
            // Same retry loop as add, so a concurrent add and remove cannot overwrite each other's
            // result.
            remove {
                System.ComponentModel.PropertyChangedEventHandler h = this.gh;
                System.ComponentModel.PropertyChangedEventHandler p;
                
                do {
                    p = h;
                    
                    // Delegate.Remove takes out the last occurrence of value's invocation list; if
                    // value is not subscribed the same delegate comes back and the exchange stores
                    // it unchanged, and removing the only handler leaves gh null.
                    System.ComponentModel.PropertyChangedEventHandler n = (System.ComponentModel.PropertyChangedEventHandler)
                                (System.Delegate.Remove(p, value));
                    
                    h = System.Threading.Interlocked.CompareExchange(ref this.gh, n, p);
                } while (!object.ReferenceEquals(h, p));
            }
        }

        /// <summary>
        /// Public and virtual, so outside code or a subclass can raise a notification for any name,
        /// even one that is not a property here. Handlers run synchronously on the caller's thread
        /// before the setter returns; if one throws, the exception leaves the setter with the new
        /// value already stored.
        /// </summary>
        public virtual void OnPropertyChanged(
                                        string propertyName)
        {
            // Reads gh once into a local, so a handler removed on another thread between the null
            // check and the call cannot make the call go to null.
            System.ComponentModel.PropertyChangedEventHandler h = this.gh;
            
            if (h != null) {
                // Passes this form as sender and a new event-args object per raise, carrying the
                // name string given by the setter.
                h(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
