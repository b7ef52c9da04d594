// Form data classes that the other files of this part derive from or hold (the generated
// files for them are not in the source): their members are the ones the forms and the
// business logic use.
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>第四表から第一表へ転記する金額の計算（保存しない作業用データ）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "第一表への転記用計算_第四表_Temporary")]
    public class 第一表への転記用計算_第四表_Temporary : System.ComponentModel.INotifyPropertyChanged
    {

        // 第四表の各欄(A～X)から第一表へ転記する金額
        public decimal? Tenki_A { get; set; }

        public decimal? Tenki_B { get; set; }

        public decimal? Tenki_C { get; set; }

        public decimal? Tenki_D { get; set; }

        public decimal? Tenki_E { get; set; }

        public decimal? Tenki_Ea { get; set; }

        public decimal? Tenki_Eb { get; set; }

        public decimal? Tenki_F { get; set; }

        public decimal? Tenki_Fa { get; set; }

        public decimal? Tenki_Fb { get; set; }

        public decimal? Tenki_Fc { get; set; }

        public decimal? Tenki_G { get; set; }

        public decimal? Tenki_H { get; set; }

        public decimal? Tenki_I { get; set; }

        public decimal? Tenki_J { get; set; }

        public decimal? Tenki_K1 { get; set; }

        public decimal? Tenki_K2 { get; set; }

        public decimal? Tenki_K2a { get; set; }

        public decimal? Tenki_K2b { get; set; }

        public decimal? Tenki_K3 { get; set; }

        public decimal? Tenki_K3a { get; set; }

        public decimal? Tenki_K3b { get; set; }

        public decimal? Tenki_K3c { get; set; }

        public decimal? Tenki_L1 { get; set; }

        public decimal? Tenki_L2 { get; set; }

        public decimal? Tenki_L2a { get; set; }

        public decimal? Tenki_L2b { get; set; }

        public decimal? Tenki_L3 { get; set; }

        public decimal? Tenki_L3a { get; set; }

        public decimal? Tenki_L3b { get; set; }

        public decimal? Tenki_L3c { get; set; }

        public decimal? Tenki_M1 { get; set; }

        public decimal? Tenki_M2 { get; set; }

        public decimal? Tenki_M3 { get; set; }

        public decimal? Tenki_N { get; set; }

        public decimal? Tenki_O { get; set; }

        public decimal? Tenki_P { get; set; }

        public decimal? Tenki_Pa { get; set; }

        public decimal? Tenki_Pb { get; set; }

        public decimal? Tenki_Q { get; set; }

        public decimal? Tenki_Qa { get; set; }

        public decimal? Tenki_Qb { get; set; }

        public decimal? Tenki_Qc { get; set; }

        public decimal? Tenki_R { get; set; }

        public decimal? Tenki_S { get; set; }

        public decimal? Tenki_T { get; set; }

        public decimal? Tenki_U { get; set; }

        public decimal? Tenki_V1 { get; set; }

        public decimal? Tenki_V2 { get; set; }

        public decimal? Tenki_V2a { get; set; }

        public decimal? Tenki_V2b { get; set; }

        public decimal? Tenki_V3 { get; set; }

        public decimal? Tenki_V3a { get; set; }

        public decimal? Tenki_V3b { get; set; }

        public decimal? Tenki_V3c { get; set; }

        public decimal? Tenki_V4 { get; set; }

        public decimal? Tenki_V5 { get; set; }

        public decimal? Tenki_V6 { get; set; }

        public decimal? Tenki_V7 { get; set; }

        public decimal? Tenki_W1 { get; set; }

        public decimal? Tenki_W1a { get; set; }

        public decimal? Tenki_W1b { get; set; }

        public decimal? Tenki_W2 { get; set; }

        public decimal? Tenki_W2a { get; set; }

        public decimal? Tenki_W2b { get; set; }

        public decimal? Tenki_W2c { get; set; }

        public decimal? Tenki_W3 { get; set; }

        public decimal? Tenki_W4 { get; set; }

        public decimal? Tenki_W5 { get; set; }

        public decimal? Tenki_W6 { get; set; }

        public decimal? Tenki_X1 { get; set; }

        public decimal? Tenki_X1a { get; set; }

        public decimal? Tenki_X1b { get; set; }

        public decimal? Tenki_X2 { get; set; }

        public decimal? Tenki_X2a { get; set; }

        public decimal? Tenki_X2b { get; set; }

        public decimal? Tenki_X2c { get; set; }

        public decimal? Tenki_X3 { get; set; }

        public decimal? Tenki_X4 { get; set; }

        public decimal? Tenki_X5 { get; set; }

        public decimal? Tenki_X6 { get; set; }

        public decimal? Tenki_X7 { get; set; }

        /// <summary>
        /// 作業用の金額をすべて空欄に戻します。
        /// </summary>
        public void ResetTemporary()
        {
            foreach (var property in this.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(decimal?) && property.CanWrite)
                {
                    property.SetValue(this, null, null);
                }
            }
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
