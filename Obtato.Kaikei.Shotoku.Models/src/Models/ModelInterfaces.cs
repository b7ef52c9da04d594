using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 申告設定のモデル
    /// </summary>
    public interface I申告設定_Model : IDisposable
    {
        void SumUpOutPutMgr();

        void Initialize();

        Data.申告設定.表示設定 表示設定データ読み込み();

        Data.申告設定.控除額設定 控除額データ読み込み();

        Data.申告設定.帳票選択 帳票選択データ読み込み();

        Data.申告設定.事業所情報 事業所データ読み込み();

        string GetMyNumber();

        void SetMyNumber(string bango);

        string GetMyNumberHaigusha();

        void SetMyNumberHaigusha(string bango);

        IEnumerable<string> GetMyNumberFuyoShinzoku();

        void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos);

        IEnumerable<string> GetMyNumberJigyoSenjusha();

        void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos);

        IEnumerable<string> GetMyNumberTaishokusha();

        void SetMyNumberTaishokusha(IEnumerable<string> bangos);

        void SetMyNumberOutputStatus(bool hasOutput);
    }

    /// <summary>
    /// 決算書・申告書に共通する外部データ(帳簿)のチェック
    /// </summary>
    public interface Iデータチェック_Model_外部共通 : IDataCheckBase
    {
        bool 決算書か { get; set; }

        bool データ更新が発生したか { get; }

        void 前期以前の仕訳承認チェック();

        void 今期の仕訳承認チェック();

        void 複合科目のチェック();

        void 未確定勘定科目のチェック();

        void 科目残高バランスのチェック();

        void 科目区分のチェック();

        void 普通償却費のチェック();

        void 利用制限仕訳のチェック();
    }

    public interface IUserLogProxy : IUserLogService, IProxyBase
    {
    }

    public interface IHelpProxy : IHelpService, IProxyBase
    {
    }

    public interface IShinkokuSetteiProxy : IShinkokuSetteiService, IProxyBase
    {
    }

    public interface IShinkokuSetteiProxy_V2_0 : IShinkokuSetteiService_V2_0, IShinkokuSetteiProxy
    {
    }

    public interface IShinkokuSetteiProxy_V3_0 : IShinkokuSetteiService_V3_0, IShinkokuSetteiProxy_V2_0
    {
    }

    public interface IShinkokuSetteiProxy_V4_0 : IShinkokuSetteiService_V4_0, IShinkokuSetteiProxy_V3_0
    {
    }

    public interface IShinkokuSetteiProxy_V5_0 : IShinkokuSetteiService_V5_0, IShinkokuSetteiProxy_V4_0
    {
    }
}
