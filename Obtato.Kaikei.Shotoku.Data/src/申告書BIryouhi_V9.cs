/*
 * Extends the V7.0 record with two serializable V9.0 fields, each of whose setters writes its
 * field and calls the inherited OnPropertyChanged only when the new value differs.
 */
using System;

using System.Runtime.Serialization;

using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace Obtato.Kaikei.Shotoku.Data {
    [Serializable]
    [XmlRoot(IsNullable = true), DataContract]
    public class 申告書BIryouhi_V9 : 申告書BIryouhi_V7_0
    {
        #region フィールド
        private Nullable<bool> _提出省略;
        private ObservableCollection<医療費に係る使用証明書> _使用証明書リスト;
        #endregion

        #region コンストラクタ
        public 申告書BIryouhi_V9()
            : base()
        {
            // Starts 提出省略 at false rather than null, while 使用証明書リスト stays null until a collection
            // is assigned.
            this.提出省略 = false;	// V9.0で追加
        }
        #endregion

        #region [V9.0 追加項目]
        /// <summary>
        /// 提出省略
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public Nullable<bool> 提出省略
        {
            get { return this._提出省略; }
            set
            {
                // Nullable comparison treats null and false as different, so switching between
                // them also notifies.
                if (this._提出省略 != value)
                {
                    this._提出省略 = value;
                    this.OnPropertyChanged("提出省略");
                }
            }
        }

        /// <summary>
        /// 使用証明書 {医療費に係る使用証明書}リスト
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public ObservableCollection<医療費に係る使用証明書> 使用証明書リスト
        {
            get { return this._使用証明書リスト; }
            set
            {
                // Compares references, so editing items inside the current collection never
                // reaches this setter; only assigning another instance notifies.
                if (this._使用証明書リスト != value)
                {
                    this._使用証明書リスト = value;
                    this.OnPropertyChanged("使用証明書リスト");
                }
            }
        }
    #endregion
    }
}
