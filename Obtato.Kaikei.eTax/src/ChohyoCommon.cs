/*
 * Reads e-Tax settings, the list of forms to output and office settings from the database, and
 * holds them in plain classes (EtaxSettei, EtaxOutputChohyo, JigyoshoSettei). Each Load opens its
 * own adapter wrapper in a using block, copies the values out and disposes the adapter, so an
 * instance holds no open connection afterwards. EtaxOutputChohyo.Load must run before
 * IsOutputChohyo, SelectBootModules or ClearUnUseItem, because they work on the loaded list.
 * ClearUnUseItem then narrows that list using a JigyoshoSettei that was loaded separately. A
 * service proxy fetches the number set and falls back to a blank set when no endpoint answers, and
 * an exception type formats a missing-member message.
 */
using System;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using System.Windows;
using System.Windows.Documents;
namespace Obtato.Kaikei.eTax {
	[Serializable]
	public class MemberNotFoundException:ApplicationException {
		/// <summary>
		/// The message is built from the resource format string, with the target type, the enum
		/// name of the member kind and the member name as its three arguments, in that order.
		/// </summary>
		public MemberNotFoundException(Type targetType, System.Reflection.MemberTypes memberType, string memberName) : base(string.Format(Res.Ex_MemberNotFound, targetType, Enum.GetName(typeof(System.Reflection.MemberTypes), memberType), memberName)) {
		}

	}
	/// <summary>
	/// マイナンバープロキシ
	/// </summary>
	public class MyNumberServiceProxy : ProxyBase<IMyNumberService> {
		/// <summary>
		/// The base class gets a fixed net.pipe endpoint on localhost, so the service must be
		/// hosted by a process on the same machine.
		/// </summary>
		public MyNumberServiceProxy()
			: base("net.pipe://localhost/Obtato.Kaikei.Shotoku.Main/MyNumberService") {
		}
		/// <summary>
		/// マイナンバー取得
		/// </summary>
		/// <returns></returns>
		public MyNumberSet GetMyNumberSet() {
			try {
				// Any exception other than a missing endpoint reaches the caller unchanged.
				return this.CallService(Channel => Channel.GetMyNumberSet());
			}
			catch (System.ServiceModel.EndpointNotFoundException) {
				// When nothing is listening, this returns a placeholder instead of failing. It
				// holds 10 empty strings in FuyoShinzoku and 6 in JigyoSenjusha, so positions 0–9
				// and 0–5 can be read without null or range errors.
				MyNumberSet mySet = new MyNumberSet();

				int size = 10;
				mySet.FuyoShinzoku = new List<string>();
				for (int i = 0; i < size; i++) {
					mySet.FuyoShinzoku.Add("");
				}

				size = 6;
				mySet.JigyoSenjusha = new List<string>();
				for (int i = 0; i < size; i++) {
					mySet.JigyoSenjusha.Add("");
				}

				return mySet;
			}
		}
	}
	#region XML設定情報クラス

	/// <summary>
	/// eTax設定情報クラス
	/// </summary>
	public class EtaxSettei {
		public string name {get;set;} //氏名
		public string furigana {get;set;} //フリガナ
		public string zipCode1 {get;set;} //郵便番号1
		public string zipCode2 {get;set;} //郵便番号2
		public string addr {get;set;} //住所
		public string jisAreaCode {get;set;} //jis地域コード
		public string jisAreaCodeOfJan1st {get;set;} //1月1日現在住所所在地県コード
		public string softNM {get;set;} //ｿﾌﾄ名
		public string telNo1 {get;set;} //電話番号1
		public string telNo2 {get;set;} //電話番号2
		public string telNo3 {get;set;} //電話番号3
		public string sakuseiNM {get;set;} //作成者
		public DateTime sakuseiDay {get;set;} //作成日
		public string kyokushoCode {get;set;} //局所コード
		public string userCode {get;set;} //ユーザーコード
		public string kojinBango {get;set;} //個人番号

		public int prefCode {get;set;} //県コード

		public int zeimushoCode {get;set;} //税務署コード

        public int notifyShohiKanpu { get; set; }

        public int notifyShohiKasan { get; set; }

        public int notifvelleVexKanpu { get; set; }

        public int notifvelleVexYotei { get; set; }

        public int notifvelleVexKasan { get; set; }




