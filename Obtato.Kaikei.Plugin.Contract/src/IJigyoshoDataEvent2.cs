namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// 業者データ更新イベントを受け取るインターフェースの拡張版
	/// </summary>
    public interface IJigyoshoDataEvent2 : IJigyoshoDataEvent
    {
        /// <summary>
        /// 繰越開始イベント
        /// </summary>
        void OnKurikoshiBegin();

        /// <summary>
        /// 繰越終了イベント
        /// </summary>
        void OnKurikoshiEnd();
    }
}
