using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>追加表示設定のシリアライズを行うManagerクラスのインターフェース</summary>
    public interface IAdditionalDispSettingManager
    {
        /// <summary>追加表示設定情報をシリアライズする</summary>
        void Serialize(追加表示設定 追加表示設定);

        /// <summary>デシリアライズした追加表示設定情報を返す</summary>
        /// <returns>デシリアライズした情報</returns>
        追加表示設定 Deserialize();
    }
}