        /// <summary>
        /// 設定情報をDBから読み込む
        /// </summary>
        public void Load() {
			// Values are copied from a new adapter that is disposed at the end of the block.
			// jisAreaCodeOfJan1st and kojinBango are not touched here, so they keep whatever was
			// set before.
			using (EtaxSetteiAdapterWrapper EtaxSetteiAdapter = new EtaxSetteiAdapterWrapper()) {

                this.name = EtaxSetteiAdapter.name;
                this.furigana = EtaxSetteiAdapter.furigana;
                this.zipCode1 = EtaxSetteiAdapter.zipCode1;
                this.zipCode2 = EtaxSetteiAdapter.zipCode2;
                this.addr = EtaxSetteiAdapter.addr;
                this.jisAreaCode = EtaxSetteiAdapter.jisAreaCode;
                this.softNM = EtaxSetteiAdapter.softNM;
                this.telNo1 = EtaxSetteiAdapter.telNo1;
                this.telNo2 = EtaxSetteiAdapter.telNo2;
                this.telNo3 = EtaxSetteiAdapter.telNo3;
                // The creator name is copied from the adapter's name value, the same source that
                // fills the name property.
                this.sakuseiNM = EtaxSetteiAdapter.name;
                // The creation date is the moment Load runs, not a stored value, so each call to
                // Load moves it.
                this.sakuseiDay = DateTime.Now;
                this.kyokushoCode = EtaxSetteiAdapter.kyokushoCode;
                this.userCode = EtaxSetteiAdapter.userCode;
                this.prefCode = EtaxSetteiAdapter.prefCode;
                this.zeimushoCode = EtaxSetteiAdapter.zeimushoCode;

                // The five notification values are read from the adapter only when major.minor is
                // at least 30.2. For example, 31.0 and 30.2 read them, while 30.1 and 29.9 set all
                // five to 0.
                int major = EtaxChohyo.KaikeiVersionMgr.Major;
                int minor = EtaxChohyo.KaikeiVersionMgr.Minor;
                if( major > 30 ||
                    ( major == 30 && minor >= 2 ) ) {
                    this.notifyShohiKanpu = EtaxSetteiAdapter.notifyShohiKanpu;
                    this.notifyShohiKasan = EtaxSetteiAdapter.notifyShohiKasan;
                    this.notifvelleVexKanpu = EtaxSetteiAdapter.notifvelleVexKanpu;
                    this.notifvelleVexYotei = EtaxSetteiAdapter.notifvelleVexYotei;
                    this.notifvelleVexKasan = EtaxSetteiAdapter.notifvelleVexKasan;
                }
                else {
                    this.notifyShohiKanpu = 0;
                    this.notifyShohiKasan = 0;
                    this.notifvelleVexKanpu = 0;
                    this.notifvelleVexYotei = 0;
                    this.notifvelleVexKasan = 0;
                }
            }
		}

		/// <summary>
		/// Looks up the area code for the given address through its own adapter and overwrites
		/// jisAreaCodeOfJan1st with the result. This works independently of Load.
		/// </summary>
		public void SetJisAreaCodeOfJan1st( string addrOfJan1st ) {
			using( EtaxSetteiAdapterWrapper EtaxSetteiAdapter = new EtaxSetteiAdapterWrapper() ) {
				this.jisAreaCodeOfJan1st = EtaxSetteiAdapter.SearchJISAreaCode( addrOfJan1st );
			}
		}
	}

	/// <summary>
	/// eTax出力帳票一覧クラス
	/// </summary>
	public class EtaxOutputChohyo {
        /// <summary>
        /// Serialized as a Chohyos element with one Chohyo child per entry. The list stays null
        /// until Load runs or deserialization fills it.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Chohyos")]
        [System.Xml.Serialization.XmlArrayItem("Chohyo")]
        public List<EtaxChohyoType> _outputChohyo;

        /// <summary>
        /// 帳票一覧情報をDBから読み込む
        /// </summary>
        public void Load() {
			using (EtaxStatusAdapterWrapper EtaxStatusAdapter = new EtaxStatusAdapterWrapper()) {
				// The adapter returns integers, and each one is cast directly to EtaxChohyoType.
				// Values are not checked against the defined enum members, and duplicates are
				// kept.
				_outputChohyo = EtaxStatusAdapter.QueryArray().Select(c => (EtaxChohyoType)c).ToList();
			}
		}

