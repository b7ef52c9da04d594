using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// スマート側に滞留しているデータの状態です。組み合わせて使います。
    /// </summary>
    [Flags]
    public enum StayDataState
    {
        /// <summary>滞留データなし</summary>
        NoneData = 0,
        /// <summary>取込前の画像がある</summary>
        ImportImage = 1,
        /// <summary>取引がある</summary>
        Dealings = 2,
        /// <summary>会計期間外の画像・取引がある</summary>
        OutOfRangeImageOrDealings = 4,
        /// <summary>未ダウンロードの取引がある</summary>
        NotDownloadedDealing = 8,
        /// <summary>確定できない画像・取引がある</summary>
        UnabledConfirmedImageOrDealings = 16,
    }

    /// <summary>
    /// スマート連携の処理モードです(SmartOperationOption.SmartMode の値)。
    /// </summary>
    public enum SmartMode
    {
        /// <summary>ブラウザモード</summary>
        Browser = 0,
        /// <summary>デスクトップモード</summary>
        Desktop = 1,
    }
}
