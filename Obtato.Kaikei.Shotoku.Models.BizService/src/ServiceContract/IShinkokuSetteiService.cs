using System;
using System.Collections.Generic;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    using static Obtato.Kaikei.Shotoku.Data.申告設定;

    /// <summary>
    /// 申告設定サービス。Each version adds to the one before; the proxies of a later version reach the
    /// earlier members through these base contracts.
    /// </summary>
    [ServiceContract]
    public interface IShinkokuSetteiService : IDisposable
    {
        [OperationContract]
        void SumUpOutPutMgr();

        [OperationContract]
        void Initialize();

        [OperationContract]
        依頼税理士 LoadZeirishiData();

        [OperationContract]
        控除額設定 LoadKojoAmountSetting();

        [OperationContract]
        void SaveKojoAmouontData(控除額設定 data);

        [OperationContract]
        事業主 ImportJigyoshuData(事業主 data);

        [OperationContract]
        事業主 LoadJigyoshuData();

        [OperationContract]
        事業所情報 ImportJigyoshoData(事業所情報 data);

        [OperationContract]
        事業所情報 LoadJigyoshoData();

        [OperationContract]
        bool SaveAll(事業主 jigyoshu, 依頼税理士 zeirishi, 事業所情報 jigyosho, 表示設定 display, 控除額設定 kojo);

        [OperationContract]
        表示設定 LoadDisplaySetting();

        [OperationContract]
        void TeardownKojoAmountSettingChange();

        [OperationContract]
        控除額設定 LoadKojoAmountWithoutRefresh();

        [OperationContract]
        void ChangeAoiroTokubetuKojoSetting(控除額設定 data);
    }

    /// <summary>
    /// 申告設定サービス 2.0: form selection and the navigation.
    /// </summary>
    [ServiceContract]
    public interface IShinkokuSetteiService_V2_0 : IShinkokuSetteiService
    {
        // An operation name is unique within a contract and its bases.
        [OperationContract(Name = "SaveAll_V2_0")]
        bool SaveAll(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定, 帳票選択 帳票選択);

        [OperationContract]
        帳票選択 LoadChohyoSetting();

        [OperationContract]
        操作ナビ LoadNavi();

        [OperationContract]
        void SaveNavi(操作ナビ data);
    }

    /// <summary>
    /// 申告設定サービス 3.0: the individual numbers.
    /// </summary>
    [ServiceContract]
    public interface IShinkokuSetteiService_V3_0 : IShinkokuSetteiService_V2_0
    {
        [OperationContract]
        string GetMyNumber();

        [OperationContract]
        void SetMyNumber(string bango);

        [OperationContract]
        string GetMyNumberHaigusha();

        [OperationContract]
        void SetMyNumberHaigusha(string bango);

        [OperationContract]
        IEnumerable<string> GetMyNumberFuyoShinzoku();

        [OperationContract]
        void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos);

        [OperationContract]
        IEnumerable<string> GetMyNumberJigyoSenjusha();

        [OperationContract]
        void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos);
    }

    /// <summary>
    /// 申告設定サービス 4.0
    /// </summary>
    [ServiceContract]
    public interface IShinkokuSetteiService_V4_0 : IShinkokuSetteiService_V3_0
    {
        [OperationContract]
        void SetMyNumberOutputStatus(bool hasOutput);
    }

    /// <summary>
    /// 申告設定サービス 5.0
    /// </summary>
    [ServiceContract]
    public interface IShinkokuSetteiService_V5_0 : IShinkokuSetteiService_V4_0
    {
        [OperationContract]
        void SetNozeichiShubetsu(申告書BPage1納税地種別? value);

        [OperationContract]
        string GetKojinBango(string category, int index);

        [OperationContract]
        void SetKojinBango(string category, int index, string value);
    }
}
