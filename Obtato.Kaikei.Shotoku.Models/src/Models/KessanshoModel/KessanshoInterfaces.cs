using System;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    public interface IModelBase : IDisposable
    {
    }

    /// <summary>
    /// 決算書モデルの基底
    /// </summary>
    public interface IKessanshoModelBase : IDisposable
    {
        /// <summary>特別勘定使用有無をセットする</summary>
        void Set_特別勘定使用有無();

        /// <summary>控除額をセットする</summary>
        void Set_控除額();

        /// <summary>青色申告特別控除前の所得金額を取得する</summary>
        decimal? Get_青色申告特別控除前の所得金額();

        /// <summary>本年分の不動産所得の金額をセットする</summary>
        void Set_本年分の不動産所得の金額();

        /// <summary>帳票ごとにDL方法を切り替え</summary>
        void ChangeModel();

        /// <summary>プロキシを更新します</summary>
        void InitializeProxy();

        IKessanshoDataCheck KessanshoDataCheck { get; set; }

        I帳票エラー情報 帳票エラー情報 { get; set; }

        KessanshoAdapterContainer Container { get; set; }
    }

    /// <summary>
    /// 主帳票と副帳票のモデルを持つ親モデル
    /// </summary>
    public interface IParentShinkokuModel
    {
        IKessanshoModelBase MainModel { get; set; }

        IKessanshoModelBase SubModel { get; set; }
    }

    public interface IKessanshoServiceProxy : IKessanshoService, IProxyBase
    {
    }

    public interface IKanjokamokuProxy : IProxyBase, IDisposable
    {
        Data.勘定科目設定 Get(string fieldName);

        bool Set(Data.勘定科目設定 data);
    }

    public interface ITsukibetsuKamokuProxy : IProxyBase, IDisposable
    {
        Data.月別売上勘定科目設定 Get(string fieldName);

        void Set(Data.月別売上勘定科目設定 data);
    }
}
