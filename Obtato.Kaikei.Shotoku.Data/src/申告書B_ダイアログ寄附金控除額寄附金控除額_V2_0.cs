using System.Xml.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0")]
   public class 申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0 : 申告書B_ダイアログ寄附金控除額寄附金控除額, global::System.ComponentModel.INotifyPropertyChanged
    {

        private System.Nullable<decimal> 震災関連寄附金Field;

        private System.Nullable<decimal> 計算処理_03Field;

        private System.Nullable<decimal> 計算処理_04Field;

        private System.Nullable<decimal> 計算処理_05Field;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 震災関連寄附金
        {
            get
            {
                return this.震災関連寄附金Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.震災関連寄附金Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.震災関連寄附金Field = value;
                this.OnPropertyChanged("震災関連寄附金");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理_03
        {
            get
            {
                return this.計算処理_03Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.計算処理_03Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.計算処理_03Field = value;
                this.OnPropertyChanged("計算処理_03");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理_04
        {
            get
            {
                return this.計算処理_04Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.計算処理_04Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.計算処理_04Field = value;
                this.OnPropertyChanged("計算処理_04");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理_05
        {
            get
            {
                return this.計算処理_05Field;
            }
            set
            {
                System.Nullable<decimal> tmp_old = this.計算処理_05Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue)))
                {
                    return;
                }
                this.計算処理_05Field = value;
                this.OnPropertyChanged("計算処理_05");
            }
        }

        public virtual int 震災関連寄附金_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 計算処理_03_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 計算処理_04_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 計算処理_05_totalDigits
        {
            get
            {
                return 10;
            }
        }




        public virtual int 震災関連寄附金_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 計算処理_03_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 計算処理_04_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 計算処理_05_fractionDigits
        {
            get
            {
                return 0;
            }
        }

    }
}
