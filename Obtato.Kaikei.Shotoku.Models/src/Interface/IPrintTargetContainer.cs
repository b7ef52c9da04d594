using Obtato.CommonApp.Print.Window;

namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>プリントターゲットのコンテナインタフェース</summary>
    public interface IPrintTargetContainer
    {
        /// <summary>IPrintTargetインターフェイスをリストに追加する</summary>
        /// <param name="item">IPrintTargetインターフェイス</param>
        void Add(IPrintTarget item);

        /// <summary>リストを消去する</summary>
        void Clear();
    }
}