		/// <summary>
		/// 対象の帳票がeTax出力対象かどうかを返す
		/// </summary>
		/// <param name="chohyo">帳票種別</param>
		/// <returns></returns>
		public bool IsOutputChohyo(EtaxChohyoType chohyo) {
			// Works on the loaded list, so Load or deserialization must come first. Entries
			// removed by ClearUnUseItem no longer count as output.
			return _outputChohyo.Contains(chohyo);
		}
		/// <summary>
		/// Unlike the other members, Count accepts an unloaded list and reports 0 for it.
		/// </summary>
		public int Count {
			get {
				if (this._outputChohyo == null) {
					return 0;
				} else {
					return this._outputChohyo.Count;
				}
			}
		}

		/// <summary>
		/// 出力確認情報のタイムを設定
		/// </summary>
		public void MarkTimestamp( DateTime ts ) {
			using (EtaxStatusAdapterWrapper EtaxStatusAdapter = new EtaxStatusAdapterWrapper()) {
				// The ids are queried again from the database rather than taken from
				// _outputChohyo, so forms removed by ClearUnUseItem still get the timestamp.
				int[] idx_list = EtaxStatusAdapter.QueryArray();
				EtaxStatusAdapter.UpdateTimeStamp( idx_list, ts );
			}
		}
		/// <summary>
		/// 必要な帳票だけ返す
		/// </summary>
		/// <returns></returns>
		public IEnumerable<BOOT_MODULE> SelectBootModules() {
			// The result is evaluated lazily: each entry is mapped only when the sequence is
			// enumerated, so an unmapped type throws at that point rather than here.
			return this._outputChohyo.Select(c => ChohyoType2BootModule(c));
		}

		/// <summary>
		/// 帳票の型を表すEtaxChohyoTypeと、画面モジュールを表すBOOT_MODULEの変換
		/// </summary>
		/// <param name="c">EtaxChohyoType</param>
		/// <returns></returns>
		public static BOOT_MODULE ChohyoType2BootModule( EtaxChohyoType c ) {
			// Only six types are mapped. Any other value, including an integer cast that matches
			// no case, throws InvalidOperationException.
			switch (c) {
				case EtaxChohyoType.AoshinFudosan:
					return BOOT_MODULE.E1114;
				case EtaxChohyoType.AoshinIppan:
					return BOOT_MODULE.E1112;
				case EtaxChohyoType.AoshinNogyo:
					return BOOT_MODULE.E1113;
				case EtaxChohyoType.BHyo:
					return BOOT_MODULE.E1151;
				case EtaxChohyoType.ShiroFudosan:
					return BOOT_MODULE.E1123;
				case EtaxChohyoType.ShiroIppan:
					return BOOT_MODULE.E1122;
				default:
					throw new InvalidOperationException("不明な定数です");
			}
		}

		/// <summary>
		/// 使用しない帳票を消去する
		/// </summary>
		public void ClearUnUseItem( JigyoshoSettei settei ) {
			// For a blue return, both white forms are always dropped and each blue form is dropped
			// when its business flag is off. Otherwise the reverse applies and all three blue
			// forms are dropped. Example: blue with IsIppan true, IsNogyo false, IsFudosan false
			// and IsFudosanKengyo true keeps AoshinIppan and AoshinFudosan, and removes
			// AoshinNogyo, ShiroIppan and ShiroFudosan. BHyo is never removed.
			if (settei.ShinkokuKind == ShinkokuKind.青色) {
				if (!settei.IsIppan) {
					this._outputChohyo.Remove( EtaxChohyoType.AoshinIppan );
				}
				if (!settei.IsNogyo) {
					this._outputChohyo.Remove( EtaxChohyoType.AoshinNogyo );
				}
				// The property form stays if either IsFudosan or IsFudosanKengyo is set.
				if (!settei.IsFudosan && !settei.IsFudosanKengyo) {
					this._outputChohyo.Remove( EtaxChohyoType.AoshinFudosan );
				}
				// List.Remove deletes only the first matching entry and does nothing when there is
				// none, so a type loaded twice would survive one call.
				this._outputChohyo.Remove( EtaxChohyoType.ShiroFudosan );
				this._outputChohyo.Remove( EtaxChohyoType.ShiroIppan );
			}
			else {
				if (!settei.IsIppan) {
					this._outputChohyo.Remove( EtaxChohyoType.ShiroIppan );
				}
				if (!settei.IsFudosan && !settei.IsFudosanKengyo) {
					this._outputChohyo.Remove( EtaxChohyoType.ShiroFudosan );
				}

				this._outputChohyo.Remove( EtaxChohyoType.AoshinIppan );
				this._outputChohyo.Remove( EtaxChohyoType.AoshinNogyo );
				this._outputChohyo.Remove( EtaxChohyoType.AoshinFudosan );
			}
		}

	}

