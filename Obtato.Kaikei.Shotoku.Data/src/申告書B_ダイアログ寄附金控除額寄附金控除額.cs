using System.Xml.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書B_ダイアログ寄附金控除額寄附金控除額")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0))]
    public class 申告書B_ダイアログ寄附金控除額寄附金控除額 : global::System.ComponentModel.INotifyPropertyChanged
    {

        private System.Nullable<decimal> 寄附金Field;

        private System.Nullable<decimal> 所得金額合計Field;

        private System.Nullable<decimal> 計算処理_01Field;

        private System.Nullable<decimal> 計算処理_02Field;

        private System.Nullable<decimal> 寄附金控除額Field;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 寄附金
        {
            get
            {
                return this.寄附金Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.寄附金Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.寄附金Field = value;
                this.OnPropertyChanged("寄附金");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額合計
        {
            get
            {
                return this.所得金額合計Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.所得金額合計Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.所得金額合計Field = value;
                this.OnPropertyChanged("所得金額合計");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理_01
        {
            get
            {
                return this.計算処理_01Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.計算処理_01Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.計算処理_01Field = value;
                this.OnPropertyChanged("計算処理_01");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理_02
        {
            get
            {
                return this.計算処理_02Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.計算処理_02Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.計算処理_02Field = value;
                this.OnPropertyChanged("計算処理_02");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 寄附金控除額
        {
            get
            {
                return this.寄附金控除額Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.寄附金控除額Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.寄附金控除額Field = value;
                this.OnPropertyChanged("寄附金控除額");
            }
        }

        public virtual int 寄附金_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 所得金額合計_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 計算処理_01_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 計算処理_02_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 寄附金控除額_totalDigits
        {
            get
            {
                return 10;
            }
        }




        public virtual int 寄附金_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 所得金額合計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 計算処理_01_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 計算処理_02_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 寄附金控除額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <summary>プロパティ値が変更したときに発生します。 </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>プロパティが変更したときに発生します。 </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
