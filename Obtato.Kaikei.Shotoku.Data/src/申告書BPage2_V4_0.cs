namespace Obtato.Kaikei.Shotoku.Data
{
    [System.ComponentModel.DesignerCategory("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2_V4_0")]
    [System.Serializable()]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V5_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V6_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V7_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V11))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V12))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V5_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V6_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V7_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V13))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class 申告書BPage2_V4_0 : 申告書BPage2_V3_0, System.ComponentModel.INotifyPropertyChanged
    {
        public const int 社会保険料控除_項目数 = 3;
        public const int 小規模企業共済等掛金控除_項目数 = 3;

        protected override void 小規模企業共済等掛金控除リスト作成()
        {
            申告書B.CreateList<申告書BPage2小規模企業共済等掛金控除>((System.Collections.Generic.IList<申告書BPage2小規模企業共済等掛金控除>)小規模企業共済等掛金控除, 小規模企業共済等掛金控除_項目数);
        }

        protected override void 社会保険料控除リスト作成()
        {
            申告書B.CreateList<申告書BPage2社会保険料控除>((System.Collections.Generic.IList<申告書BPage2社会保険料控除>)社会保険料控除, 社会保険料控除_項目数);
        }
    }

    [System.ComponentModel.DesignerCategory("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BPage2_V5_0")]
    [System.Serializable()]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V6_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V7_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V11))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V12))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V6_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V7_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BPage2_V13))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    public class 申告書BPage2_V5_0 : 申告書BPage2_V4_0, System.ComponentModel.INotifyPropertyChanged
	{
		bool 事業専従者_控除額_BizチェックField;

		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool 事業専従者_控除額_Bizチェック
		{
			get
			{
				return this.事業専従者_控除額_BizチェックField;
			}
			set
			{
				if ((this.事業専従者_控除額_BizチェックField.Equals(value) != true))
				{
					this.事業専従者_控除額_BizチェックField = value;
					this.OnPropertyChanged("事業専従者_控除額_Bizチェック");
				}
			}
		}
	}
}
#pragma warning restore 1591
