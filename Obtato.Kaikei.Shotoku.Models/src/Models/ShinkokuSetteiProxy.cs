/*
 * Forwards each filing-settings operation to the IShinkokuSetteiService contract, using the
 * endpoint that the constructor passes to ProxyBase. Each method hands CallService a lambda. The
 * lambda receives the channel from the base class and calls the contract operation with the same
 * name, passing the method's arguments through unchanged. Methods that return a value use the
 * generic CallService<T> and return the service's result as is. Void methods use the non-generic
 * overload. The class keeps no state of its own beyond what the base class holds.
 */
using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models
{
  [Obsolete("旧バージョンとの互換のためだけに残しています。移行完了後に削除されます。テストコード以外では使用しないでください")]
  public class ShinkokuSetteiProxy : ProxyBase<IShinkokuSetteiService>, IShinkokuSetteiProxy
  {
    /// <summary>
    /// The endpoint is chosen here once, by passing ServiceEndpoint.ShinkokuSetteiService to the
    /// base constructor, and every call on this instance goes through it.
    /// </summary>
    public ShinkokuSetteiProxy()
      : base(ServiceEndpoint.ShinkokuSetteiService)
    {
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// 帳票の出力管理を統合します
    /// </summary>
    /// <remarks>V1.0 と V2.1 以降の帳票管理フォルダを統合します．</remarks>
    public void SumUpOutPutMgr()
    {
      // Channel is the parameter that CallService supplies when it runs the lambda, not a field of
      // this class.
      CallService(
        Channel =>
        {
          Channel.SumUpOutPutMgr();
        }
        );
    }

    /// <summary>
    /// [タスク実行時の初期化] モジュールの処理を行います。
    /// </summary>
    public void Initialize()
    {
      CallService(
        Channel =>
        {
          Channel.Initialize();
        }
        );
    }

    /// <summary>
    /// 依頼税理士データを読み込みます。
    /// </summary>
    public Data.申告設定.依頼税理士 LoadZeirishiData()
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.依頼税理士>(
        Channel =>
        {
          return Channel.LoadZeirishiData(); ;
        }
        );
    }

    /// <summary>
    /// 控除額のデータを読み込みます。
    /// </summary>
    public Data.申告設定.控除額設定 LoadKojoAmountSetting()
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定>(
        Channel =>
        {
          return Channel.LoadKojoAmountSetting();
        }
        );
    }

    /// <summary>
    /// 控除額のデータを保存します。
    /// </summary>
    public void SaveKojoAmouontData(Data.申告設定.控除額設定 data)
    {
      CallService(
        Channel =>
        {
          Channel.SaveKojoAmouontData(data);
        }
        );
    }

    /// <summary>
    /// 事業主のデータを取りこみます。
    /// </summary>
    public Data.申告設定.事業主 ImportJigyoshuData(Data.申告設定.事業主 data)
    {
      // The argument goes to the service, and the caller gets back whatever object the service
      // returns.
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.事業主>(
        Channel =>
        {
          return Channel.ImportJigyoshuData(data);
        }
        );
    }

    /// <summary>
    /// 事業主データを読み込みます。
    /// </summary>
    public Data.申告設定.事業主 LoadJigyoshuData()
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.事業主>(
        Channel =>
        {
          return Channel.LoadJigyoshuData();
        }
        );
    }

    /// <summary>
    /// 事業所情報を取り込みます。
    /// </summary>
    public Data.申告設定.事業所情報 ImportJigyoshoData(Data.申告設定.事業所情報 data)
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.事業所情報>(
        Channel =>
        {
          return Channel.ImportJigyoshoData(data);
        }
        );
    }

    /// <summary>
    /// 事業所データを読み込みます。
    /// </summary>
    public Data.申告設定.事業所情報 LoadJigyoshoData()
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.事業所情報>(
        Channel =>
        {
          return Channel.LoadJigyoshoData();
        }
        );
    }

    /// <summary>
    /// 申告設定のデータを保存します。
    /// </summary>
    public bool SaveAll(Data.申告設定.事業主 jigyoshu, Data.申告設定.依頼税理士 zeirishi, Data.申告設定.事業所情報 jigyosho, Data.申告設定.表示設定 display, Data.申告設定.控除額設定 kojo)
    {
      // All five settings objects travel in one service call, and the true or false result comes
      // from the service, not from anything checked here.
      return CallService<bool>(
        Channel =>
        {
          return Channel.SaveAll(jigyoshu, zeirishi, jigyosho, display, kojo);
        }
        );
    }

    /// <summary>
    /// 表示設定データを読み込みます。
    /// </summary>
    public Data.申告設定.表示設定 LoadDisplaySetting()
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.表示設定>(
        Channel =>
        {
          return Channel.LoadDisplaySetting();
        }
        );
    }

    /// <summary>
    /// 控除額データの変更を破棄します。
    /// </summary>
    public void TeardownKojoAmountSettingChange()
    {
      // No arguments are sent, so any pending changes it discards are held on the service side.
      CallService(
        Channel =>
        {
          Channel.TeardownKojoAmountSettingChange();
        }
        );
    }

    /// <summary>
    /// 控除額のデータを読み込みます。
    /// </summary>
    public Data.申告設定.控除額設定 LoadKojoAmountWithoutRefresh()
    {
      return CallService<Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定>(
        Channel =>
        {
          return Channel.LoadKojoAmountWithoutRefresh();
        }
        );
    }

    /// <summary>
    /// 青色申告特別控除設定変更
    /// </summary>
    /// <param name="data">控除額設定</param>
    public void ChangeAoiroTokubetuKojoSetting(Data.申告設定.控除額設定 data)
    {
      // This is a void call, so the caller gets no result beyond any exception that CallService
      // lets through.
      CallService(
        Channel =>
        {
          Channel.ChangeAoiroTokubetuKojoSetting(data);
        });
    }
  }

}
