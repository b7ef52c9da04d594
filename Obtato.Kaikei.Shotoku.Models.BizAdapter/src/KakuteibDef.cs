namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	/// <summary>
	/// These enum values are stored as single bytes in the native return tables, so each value must
	/// fit in a signed byte.
	/// </summary>
	public  class KakuteibDef {
	    /// <summary> 

	    /// 住所形態

	    /// </summary>
	    /// <returns> 戻り値なし </returns>
	    public enum KsbAddrType { 

	        /// <summary> 

	        ///  住所

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Jyusho = 1,

	        /// <summary> 

	        ///  仕事場

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Jigyosho = 2,

	        /// <summary> 

	        ///  事務所

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Jimusho = 3,

	        /// <summary> 

	        ///  居所

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Kyosho = 4,
	    }  //enum KsbAddrType

	    /// <summary> 

	    /// 連絡先区分

	    /// </summary>
	    /// <returns> 戻り値なし </returns>
	    public enum KsbTelType { 

	        /// <summary> 

	        ///  自宅

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Jitaku = 1,

	        /// <summary> 

	        ///  勤務先

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Kinmusaki = 2,

	        /// <summary> 

	        ///  携帯電話

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Keitai = 3,

	        /// <summary> 

	        ///  印刷しない

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        NoPrint = 4,
	    }  //enum KsbTelType

	    /// <summary> 

	    /// 性別区分

	    /// </summary>
	    /// <returns> 戻り値なし </returns>
	    public enum KsbSexType { 

	        /// <summary> 

	        ///  男

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Male = 1,

	        /// <summary> 

	        ///  女

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Female = 2,
	    }  //enum KsbSexType

	    /// <summary> 

	    /// 障害者区分

	    /// </summary>
	    /// <returns> 戻り値なし </returns>
	    public enum KsbShougaiType { 

	        /// <summary> 

	        ///  障害者なし

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        None = 0,

	        /// <summary> 

	        ///  障害者

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Ippan = 1,

	        /// <summary> 

	        ///  特別障害者

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Tokubetsu = 2,
	    }  //enum KsbShougaiType

	    /// <summary> 

	    /// 続柄第1区分

	    /// </summary>
	    /// <returns> 戻り値なし </returns>
	    public enum KsbKyType { 

	        /// <summary> 

	        ///  離婚

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Rikon = 2,

	        /// <summary> 

	        ///  死別

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Shibets = 1,

	        /// <summary> 

	        ///  生死不明

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        SeishiFumei = 3,

	        /// <summary> 

	        ///  未帰還

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        Mikikan = 4,

	        /// <summary> 

	        ///  該当なし

	        /// </summary>
	        /// <returns> 戻り値なし </returns>
	        None = 0,
	    }  //enum KsbKyType
	}
}
