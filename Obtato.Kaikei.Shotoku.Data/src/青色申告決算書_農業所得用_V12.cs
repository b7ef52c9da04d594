/*
 * Adds V12 data-contract types for the agricultural 青色申告決算書 and several page rows, plus a factory
 * that builds a default agricultural statement. The row subclasses declare only an empty
 * constructor, so each holds exactly its base type's data and differs only in the DataContract
 * name it is serialized under. CreateDefault assembles the four pages from the base class's static
 * Create helpers, passing the current 年度 only where a page builder takes it.
 */
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 青色申告決算書　農業用データ
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_農業所得用_V12")]
    public class 青色申告決算書_農業所得用_V12 : 青色申告決算書_農業所得用
    {
        /// <summary>青色申告決算書_農業所得用_V12</summary>
        public 青色申告決算書_農業所得用_V12()
        {

        }

        /// <summary>
        /// 青色申告決算書_農業所得用_V12の初期化処理
        /// </summary>
        /// <param name="currentNendo">現在年度</param>
        /// <returns>デフォルト値の入った青色申告決算書_農業所得用_V12</returns>
        public static new 青色申告決算書_農業所得用_V12 CreateDefault(JNendo currentNendo)
        {
            // Page1 and Page4 are plain assignments. Page2 = { … } and Page3 = { … } are
            // collection initializers: they call Add on the collections already present after
            // construction and append one default page each. They throw NullReferenceException if
            // those collections are null. currentNendo reaches only CreatePage2 and CreatePage3.
            青色申告決算書_農業所得用_V12 defaultValue = new 青色申告決算書_農業所得用_V12()
            {
                Page1 = 青色申告決算書_農業所得用.CreatePage1(),
                Page2 = {  青色申告決算書_農業所得用.CreatePage2(currentNendo) },
                Page3 = {  青色申告決算書_農業所得用.CreatePage3(currentNendo) },
                Page4 = 青色申告決算書_農業所得用.CreatePage4()
            };
            // This method is static and declared with new, so it hides the base CreateDefault
            // rather than overriding it. A call made through the base class name still builds the
            // base type.
            return defaultValue;
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用(P2)_田畑
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12")]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12 : 青色申告決算書_農業所得用Page2収入金額内訳_田畑
    {
        /// <summary>青色申告決算書_農業所得用Page2収入金額（内訳）_田畑</summary>
        public 青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12()
        {

        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用(P2)_果樹
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12")]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12 : 青色申告決算書_農業所得用Page2収入金額内訳_果樹
    {
        /// <summary>青色申告書_農業所得用Page2収入金額（内訳）_果樹</summary>
        public 青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12()
        {

        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用(P2)_特殊施設
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12")]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12 : 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設
    {
        /// <summary>青色申告書_農業所得用Page2収入金額（内訳）_特殊施設</summary>
        public 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12()
        {

        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用(P2)_畜産物その他
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12")]
    public class 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12 : 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他
    {
        /// <summary>青色申告書_農業所得用Page2収入金額（内訳）_畜産物その他</summary>
        public 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12()
        {

        }
    }


    /// <summary>
    /// 青色申告決算書_農業所得用(P3)_地代賃借
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_農業所得用Page3地代賃借_V12")]
    public class 青色申告決算書_農業所得用Page3地代賃借_V12 : 青色申告決算書_農業所得用Page3地代賃借
    {
        /// <summary>青色申告書_農業所得用Page3地代賃借</summary>
        public 青色申告決算書_農業所得用Page3地代賃借_V12()
        {

        }
    }

    /// <summary>
    /// 青色申告決算書_不動産所得用Page2_収入
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12")]
    public class 青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12 : 青色申告決算書_不動産所得用Page2不動産所得収入内訳
    {
        ///<summary>青色申告決算書_不動産所得用Page2_収入</summary>
        public 青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12()
        {

        }
    }

    /// <summary>
    /// 収支内訳書（不動産所得用）Page1_収入
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "収支内訳書_不動産所得用Page1不動産所得収入内訳_V12")]
    public class 収支内訳書_不動産所得用Page1不動産所得収入内訳_V12 : 収支内訳書_不動産所得用Page1不動産所得収入内訳
    {
        ///<summary>収支内訳書（不動産所得用）Page1_収入</summary>
        public 収支内訳書_不動産所得用Page1不動産所得収入内訳_V12()
        {

        }
    }

}