    /// <summary>
    /// 事業所情報
    /// </summary>
    public class JigyoshoSettei {

        #region プロパティ

        /// <summary>
        /// 会社住所1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Address1 { get; set; }

        /// <summary>
        /// 会社住所2
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Address2 { get; set; }

        /// <summary>
        /// 期首日
        /// </summary>
        public DateTime? BOP { get; set; }

        /// <summary>
        /// 期末日
        /// </summary>
        public DateTime? EOP { get; set; }

        /// <summary>
        /// 決算書帳票種別
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public KessanshoType Gyoshu { get; set; }
        
        /// <summary>
        /// 不動産があるかどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsFudosan { get; set; }

        /// <summary>
        /// 不動産兼業があるかどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsFudosanKengyo { get; set; }
        
        /// <summary>
        /// 一般があるかどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsIppan { get; set; }
        
        /// <summary>
        /// 個人かどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsKojin { get; set; }
        
        /// <summary>
        /// 農業があるかどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNogyo { get; set; }
        
        /// <summary>
        /// 会社名
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string KaishaName { get; set; }

        /// <summary>
        /// 勘定科目体系
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int KamokuTaikei { get; set; }

        /// <summary>
        /// 事業所名
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string JigyoshoName {
	        // JigyoshoName has no storage of its own; reading or writing it goes to KaishaName.
	        get { return KaishaName; }
	        set { KaishaName = value; }
        }

        /// <summary>
        /// 申告種別
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ShinkokuKind ShinkokuKind { get; set; }

        /// <summary>
        /// 電話番号1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TelNo1 { get; set; }

        /// <summary>
        /// 電話番号2
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TelNo2 { get; set; }

        /// <summary>
        /// 電話番号3
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TelNo3 { get; set; }

        /// <summary>
        /// 製造原価があるかどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool UseSeizoGenka { get; set; }

        #endregion

        /// <summary>
        /// DBから設定を読み込む
        /// </summary>
        public void Load() {
            // Values are copied from a new adapter that is disposed at the end of the block.
            // IsKojin is not set here and keeps its earlier value. BOP and EOP are the only
            // properties without XmlIgnore, so they are the only ones XML serialization writes.
            using (JigyoshoSetteiAdapterWrapper JigyoshoSetteiAdapter = new JigyoshoSetteiAdapterWrapper()) {

                Address1 = JigyoshoSetteiAdapter.Address1;
                Address2 = JigyoshoSetteiAdapter.Address2;
                BOP = JigyoshoSetteiAdapter.BOP;
                EOP = JigyoshoSetteiAdapter.EOP;
                Gyoshu = JigyoshoSetteiAdapter.Gyoshu;
                IsFudosan = JigyoshoSetteiAdapter.IsFudosan;
                IsFudosanKengyo = JigyoshoSetteiAdapter.IsFudosanKengyo;
                IsIppan = JigyoshoSetteiAdapter.IsIppan;
                IsNogyo = JigyoshoSetteiAdapter.IsNogyo;
                KaishaName = JigyoshoSetteiAdapter.KaishaName;
                KamokuTaikei = JigyoshoSetteiAdapter.KamokuTaikei;
                ShinkokuKind = JigyoshoSetteiAdapter.ShinkokuKind;
                TelNo1 = JigyoshoSetteiAdapter.TelNo1;
                TelNo2 = JigyoshoSetteiAdapter.TelNo2;
                TelNo3 = JigyoshoSetteiAdapter.TelNo3;
                UseSeizoGenka = JigyoshoSetteiAdapter.UseSeizoGenka;
            }
        }
    }
	#endregion
}
