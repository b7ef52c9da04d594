namespace Obtato.Kaikei.Shotoku.Data
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Obtato.CommonApp.WPF.Control;
	using MinusSignType = Obtato.CommonApp.WPF.Control.Misc.MinusSignType;


	/// <remarks/>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BTochiTate_V2_0))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告所BTochiTate")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BTochiTate_V2_0))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告所BTochiTate : System.ComponentModel.INotifyPropertyChanged
	{
		
		private 申告書BTochiTatePage1 tochiTatePage1Field;
		
		private 申告書BTochiTatePage2 tochiTatePage2Field;
		
		private 申告書BTochiTatePage3 tochiTatePage3Field;
		
		private 申告書BTochiTatePage4 tochiTatePage4Field;

        private MinusSignType _MinusSign;

        public static int CollectionMaxLength = 1;
        public static int MaxNumSet = 3;

        public 申告所BTochiTate()
		{
			this.tochiTatePage4Field = new 申告書BTochiTatePage4();
			this.tochiTatePage3Field = new 申告書BTochiTatePage3();
			this.tochiTatePage2Field = new 申告書BTochiTatePage2();
			this.tochiTatePage1Field = new 申告書BTochiTatePage1();
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public 申告書BTochiTatePage1 TochiTatePage1
		{
			get
			{
				return this.tochiTatePage1Field;
			}
			set
			{
				if ((this.tochiTatePage1Field != value))
				{
					this.tochiTatePage1Field = value;
					this.OnPropertyChanged("TochiTatePage1");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public 申告書BTochiTatePage2 TochiTatePage2
		{
			get
			{
				return this.tochiTatePage2Field;
			}
			set
			{
				if ((this.tochiTatePage2Field != value))
				{
					this.tochiTatePage2Field = value;
					this.OnPropertyChanged("TochiTatePage2");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public 申告書BTochiTatePage3 TochiTatePage3
		{
			get
			{
				return this.tochiTatePage3Field;
			}
			set
			{
				if ((this.tochiTatePage3Field != value))
				{
					this.tochiTatePage3Field = value;
					this.OnPropertyChanged("TochiTatePage3");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public 申告書BTochiTatePage4 TochiTatePage4
		{
			get
			{
				return this.tochiTatePage4Field;
			}
			set
			{
				if ((this.tochiTatePage4Field != value))
				{
					this.tochiTatePage4Field = value;
					this.OnPropertyChanged("TochiTatePage4");
				}
			}
		}

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        [XmlIgnoreAttribute]
        public MinusSignType MinusSign
        {
            get
            {
                return _MinusSign;
            }
            set
            {
                try
                {
                    if (this._MinusSign != GlobalValue.MinusSign)
                    {
                        this._MinusSign = GlobalValue.MinusSign;
                        this.OnPropertyChanged("MinusSign");
                    }
                }
                catch
                {
                }
            }
        }
        public void CreateMeisai()
        {
            this.TochiTatePage2.CreateMeisai();
            this.TochiTatePage3.CreatePage(JNendo.Unknown);
            this.TochiTatePage4.CreateMeisai();
        }
    }
}
