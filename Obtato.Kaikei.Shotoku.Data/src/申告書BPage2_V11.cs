/*
 * Extends the second page of the form with a lower-line provisions text, three flags, a
 * non-serialized check flag and a list of spouse or relative rows with retirement income. The
 * overridden list-creation hooks pad existing lists with blank entries up to fixed counts: four
 * dependent rows, 譲渡一時所得_項目数 rows for the 雑所得等 list, and four social-insurance rows. Padding only
 * adds and never removes, so a list already at or above its count is left untouched.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlInclude(typeof(申告書BPage2_V12))]
	[XmlInclude(typeof(申告書BPage2_V13))]
	[XmlRootAttribute(Namespace="", IsNullable=true)]
	[DataContractAttribute(Name="申告書BPage2_V11")]
	[KnownType(typeof(申告書BPage2_V12))]
	[KnownType(typeof(申告書BPage2_V13))]
	public partial class 申告書BPage2_V11 : 申告書BPage2_V10
	{
        #region Static members
        /// <summary>
        /// 所得控除・配偶者に関する事項の扶養控除 項目数
        /// </summary>
        public const int 扶養控除_項目数 = 4;

        /// <summary>
        /// 所得控除・社会保険料控除・小規模企業者等掛金の控除に関する事項項目数
        /// </summary>
        public static readonly int 社会保険料小規模企業共済等掛金の控除_項目数 = 4;
        #endregion


        protected string _特例適用条文等_下段;
        protected bool _別居控除対象者等_国外;
        protected bool _住民税上の寡婦;
        protected bool _住民税上のひとり親;
        protected bool _個人番号_退職所得配偶者_Bizチェック;

        /// <summary>
        /// Starts as an empty collection rather than null; because it is an auto-property,
        /// replacing it raises no change notification.
        /// </summary>
        [DataMember]
        [XmlElement(Order = 4)]
        public System.Collections.ObjectModel.ObservableCollection<退職所得のある配偶者親族明細> 退職所得のある配偶者親族 { get; set; } = new ObservableCollection<退職所得のある配偶者親族明細>();

        protected override void 扶養控除リスト作成()
        {
            // Counts from the current size, so with one existing row i runs 1, 2, 3 and adds three
            // rows, ending at four.
            for (var i = this.扶養控除_V2.Count; i < 扶養控除_項目数; i++)
            {
                this.扶養控除_V2.Add(new 申告書BPage2扶養親族_V9());
            }
        }

        protected override void 雑所得等リスト作成()
        {
            // Added rows are 申告書BPage2譲渡一時所得_V11 instances, so each one starts with IsBlank true.
            for (var i = this.雑所得等.Count; i < 譲渡一時所得_項目数; i++)
            {
                this.雑所得等.Add(new 申告書BPage2譲渡一時所得_V11());
            }
        }

        protected override void 社会保険料控除リスト作成()
        {
            for (var i = this.社会保険料控除.Count; i < 社会保険料小規模企業共済等掛金の控除_項目数; i++)
            {
                this.社会保険料控除.Add(new 申告書BPage2社会保険料控除_V9());
            }
        }

        /// <summary>
        /// Overridden with an empty body, so calling it on this version adds no rows to that list.
        /// </summary>
        protected override void 小規模企業共済等掛金控除リスト作成()
        {
        }

        [DataMember]
        [XmlElement(Order=0)]
        public virtual string 特例適用条文等_下段
        {
            get
            {
                return _特例適用条文等_下段;
            }
            set
            {
                if (_特例適用条文等_下段 == value) return;
                _特例適用条文等_下段 = value;
                OnPropertyChanged("特例適用条文等_下段");
            }
        }
        [DataMember]
        [XmlElement(Order=1)]
		public virtual bool 別居控除対象者等_国外
		{
			get
			{
				return _別居控除対象者等_国外;
			}
			set
			{
				if (_別居控除対象者等_国外 == value) return;
				_別居控除対象者等_国外 = value;
				OnPropertyChanged("別居控除対象者等_国外");
			}
		}
        [DataMember]
        [XmlElement(Order = 2)]
        public virtual bool 住民税上の寡婦
        {
            get
            {
                return _住民税上の寡婦;
            }
            set
            {
                if (_住民税上の寡婦 == value) return;
                _住民税上の寡婦 = value;
                OnPropertyChanged("住民税上の寡婦");
            }
        }
        [DataMember]
        [XmlElement(Order = 3)]
        public virtual bool 住民税上のひとり親
        {
            get
            {
                return _住民税上のひとり親;
            }
            set
            {
                if (_住民税上のひとり親 == value) return;
                _住民税上のひとり親 = value;
                OnPropertyChanged("住民税上のひとり親");
            }
        }
        /// <summary>
        /// Marked XmlIgnore and carrying no DataMember, so neither serializer writes it; it holds
        /// in-memory state only.
        /// </summary>
        [XmlIgnore]
        public virtual bool 個人番号_退職所得配偶者_Bizチェック
        {
            get
            {
                return _個人番号_退職所得配偶者_Bizチェック;
            }
            set
            {
                if (_個人番号_退職所得配偶者_Bizチェック == value) return;
                _個人番号_退職所得配偶者_Bizチェック = value;
                OnPropertyChanged("個人番号_退職所得配偶者_Bizチェック");
            }
        }
    }
}
