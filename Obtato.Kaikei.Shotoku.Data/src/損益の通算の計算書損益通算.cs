using System;
using System.ComponentModel;
using System.Xml.Serialization;

// このソース コードは xsd2code3 によって自動生成されました。
// バージョン=3.4.4.17605



namespace Obtato.Kaikei.Shotoku.Data
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "損益の通算の計算書損益通算")]
    public class 損益の通算の計算書損益通算 : INotifyPropertyChanged
    {

		private 損益の通算の計算書損益通算通算前 通算前Field;
		
        private 損益の通算の計算書損益通算第1次 第1次Field;
		
        private 損益の通算の計算書損益通算第2次 第2次Field;
		
        private 損益の通算の計算書損益通算第3次 第3次Field;
		
        private 損益の通算の計算書損益通算所得金額 所得金額Field;
		
        public 損益の通算の計算書損益通算()
        {
			this.所得金額Field = new 損益の通算の計算書損益通算所得金額();
			this.第3次Field = new 損益の通算の計算書損益通算第3次();
			this.第2次Field = new 損益の通算の計算書損益通算第2次();
			this.第1次Field = new 損益の通算の計算書損益通算第1次();
			this.通算前Field = new 損益の通算の計算書損益通算通算前();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書損益通算通算前 通算前
        {
            get
            {
                return this.通算前Field;
            }
            set
            {
				if ((this.通算前Field != value)) {
					this.通算前Field = value;
					//通知プロパティ
					this.OnPropertyChanged("通算前");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書損益通算第1次 第1次
        {
            get
            {
                return this.第1次Field;
            }
            set
            {
				if ((this.第1次Field != value)) {
					this.第1次Field = value;
					//通知プロパティ
					this.OnPropertyChanged("第1次");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書損益通算第2次 第2次
        {
            get
            {
                return this.第2次Field;
            }
            set
            {
				if ((this.第2次Field != value)) {
					this.第2次Field = value;
					//通知プロパティ
					this.OnPropertyChanged("第2次");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書損益通算第3次 第3次
        {
            get
            {
                return this.第3次Field;
            }
            set
            {
				if ((this.第3次Field != value)) {
					this.第3次Field = value;
					//通知プロパティ
					this.OnPropertyChanged("第3次");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 損益の通算の計算書損益通算所得金額 所得金額
        {
            get
            {
                return this.所得金額Field;
            }
            set
            {
				if ((this.所得金額Field != value)) {
					this.所得金額Field = value;
					//通知プロパティ
					this.OnPropertyChanged("所得金額");
				}
            }
        }
		
        /// <summary>
        /// Property 変更時に更新通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Property 変更時に更新通知イベント 用メソッド.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "損益の通算の計算書損益通算通算前")]
    public class 損益の通算の計算書損益通算通算前 : INotifyPropertyChanged
    {
		
        private System.Nullable<decimal> 経常所得Field;
		
        private System.Nullable<decimal> 短期_総合Field;
		
        private System.Nullable<decimal> 長期_分離Field;
		
        private System.Nullable<decimal> 長期_総合Field;
		
        private System.Nullable<decimal> 一時Field;
		
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 経常所得
        {
            get
            {
                return this.経常所得Field;
            }
            set
            {
                if ((this.経常所得Field.Equals(value) != true)) {
                    this.経常所得Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合
        {
            get
            {
                return this.短期_総合Field;
            }
            set
            {
                if ((this.短期_総合Field.Equals(value) != true)) {
                    this.短期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離
        {
            get
            {
                return this.長期_分離Field;
            }
            set
            {
                if ((this.長期_分離Field.Equals(value) != true)) {
                    this.長期_分離Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合
        {
            get
            {
                return this.長期_総合Field;
            }
            set
            {
                if ((this.長期_総合Field.Equals(value) != true)) {
                    this.長期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時
        {
            get
            {
                return this.一時Field;
            }
            set
            {
                if ((this.一時Field.Equals(value) != true)) {
                    this.一時Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("一時");
                }
            }
        }
		#region INotifyPropertyChanged メンバ
		
        /// <summary>
        /// Property 変更時に更新通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Property 変更時に更新通知イベント 用メソッド.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "損益の通算の計算書損益通算第1次")]
    public class 損益の通算の計算書損益通算第1次 : INotifyPropertyChanged
    {
		
        private System.Nullable<decimal> 経常所得Field;
		
        private System.Nullable<decimal> 短期_総合Field;
		
        private System.Nullable<decimal> 長期_分離Field;
		
        private System.Nullable<decimal> 長期_総合Field;
		
        private System.Nullable<decimal> 一時Field;
		
        private System.Nullable<decimal> 山林Field;
		
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 経常所得
        {
            get
            {
                return this.経常所得Field;
            }
            set
            {
                if ((this.経常所得Field.Equals(value) != true)) {
                    this.経常所得Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合
        {
            get
            {
                return this.短期_総合Field;
            }
            set
            {
                if ((this.短期_総合Field.Equals(value) != true)) {
                    this.短期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離
        {
            get
            {
                return this.長期_分離Field;
            }
            set
            {
                if ((this.長期_分離Field.Equals(value) != true)) {
                    this.長期_分離Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合
        {
            get
            {
                return this.長期_総合Field;
            }
            set
            {
                if ((this.長期_総合Field.Equals(value) != true)) {
                    this.長期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時
        {
            get
            {
                return this.一時Field;
            }
            set
            {
                if ((this.一時Field.Equals(value) != true)) {
                    this.一時Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("一時");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 山林
        {
            get
            {
                return this.山林Field;
            }
            set
            {
                if ((this.山林Field.Equals(value) != true)) {
                    this.山林Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("山林");
                }
            }
        }
		#region INotifyPropertyChanged メンバ
		
        /// <summary>
        /// Property 変更時に更新通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Property 変更時に更新通知イベント 用メソッド.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "損益の通算の計算書損益通算第2次")]
    public class 損益の通算の計算書損益通算第2次 : INotifyPropertyChanged
    {
		
        private System.Nullable<decimal> 経常所得Field;
		
        private System.Nullable<decimal> 短期_総合Field;
		
        private System.Nullable<decimal> 長期_分離Field;
		
        private System.Nullable<decimal> 長期_総合Field;
		
        private System.Nullable<decimal> 一時Field;
		
        private System.Nullable<decimal> 山林Field;
		
        private System.Nullable<decimal> 退職Field;
		
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 経常所得
        {
            get
            {
                return this.経常所得Field;
            }
            set
            {
                if ((this.経常所得Field.Equals(value) != true)) {
                    this.経常所得Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合
        {
            get
            {
                return this.短期_総合Field;
            }
            set
            {
                if ((this.短期_総合Field.Equals(value) != true)) {
                    this.短期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離
        {
            get
            {
                return this.長期_分離Field;
            }
            set
            {
                if ((this.長期_分離Field.Equals(value) != true)) {
                    this.長期_分離Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合
        {
            get
            {
                return this.長期_総合Field;
            }
            set
            {
                if ((this.長期_総合Field.Equals(value) != true)) {
                    this.長期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時
        {
            get
            {
                return this.一時Field;
            }
            set
            {
                if ((this.一時Field.Equals(value) != true)) {
                    this.一時Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("一時");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 山林
        {
            get
            {
                return this.山林Field;
            }
            set
            {
                if ((this.山林Field.Equals(value) != true)) {
                    this.山林Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("山林");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職
        {
            get
            {
                return this.退職Field;
            }
            set
            {
                if ((this.退職Field.Equals(value) != true)) {
                    this.退職Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("退職");
                }
            }
        }
		#region INotifyPropertyChanged メンバ
		
        /// <summary>
        /// Property 変更時に更新通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Property 変更時に更新通知イベント 用メソッド.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "損益の通算の計算書損益通算第3次")]
    public class 損益の通算の計算書損益通算第3次 : INotifyPropertyChanged
    {
		
        private System.Nullable<decimal> 経常所得Field;
		
        private System.Nullable<decimal> 短期_総合Field;
		
        private System.Nullable<decimal> 長期_分離Field;
		
        private System.Nullable<decimal> 長期_総合Field;
		
        private System.Nullable<decimal> 一時Field;
		
        private System.Nullable<decimal> 山林Field;
		
        private System.Nullable<decimal> 退職Field;
		
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 経常所得
        {
            get
            {
                return this.経常所得Field;
            }
            set
            {
                if ((this.経常所得Field.Equals(value) != true)) {
                    this.経常所得Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合
        {
            get
            {
                return this.短期_総合Field;
            }
            set
            {
                if ((this.短期_総合Field.Equals(value) != true)) {
                    this.短期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離
        {
            get
            {
                return this.長期_分離Field;
            }
            set
            {
                if ((this.長期_分離Field.Equals(value) != true)) {
                    this.長期_分離Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_総合
        {
            get
            {
                return this.長期_総合Field;
            }
            set
            {
                if ((this.長期_総合Field.Equals(value) != true)) {
                    this.長期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一時
        {
            get
            {
                return this.一時Field;
            }
            set
            {
                if ((this.一時Field.Equals(value) != true)) {
                    this.一時Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("一時");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 山林
        {
            get
            {
                return this.山林Field;
            }
            set
            {
                if ((this.山林Field.Equals(value) != true)) {
                    this.山林Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("山林");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職
        {
            get
            {
                return this.退職Field;
            }
            set
            {
                if ((this.退職Field.Equals(value) != true)) {
                    this.退職Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("退職");
                }
            }
        }
		#region INotifyPropertyChanged メンバ
		
        /// <summary>
        /// Property 変更時に更新通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Property 変更時に更新通知イベント 用メソッド.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion
    }
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "損益の通算の計算書損益通算所得金額")]
    public class 損益の通算の計算書損益通算所得金額 : INotifyPropertyChanged
    {
		
        private System.Nullable<decimal> 経常所得Field;
		
        private System.Nullable<decimal> 短期_総合Field;
		
        private System.Nullable<decimal> 長期_分離Field;
		
        private System.Nullable<decimal> 計算処理_01Field;
		
        private System.Nullable<decimal> 山林Field;
		
        private System.Nullable<decimal> 退職Field;
		
        private System.Nullable<decimal> 合計額Field;
		
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 経常所得
        {
            get
            {
                return this.経常所得Field;
            }
            set
            {
                if ((this.経常所得Field.Equals(value) != true)) {
                    this.経常所得Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("経常所得");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 短期_総合
        {
            get
            {
                return this.短期_総合Field;
            }
            set
            {
                if ((this.短期_総合Field.Equals(value) != true)) {
                    this.短期_総合Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("短期_総合");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 長期_分離
        {
            get
            {
                return this.長期_分離Field;
            }
            set
            {
                if ((this.長期_分離Field.Equals(value) != true)) {
                    this.長期_分離Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("長期_分離");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理_01
        {
            get
            {
                return this.計算処理_01Field;
            }
            set
            {
                if ((this.計算処理_01Field.Equals(value) != true)) {
                    this.計算処理_01Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("計算処理_01");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 山林
        {
            get
            {
                return this.山林Field;
            }
            set
            {
                if ((this.山林Field.Equals(value) != true)) {
                    this.山林Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("山林");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職
        {
            get
            {
                return this.退職Field;
            }
            set
            {
                if ((this.退職Field.Equals(value) != true)) {
                    this.退職Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("退職");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 合計額
        {
            get
            {
                return this.合計額Field;
            }
            set
            {
                if ((this.合計額Field.Equals(value) != true)) {
                    this.合計額Field = value;
                    //通知プロパティ
                    this.OnPropertyChanged("合計額");
                }
            }
        }
		#region INotifyPropertyChanged メンバ
		
        /// <summary>
        /// Property 変更時に更新通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Property 変更時に更新通知イベント 用メソッド.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		#endregion
    }
}
