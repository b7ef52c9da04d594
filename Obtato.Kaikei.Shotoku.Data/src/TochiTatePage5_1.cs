// Form data classes that the other files of this part derive from or hold (the generated
// files for them are not in the source): their members are the ones the forms and the
// business logic use.
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>譲渡所得の内訳書（土地・建物用）5面 1</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "申告書BTochiTatePage5_1")]
    public class 申告書BTochiTatePage5_1 : System.ComponentModel.INotifyPropertyChanged
    {

        public 申告書BTochiTatePage5_1()
        {
            this.被相続人_フリガナ = new フリガナType();
            this.被相続人_氏名 = new 氏名Type();
            this.被相続人_死亡の時における住所 = new 住所Type();
            this.被相続人居住用家屋A_所在地 = new 住所Type();
            this.被相続人居住用家屋土地等B_所在地 = new 住所Type();
            this.被相続人居住用家屋土地等C_所在地 = new 住所Type();
            this.上記の建築物の所有者_フリガナ = new フリガナType();
            this.上記の建築物の所有者_氏名 = new 氏名Type();
            this.上記の建築物の所有者_住所 = new 住所Type();
            this.相続人明細 = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage5相続人明細>();
        }

        [System.Runtime.Serialization.DataMember]
        public フリガナType 被相続人_フリガナ { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 氏名Type 被相続人_氏名 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 住所Type 被相続人_死亡の時における住所 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 住所Type 被相続人居住用家屋A_所在地 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 住所Type 被相続人居住用家屋土地等B_所在地 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 住所Type 被相続人居住用家屋土地等C_所在地 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public フリガナType 上記の建築物の所有者_フリガナ { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 氏名Type 上記の建築物の所有者_氏名 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public 住所Type 上記の建築物の所有者_住所 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string 被相続人居住用家屋以外の建築物_床面積_種類空白部 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 被相続人_死亡年月日 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 被相続人_居住期間_自 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 被相続人_居住期間_至 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋A_床面積 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋A_相続又は遺贈により取得分_分子 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋A_相続又は遺贈により取得分_分母 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋A_相続又は遺贈以外により取得分_分子 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋A_相続又は遺贈以外により取得分_分母 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等B_床面積 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等B_相続又は遺贈により取得分_分子 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等B_相続又は遺贈により取得分_分母 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等B_相続又は遺贈以外により取得分_分子 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等B_相続又は遺贈以外により取得分_分母 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等C_床面積 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等C_相続又は遺贈により取得分_分子 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等C_相続又は遺贈により取得分_分母 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等C_相続又は遺贈以外により取得分_分子 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋土地等C_相続又は遺贈以外により取得分_分母 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋以外の建築物_床面積_床面積_離れ { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋以外の建築物_床面積_床面積_倉庫 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋以外の建築物_床面積_床面積_種類空白部 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 一団の土地の面積 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人から相続又は遺贈により取得譲渡した部分の面積 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public decimal? 被相続人居住用家屋の敷地等に該当する部分 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage5相続人明細> 相続人明細 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool 被相続人居住用家屋の敷地等に該当する部分_Bizチェック { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得の内訳書の5面_Bizチェック { get; set; }

        /// <summary>5面(1)に何も入力されていないか</summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                foreach (var property in this.GetType().GetProperties())
                {
                    if (property.Name.EndsWith("_Bizチェック") || property.GetIndexParameters().Length > 0 || property.Name == "IsEmpty")
                    {
                        continue;
                    }
                    var value = property.GetValue(this, null);
                    if (value is 帳票文字列Type)
                    {
                        value = ((帳票文字列Type)value).Value;
                    }
                    if (value is string ? !string.IsNullOrEmpty((string)value)
                        : value is System.Collections.ICollection ? ((System.Collections.ICollection)value).Count > 0
                        : value != null)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void CreateMeisai()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
