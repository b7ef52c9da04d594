/*
 * Defines the serializable root of an income tax filing, which bundles the individual forms with
 * the display and deduction settings. A subclass for data of version 2.0 and later adds form
 * selection and business information. The constructors create only the settings objects and leave
 * the forms null; the Empty properties and CreateDefault fill the forms through each form type's
 * own CreateDefault. Clone copies only the top level, so copies share every form object with the
 * original.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 所得税申告書
    /// </summary>
    [DataContract]
    [KnownType(typeof(所得税申告書_V2_0))]
    public class 所得税申告書
    {
        #region 申告帳票
        [DataMember]
        public 青色申告決算書_一般用 青色申告決算書_一般用 { get; set; }

        [DataMember]
        public 青色申告決算書_不動産所得用 青色申告決算書_不動産所得用 { get; set; }

        [DataMember]
        public 青色申告決算書_農業所得用 青色申告決算書_農業所得用 { get; set; }

        [DataMember]
        public 申告書B 申告書B { get; set; }

        [DataMember]
        public 申告設定.表示設定 表示設定 { get; set; }

        [DataMember]
        public 申告設定.控除額設定 控除額設定 { get; set; }

        [DataMember]
        public 収支内訳書_一般用 収支内訳書_一般用 { get; set; }

        [DataMember]
        public 収支内訳書_不動産所得用 収支内訳書_不動産所得用 { get; set; }
        #endregion

        /// <summary>
        /// Only the two settings objects are created here; every form, and 申告書B, starts null.
        /// DataContractSerializer does not run this constructor, so a loaded object has only what
        /// the stream contained.
        /// </summary>
        public 所得税申告書()
        {
            青色申告決算書_一般用 = null;
            青色申告決算書_不動産所得用 = null;
            青色申告決算書_農業所得用 = null;
            申告書B = null;
            表示設定 = new 申告設定.表示設定();
            控除額設定 = new 申告設定.控除額設定();
            収支内訳書_一般用 = null;
            収支内訳書_不動産所得用 = null;
        }

        public static 所得税申告書 Empty
        {
            get
            {
                // The initializer runs after the constructor, so the result keeps the
                // constructor's 表示設定 and 控除額設定 while 申告書B stays null; each read of Empty builds a
                // fresh instance.
                return new 所得税申告書
                {
                    青色申告決算書_一般用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_一般用.CreateDefault(),
                    青色申告決算書_不動産所得用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_不動産所得用.CreateDefault(),
                    青色申告決算書_農業所得用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_農業所得用.CreateDefault(),
                    収支内訳書_一般用 = Obtato.Kaikei.Shotoku.Data.収支内訳書_一般用.CreateDefault(),
                    収支内訳書_不動産所得用 = Obtato.Kaikei.Shotoku.Data.収支内訳書_不動産所得用.CreateDefault()
                    ,
                }; ;
            }
        }

        /// <summary>
        /// コピーを取得します。
        /// </summary>
        /// <returns>コピーされたインスタンスを返します。</returns>
        public 所得税申告書 Clone()
        {
            // MemberwiseClone copies references, not the forms themselves, so editing a form
            // through the copy also changes the original; assigning a new form to a property of
            // the copy does not.
            return (所得税申告書)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// 所得税申告書2.0以降から対応したデータ構造
    /// </summary>
    [DataContract]
    public class 所得税申告書_V2_0 : 所得税申告書
    {
        /// <summary>
        /// 申告する書類
        /// </summary>
        [DataMember]
        public 申告設定.帳票選択 帳票選択 { get; set; }

        [DataMember]
        public 申告設定.事業所情報 事業所情報 { get; set; }

        public 所得税申告書_V2_0()
        {
            // The base constructor runs first, so an instance of this type ends up with all four
            // settings objects; 土地建物用作成枚数 starts at 1.
            帳票選択 = new 申告設定.帳票選択
            {
                土地建物用作成枚数 = 1                 
            };
            事業所情報 = new 申告設定.事業所情報();
        }

        /// <summary>
        /// <see cref="所得税申告書"/>のコピーを取得します。
        /// </summary>
        /// <returns>コピーされたインスタンスを返します。</returns>
        /// <remarks>
        /// <see cref="所得税申告書_V2_0"/>を扱うことがあるため、戻り値を<see cref="所得税申告書"/>ではなく<see cref="所得税申告書_V2_0"/>にして
        /// メソッドを隠蔽しています。
        /// </remarks>
        public new 所得税申告書_V2_0 Clone()
        {
            // This hides the base Clone rather than overriding it. A call through a 所得税申告書
            // reference runs the base method, which still yields a 所得税申告書_V2_0 object because
            // MemberwiseClone copies the runtime type.
            return (所得税申告書_V2_0)this.MemberwiseClone();
        }

        /// <summary>
        /// 初期値となる<see cref="所得税申告書_V2_0"/>を作成する
        /// </summary>
        public static new 所得税申告書_V2_0 Empty
        {
            get
            {
                return new 所得税申告書_V2_0
                {
                    青色申告決算書_一般用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_一般用.CreateDefault(),
                    青色申告決算書_不動産所得用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_不動産所得用.CreateDefault(),
                    青色申告決算書_農業所得用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_農業所得用.CreateDefault(),
                    収支内訳書_一般用 = Obtato.Kaikei.Shotoku.Data.収支内訳書_一般用.CreateDefault(),
                    収支内訳書_不動産所得用 = Obtato.Kaikei.Shotoku.Data.収支内訳書_不動産所得用.CreateDefault(),
                };
            }
        }

        /// <summary>
        /// 西暦の現在年を指定し、初期値となる帳票を作成する
        /// </summary>
        /// <param name="currentNendo">西暦の現在年</param>
        [Obsolete("令和元年分以降は新しいI/Fを使用してください。")]
        public static 所得税申告書_V2_0 CreateDefault(int currentNendo)
        {
            // 1988 is added before the cast, so an argument of 30 becomes (JNendo)2018 and is
            // passed to the JNendo overload.
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        /// <summary>
        /// 年度を指定し、初期値となる帳票を作成する
        /// </summary>
        /// <param name="currentNendo">現在の年度</param>
        public static 所得税申告書_V2_0 CreateDefault(JNendo currentNendo)
        {
            // The same year is handed to every form's CreateDefault, while Empty uses the
            // parameterless ones; 申告書B is left null here too.
            return new 所得税申告書_V2_0
            {
                青色申告決算書_一般用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_一般用.CreateDefault(currentNendo),
                青色申告決算書_不動産所得用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_不動産所得用.CreateDefault(currentNendo),
                青色申告決算書_農業所得用 = Obtato.Kaikei.Shotoku.Data.青色申告決算書_農業所得用.CreateDefault(currentNendo),
                収支内訳書_一般用 = Obtato.Kaikei.Shotoku.Data.収支内訳書_一般用.CreateDefault(currentNendo),
                収支内訳書_不動産所得用 = Obtato.Kaikei.Shotoku.Data.収支内訳書_不動産所得用.CreateDefault(currentNendo),
            };
        }
    }
}
