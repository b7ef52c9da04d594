/*
 * Holds one XML-serialized setting that chooses the GensenChoshubo print target, All or
 * NenchoOnly.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config
{
    using System.Xml.Serialization;

    /// <summary>
    /// 源泉徴収簿の設定
    /// </summary>
    public class GensenChoshuboConfig
    {
        /// <summary>
        /// 印刷対象
        /// </summary>
        public enum PrintTarget
        {
            All = 0,
            NenchoOnly = 1,
        };

        /// <summary>
        /// Written as an attribute named after the field; a new instance holds All, the enum's zero
        /// value.
        /// </summary>
        [XmlAttribute]
        public PrintTarget 印字対象;

        public GensenChoshuboConfig()
        {
        }
    }
}
