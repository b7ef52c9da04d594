/*
 * Looks up entries in an embedded tag-dictionary XML document and reads details out of schema
 * validation exceptions. TagDictionary loads the document on demand and holds it only through a
 * weak reference, so it is parsed again after the garbage collector reclaims it. Its Find
 * overloads match dictionary elements by attribute value, and the resulting instance reports the
 * item name, page name, form name and VR for that entry. XmlSchemaExceptionCrucker reads the
 * resource key and format arguments that XmlSchemaException keeps in non-public properties. It
 * turns the key into an ExceptionIds value and checks the rejected value for characters that need
 * a specific message.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Obtato.Kaikei.eTax;

namespace Obtato.Kaikei.eTax
{
    class TagDictionary
    {
        static XDocument CreateDocument()
        {
            // The stream and reader are disposed once loading finishes; the loaded XDocument does
            // not depend on them afterwards.
            using (Stream stream = EtaxOutputPlugin.GetResourceStream("nta_xsd.TagDictionary.xml"))
            using (XmlReader reader = XmlReader.Create(stream))
            {
                return XDocument.Load(reader);
            }
        }

        /// <summary>
        /// Every access goes through the weak reference, so a collected document is re-read from
        /// the resource on the next lookup.
        /// </summary>
        static XDocument Document
        {
            get
            {
                if (!_document.IsAlive)
                {
                    _document.Target = CreateDocument();
                }
                return _document.Target as XDocument;
            }
        }
        /// <summary>
        /// Starts with a null target, so the first access to Document loads the XML.
        /// </summary>
        static WeakReference _document = new WeakReference(null);

        /// <summary>
        /// The dictionary element this instance wraps; the constructor rejects null, so it is never
        /// null.
        /// </summary>
        private XElement _dic_element; // tag_dic.xml に記述されているタグ

        TagDictionary(XElement dic_element)
        {
            if (dic_element == null) throw new ArgumentNullException("dic_element");
            _dic_element = dic_element;
        }

        /// <summary>
        /// 指定された名称の Tag 要素から TagDictionary を探す。
        /// 見つからない場合 null。
        /// </summary>
        internal static TagDictionary Find(string tagName)
        {
            // A Tag without a name attribute makes Attribute return null, and reading Value then
            // throws NullReferenceException instead of skipping the element.
            var founds = from tag in Document.Root.Descendants("Tag")
                         where tag.Attribute("name").Value == tagName
                         select tag;
            // When there are several matches, the first one in document order wins; when there are
            // none, the result is null.
            if (0 < founds.Count()) return new TagDictionary(founds.First());
            else return null;
        }

        /// <summary>
        /// 指定された XtxElement から TagDictionary を探す。
        /// tag_dic.xml に指定された XtxElement が存在しない場合、親 XtxElement から探す。
        /// ルートタグに達しても tag_dic.xml に指定された XtxElement が見つからない場合 null。
        /// </summary>
        /// <param name="xtx_element"></param>
        /// <returns></returns>
        internal static TagDictionary Find(XElement xtx_element)
        {
            var dic_element = FindInternal(xtx_element);
            if (dic_element == null) return null;
            return new TagDictionary(dic_element);
        }

        /// <summary>
        /// Matches on the local name only, ignoring the namespace, and then recurses up the
        /// parents. Example: for &lt;A&gt;&lt;B/&gt;&lt;/A&gt;, if B has no Tag entry but A does,
        /// A's entry is returned.
        /// </summary>
        static XElement FindInternal(XElement xtx_element)
        {
            var founds = from tag in Document.Root.Descendants("Tag")
                         where tag.Attribute("name").Value == xtx_element.Name.LocalName
                         select tag;
            if (0 < founds.Count()) return founds.First();
            if (xtx_element.Parent != null) return FindInternal(xtx_element.Parent);
            return null;
        }

        /// <summary>
        /// 指定された条件で検索し見つからなかった場合 null
        /// </summary>
        internal static TagDictionary Find(string elementName, string tagName)
        {
            // Any exception during the search, such as an element missing the compared attribute,
            // gives null instead of propagating.
            try
            {
                // Tagの場合、属性名はname。それ以外はtag
                var founds = from element in Document.Root.Descendants(elementName)
                             where (elementName == "Tag" ? 
                                (element.Attribute("name").Value == tagName) : (element.Attribute("tag").Value == tagName))
                             select element;
                if (0 < founds.Count()) return new TagDictionary(founds.First());
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// tag_dic.xml の Tag 要素 の値
        /// </summary>
        internal string 項目名 { get { return _dic_element.Value; } }

        /// <summary>
        /// tag_dic.xml の Page 要素 の name 属性値
        /// </summary>
        internal string ページ名 { get { return IsITTag ? string.Empty : _dic_element.Ancestors("Page").First().Attribute("name").Value; } }

        /// <summary>
        /// tag_dic.xml の ChohyoName 要素 の name 属性値と等しい Chohyo 要素 の tag 属性値
        /// </summary>
        internal string 帳票名
        {
            // First throws if the entry has no Chohyo ancestor, and Single throws unless exactly
            // one ChohyoName has the matching tag.
            get
            {
                if (IsITTag)
                {
                    // 共通部
                    return "共通部分";
                }
                else
                {
                    // 帳票固有部
                    string chohyo_tag = _dic_element.Ancestors("Chohyo").First().Attribute("tag").Value;
                    // ChoyoName 要素から chohyo_tag に等しい tag 属性値 を選択
                    return (from chohyoName in Document.Root.Descendants("ChohyoName")
                            where chohyoName.Attribute("tag").Value == chohyo_tag
                            select chohyoName.Attribute("name").Value).Single();
                }
            }
        }

        /// <summary>
        /// True when the entry sits anywhere under an IT element; it selects the common-part branch
        /// of 帳票名 and the empty page name.
        /// </summary>
        bool IsITTag { get { return 0 < _dic_element.Ancestors("IT").Count(); } }

        /// <summary>
        /// tag_dic.xml の Tag 要素 の VR 属性値
        /// </summary>
        internal string VR { get { return _dic_element.Attribute("VR").Value; } }
    }

    /// <summary>
    /// System.Xml.Schema.XmlSchemaException のラッパークラス。
    /// 例外インスタンスの非公開プロパティが保持している情報にアクセスできるようする。
    /// </summary>
    /// <remarks>
    /// System.Xml.Schema.XMLSchemaException のラッパークラスです。
    /// </remarks>
    public class XmlSchemaExceptionCrucker : IXmlSchemaExceptionCrucker
    {
        /// <summary>
        /// Looks up a non-public instance property on TTarget by name. It throws
        /// MemberNotFoundException when the property does not exist, and the cast throws when the
        /// property's value is not a TResult.
        /// </summary>
        static TResult GetPrivateProperty<TTarget, TResult>(TTarget e, string propertyName)
        {
            var prop = typeof(TTarget).GetProperty(propertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            if (prop == null) throw new MemberNotFoundException(typeof(TTarget), System.Reflection.MemberTypes.Property, propertyName);

            // Throws a NullReferenceException if called on a static property or method. (MSDNより)
            return (TResult)prop.GetValue(e, null);
        }

        /// <summary>
        /// Returns the resource key of the exception's message, for example
        /// "Sch_ElementValueDataTypeDetailed" as tested in the constructor.
        /// </summary>
        internal static string GetRes(System.Xml.Schema.XmlSchemaException e)
        {
            return GetPrivateProperty<System.Xml.Schema.XmlSchemaException, string>(e, "GetRes");
        }

        /// <summary>
        /// Returns the message's format arguments; the detailed-datatype path reads indexes 0 to 2.
        /// </summary>
        internal static string[] Args(System.Xml.Schema.XmlSchemaException e)
        {
            return GetPrivateProperty<System.Xml.Schema.XmlSchemaException, string[]>(e, "Args");
        }

        private static Obtato.Kaikei.eTax.ExceptionIds GetExceptionId(System.Xml.Schema.XmlSchemaException e)
        {
            var res = GetRes(e);
            // Converts the key's position among the enum names into the enum value, so the result
            // matches the named member only while ExceptionIds values run 0, 1, 2… in declaration
            // order. A key matching no name gives index -1, which is cast to (ExceptionIds)(-1).
            return (ExceptionIds)Enum.GetNames(typeof(ExceptionIds)).ToList().IndexOf(res);
        }

        public XmlQualifiedName ElementName { get { return _elementName; } }
        /// <summary>
        /// The element name, value and type name keep these empty defaults unless the key is
        /// Sch_ElementValueDataTypeDetailed.
        /// </summary>
        XmlQualifiedName _elementName = new XmlQualifiedName();

        public string Value { get { return _value; } }
        string _value = string.Empty;

        public XmlQualifiedName TypeName { get { return _typeName; } }
        XmlQualifiedName _typeName = new XmlQualifiedName();

        /// <summary>
        /// Stays at the enum's default when a detailed-datatype exception has no inner exception.
        /// </summary>
        public Obtato.Kaikei.eTax.ExceptionIds ExceptionId { get; private set; }

        /// <summary>
        /// Every Has* check calls a method on Value, so they all depend on it being non-null. It is
        /// non-null in every constructor path that reaches them.
        /// </summary>
        public bool IsEmpty { get { return Value == null || Value == string.Empty; } }

        /// <summary>
        /// 中にマイナス記号「-」が入っているかどうかを判定。
        /// </summary>
        public bool HasMinus { get { return -1 != Value.IndexOfAny(new char[] { '-', '－' }); } }

        /// <summary>
        /// 中にピリオド「.」が入っているかどうかを判定。
        /// </summary>
        public bool HasPeriod { get { return -1 != Value.IndexOfAny(new char[] { '.', '．' }); } }

        /// <summary>
        /// 中にプラス記号「+」が入っているかどうかを判定。
        /// </summary>
        public bool HasPlus { get { return -1 != Value.IndexOfAny(new char[] { '+', '＋' }); } }

        /// <summary>
        /// 中にコンマ「,」が入っているかどうかを判定。
        /// </summary>
        public bool HasComma { get { return -1 != Value.IndexOfAny(new char[] { ',', '，' }); } }

        /// <summary>
        /// 中に改行文字が入っているかどうかを判定。
        /// </summary>
        public bool HasCrLf { get { return -1 != Value.IndexOfAny(new char[] { (char)0x0A, (char)0X0D }); } }

        /// <summary>
        /// 中にタブ文字が入っているかどうかを判定。
        /// </summary>
        public bool HasTab { get { return -1 != Value.IndexOf((char)0x09); } } // 0x09(="\t")

        /// <summary>
        /// Value が数字ではない場合 true
        /// </summary>
        public bool IsNaN { get { decimal n; return !decimal.TryParse(Value, out n); } }

        /// <summary>
        /// 禁則文字が Value にあるかどうかを判定。
        /// </summary>
        public bool HasInvalidChar { get { return EtaxCharValidator.IsInvalidEtaxString(Value); } }

        
        public XmlSchemaExceptionCrucker(System.Xml.Schema.XmlSchemaException source)
        {
            if (source == null) throw new ArgumentNullException("source");

            if (source == null) throw new System.ArgumentException("not XmlSchemaException", "source");

            // For a datatype failure, the arguments give the element's qualified name, the
            // rejected text and the expected type's qualified name, in that order. The specific
            // cause comes from the inner exception.
            if (GetRes(source) == "Sch_ElementValueDataTypeDetailed")
            {
                var args = Args(source);
                _elementName = QNameCrucker(args[0]);
                _value = args[1];
                _typeName = QNameCrucker(args[2]);

                var e1 = source.InnerException as System.Xml.Schema.XmlSchemaException;
                var e2 = source.InnerException as System.FormatException;
                // A nested schema exception carries its own resource key, which supplies the ID. A
                // FormatException means the text could not be parsed as the expected type.
                if (e1 != null)
                {
                    ExceptionId = GetExceptionId(e1);
                }
                else if (e2 != null)
                {
                    // "入力文字列の形式が正しくありません。"
                    // 数値が入力されているべきところに文字が入力されているなどの例外。
                    ExceptionId = Kaikei.eTax.ExceptionIds.XmlConvert_BadFormat;
                }
                else if (source.InnerException != null)
                {
                    // Any other kind of inner exception is rejected here instead of being given an
                    // ID.
                    throw new NotSupportedException("対応していない例外です。", source.InnerException);
                }
            }
            else
            {
                // All other keys are mapped directly from the outer exception.
                ExceptionId = GetExceptionId(source);
            }
        }

        /// <summary>
        /// Splits at the last colon, so "ns:sub:Amount" becomes name "Amount" with namespace
        /// "ns:sub". Text without a colon becomes a name with an empty namespace.
        /// </summary>
        XmlQualifiedName QNameCrucker(string qname)
        {
            int pos = qname.LastIndexOf(':');
            if (pos == -1) return new XmlQualifiedName(qname);
            var space = qname.Substring(0, pos);
            return new XmlQualifiedName(qname.Substring(pos + 1), space);
        }
    }
}
