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
