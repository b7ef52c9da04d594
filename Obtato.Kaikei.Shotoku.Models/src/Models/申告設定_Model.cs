/*
 * Stands between callers and the settings proxy, and most methods pass straight through to
 * IShinkokuSetteiProxy_V5_0. Display settings come from three sources. Additional settings are
 * deserialized by addDispMgr, and IME overrides are read from the current user's registry when the
 * second command-line argument is an integer. The remaining fields are copied from the service
 * result. Saving sends only the copied base display fields to the service. After a successful
 * save, it serializes the V2_0 additional settings through addDispMgr and raises DataReloadEvent.
 * Dispose closes the proxy and sets it to null, so any later delegating call throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;

using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.Models {
  /// <summary>
  /// データ層とのやりとりを行うクラスです。
  /// </summary>
  public class 申告設定_Model : I申告設定_Model, IDisposable {

    /// <summary>
    /// プロキシを取得・設定します。<br/>
    /// </summary>
    private IShinkokuSetteiProxy_V5_0 proxy;
    /// <summary>
    /// Reads the additional display settings in 表示設定データ読み込み and writes them in SaveAllInner. The
    /// service never sees these values.
    /// </summary>
    private IAdditionalDispSettingManager addDispMgr;

    /// <summary>
    /// <see cref="申告設定_Model"/> クラスの新しいインスタンスを初期化します。
    /// </summary>
    public 申告設定_Model() {
      // The other constructors take injected instances in place of these concrete ones.
      this.proxy = new ShinkokuSetteiProxy_V5_0();
      this.addDispMgr = new AdditionalDispSettingManager();
    }

    /// <summary>
    /// <see cref="申告設定_Model"/> クラスの新しいインスタンスを初期化します。
    /// </summary>
    /// <param name="proxy">
    /// プロキシ。
    /// </param>
    public 申告設定_Model(IShinkokuSetteiProxy_V5_0 proxy) {
      this.proxy = proxy;
      this.addDispMgr = new AdditionalDispSettingManager();
    }

    /// <summary>
    /// <see cref="申告設定_Model"/> クラスの新しいインスタンスを初期化します。
    /// </summary>
    /// <param name="proxy">プロキシ。</param>
    /// <param name="addDispMgr">追加表示設定マネージャー</param>
    public 申告設定_Model(IShinkokuSetteiProxy_V5_0 proxy, IAdditionalDispSettingManager addDispMgr) {
      this.proxy = proxy;
      // Neither argument is checked for null, so a null here fails only at first use.
      this.addDispMgr = addDispMgr;
    }

    /// <summary>
    /// 帳票の出力管理を統合します
    /// </summary>
    /// <remarks>V1.0 と V2.1 以降の帳票管理フォルダを統合します．</remarks>
    public void SumUpOutPutMgr() {
      this.proxy.SumUpOutPutMgr();
    }

    /// <summary>
    /// [タスク実行時の初期化] モジュールの処理を行います。
    /// </summary>
    public void Initialize() {
      this.proxy.Initialize();
    }

    /// <summary>
    /// 事業主データを読み込みます。
    /// </summary>
    public 事業主 事業主データ読み込み() {
      return this.proxy.LoadJigyoshuData();
    }

    /// <summary>
    /// 事業主のデータを取りこみます。
    /// </summary>
    /// <param name="data">事業主データ。</param>
    public 事業主 事業主データ取り込み(事業主 data) {
      var copy = proxy.ImportJigyoshuData(data);
      // The caller's object and the service result both go to DataCopyUtility.Copy, and Copy's
      // return value goes back to the caller, not the raw service result.
      return Library.DataCopy.DataCopyUtility.Copy(data, copy);
    }

    /// <summary>
    /// 依頼税理士データを読み込みます。
    /// </summary>
    public 依頼税理士 依頼税理士データ読み込み() {
      return this.proxy.LoadZeirishiData();
    }

    /// <summary>
    /// 事業所データを読み込みます。
    /// </summary>
    public 事業所情報 事業所データ読み込み() {
      return this.proxy.LoadJigyoshoData();
    }

    /// <summary>
    /// 事業所情報を取り込みます。
    /// </summary>
    public 事業所情報 事業所データ取り込み(事業所情報 data) {
      var copy = this.proxy.ImportJigyoshoData(data);
      return Library.DataCopy.DataCopyUtility.Copy(data, copy);
    }

    /// <summary>
    /// 表示設定の各データを読み込みます。
    /// </summary>
    public 表示設定 表示設定データ読み込み() {
      // The result is always a 表示設定_V2_0, so SaveAllInner later recognises it and serializes its
      // 追加表示設定.
      var retData = new 表示設定_V2_0();
      retData.追加表示設定 = this.addDispMgr.Deserialize();
      // The default is true, and it is set to false only when GetImeSettings finds the registry
      // values.
      retData.追加表示設定.IME設定有効 = true;
      var original = this.proxy.LoadDisplaySetting();

      // 引数にイ改版の値が指定されていたら、イ改の設定を読み込んで上書きする
      string[] args = System.Environment.GetCommandLineArgs();
      int majorVersion = 0;
      // args[0] is the executable path, so args[2] is the second real argument. For example, "16"
      // gives majorVersion 16 and the registry key Software\Obtato\Kaikei\8.0\Biz\Option.
      if (args.Length >= 3 && int.TryParse(args[2], out majorVersion)) {
        int option = 0;
        int imeControl = 0;
        if (GetImeSettings(majorVersion, ref option, ref imeControl)) {
          retData.追加表示設定.IME設定有効 = false;
          // A value of 0 maps to false, and any nonzero value maps to true.
          retData.追加表示設定.文字入力方法設定 = (option == 0) ? false : true;
          retData.追加表示設定.IME設定 = imeControl == 0 ? false : true;
        }
      }

      // Only the base fields are taken from the service result, so 追加表示設定 keeps the values built
      // above.
      Copy表示設定(retData, original);

      return retData;
    }

    /// <summary>
    /// Returns false and leaves both ref arguments unchanged when the key or the ImeOption value is
    /// missing. ImeOption must be stored as a 32-bit integer, and Option must be a binary value of
    /// at least five bytes, or the casts and indexing throw.
    /// </summary>
    public static bool GetImeSettings(int kaikeiVer, ref int imeOption, ref int imeControl) {
      Microsoft.Win32.RegistryKey _key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Obtato\Kaikei\{0}\Biz\Option", GetInternalVersion(kaikeiVer)));
      if (_key == null) {
        return false;
      }
      var valueNames = new System.Collections.Generic.List<string>(_key.GetValueNames());
      if (_key != null && valueNames.Contains("ImeOption")) {
        imeOption = (Int32)_key.GetValue("ImeOption");

        byte[] optionbytes = (byte[])_key.GetValue("Option");
        // imeControl is the fifth byte, index 4, of the Option binary value.
        imeControl = optionbytes[4];

        return true;
      }
      return false;
    }

    /// <summary>
    /// For example, 16 gives "8.0" and 8 gives "0.0".
    /// </summary>
    private static string GetInternalVersion(int majorVersion) {
      // イ改の社内バージョンはメジャーバージョンよりも 8 小さい
      return (majorVersion - 8).ToString() + ".0";
    }

    /// <summary>
    /// Copies exactly eleven fields. Any other member, including 追加表示設定 on a 表示設定_V2_0, is left as
    /// it is in dst.
    /// </summary>
    private void Copy表示設定(表示設定 dst, 表示設定 src) {
      dst.マイナス値の表示 = src.マイナス値の表示;
      dst.会計期間_至 = src.会計期間_至;
      dst.会計期間_自 = src.会計期間_自;
      dst.携帯電話番号1 = src.携帯電話番号1;
      dst.携帯電話番号2 = src.携帯電話番号2;
      dst.携帯電話番号3 = src.携帯電話番号3;
      dst.事業種別 = src.事業種別;
      dst.申告区分 = src.申告区分;
      dst.提出日 = src.提出日;
      dst.不動産兼業か = src.不動産兼業か;
      dst.不動産所得用紙貸借空欄印刷設定 = src.不動産所得用紙貸借空欄印刷設定;
    }


    /// <summary>
    /// 申告設定のデータを保存します。
    /// </summary>
    /// <param name="事業主">事業主情報</param>
    /// <param name="依頼税理士">依頼税理士情報</param>
    /// <param name="事業所情報">事業所情報</param>
    /// <param name="表示設定">表示設定情報</param>
    /// <param name="控除額設定">控除額設定情報</param>
    /// <returns>true: データがサーバへの保存成功、false: データがサーバへの保存失敗</returns>
    [Obsolete("このメソッドでは帳票選択設定が保存できません。引数が6つの方を使用してください")]
    public bool 申告設定保存(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定) {
      // The lambda builds a plain 表示設定 holding only the copied fields, so additional display
      // settings never reach the service.
      Func<bool> func = () => {
        var display = new Data.申告設定.表示設定();
        Copy表示設定(display, 表示設定);

        return proxy.SaveAll(事業主, 依頼税理士, 事業所情報, display, 控除額設定);
      };
      return SaveAllInner(func, 表示設定);
    }

    /// <summary>
    /// Additional settings are persisted and the event is raised only when saveFunc returns true.
    /// </summary>
    private bool SaveAllInner(Func<bool> saveFunc, 表示設定 表示設定) {
      var result = saveFunc();
      if (result) {
        if (表示設定 is 表示設定_V2_0) {
          try {
            // Exceptions from Serialize are swallowed, so a failed local write still leaves the
            // result true and the event still fires.
            this.addDispMgr.Serialize(表示設定.AsV20().追加表示設定);
          } catch { }
        }

        // The field is null when nothing has subscribed.
        if (DataReloadEvent != null) {
          DataReloadEvent(this, new EventArgs());
        }
      }
      return result;
    }


    /// <summary>
    /// 控除額のデータを読み込みます。（表示用）
    /// </summary>
    /// <returns>カスタムオブジェクト Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定</returns>
    public 控除額設定 控除額データ読み込み() {
      return proxy.LoadKojoAmountSetting();
    }

    /// <summary>
    /// 控除額のデータを読み込みます。
    /// </summary>
    /// <returns>カスタムオブジェクト Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定</returns>
    public 控除額設定 控除額設定読み込み_キャッシュ更新なし() {
      return proxy.LoadKojoAmountWithoutRefresh();
    }

    /// <summary>
    /// 控除額のデータを保存します。<br/>
    /// </summary>
    /// <param name="控除額設定">
    /// 申告設定.控除額設定 控除額設定
    /// </param>
    public void 控除額データ保存(控除額設定 控除額設定) {
      this.proxy.SaveKojoAmouontData(控除額設定);
    }

    public void 控除額データ変更破棄() {
      proxy.TeardownKojoAmountSettingChange();
    }

    /// <summary>
    /// 青色申告特別控除設定の変更を行います。
    /// </summary>
    /// <param name="控除額設定">控除額設定</param>
    public void 青色申告特別控除設定変更(控除額設定 控除額設定) {
      this.proxy.ChangeAoiroTokubetuKojoSetting(控除額設定);
    }

    /// <summary>
    /// 申告設定のデータを保存します。
    /// </summary>
    /// <param name="事業主">事業主情報</param>
    /// <param name="依頼税理士">依頼税理士情報</param>
    /// <param name="事業所情報">事業所情報</param>
    /// <param name="表示設定">表示設定情報</param>
    /// <param name="控除額設定">控除額設定情報</param>
    /// <param name="帳票選択">帳票選択設定情報</param>
    /// <returns>true: データがサーバへの保存成功、false: データがサーバへの保存失敗</returns>
    public bool 申告設定保存(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定, 帳票選択 帳票選択) {
      Func<bool> func = () => {
        var display = new Data.申告設定.表示設定();
        Copy表示設定(display, 表示設定);
        // This is the same flow as the five-argument overload, with 帳票選択 also passed to SaveAll.
        return proxy.SaveAll(事業主, 依頼税理士, 事業所情報, display, 控除額設定, 帳票選択);
      };
      return SaveAllInner(func, 表示設定);
    }

    /// <summary>
    /// 帳票選択設定を読み込みます。
    /// </summary>
    public 帳票選択 帳票選択データ読み込み() {
      return this.proxy.LoadChohyoSetting();
    }
  
    /// <summary>
    /// リソースを解放します。
    /// </summary>
    public void Dispose() {
      // The null check makes a repeated Dispose harmless. addDispMgr is not released here.
      if (this.proxy != null) {
        this.proxy.Close();
        this.proxy = null;
      }
    }

    /// <summary>
    /// /ナビゲーション操作のデータを読み込みます。
    /// </summary>
    public Data.操作ナビ LoadNavi() {
      return proxy.LoadNavi();
    }

    /// <summary>
    /// /ナビゲーション操作のデータを保存します。
    /// </summary>
    public void SaveNavi( Data.操作ナビ data ) {
      proxy.SaveNavi( data );
    }

    #region マイナンバー保存

    /// <summary>
    /// 個人番号を取得します。
    /// </summary>
    public string GetMyNumber() {
      return proxy.GetMyNumber();
    }

    /// <summary>
    /// 個人番号を保存します。
    /// </summary>
    public void SetMyNumber(string bango) {
      proxy.SetMyNumber(bango);
    }

    /// <summary>
    /// 配偶者の個人番号を取得します。
    /// </summary>
    public string GetMyNumberHaigusha() {
      return proxy.GetMyNumberHaigusha();
    }

    /// <summary>
    /// 配偶者の個人番号を保存します。
    /// </summary>
    public void SetMyNumberHaigusha(string bango) {
      proxy.SetMyNumberHaigusha(bango);
    }

    /// <summary>
    /// 扶養親族の個人番号の一覧を取得します。
    /// </summary>
    public IEnumerable<string> GetMyNumberFuyoShinzoku() {

      return proxy.GetMyNumberFuyoShinzoku();
    }

    /// <summary>
    /// 扶養親族の個人番号の一覧を保存します。
    /// </summary>
    public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos) {
      proxy.SetMyNumberFuyoShinzoku(bangos);
    }

    /// <summary>
    /// 事業専従者の個人番号の一覧を取得します。
    /// </summary>
    /// <returns>番号の列挙</returns>
    public IEnumerable<string> GetMyNumberJigyoSenjusha() {
      return this.proxy.GetMyNumberJigyoSenjusha();
    }

    /// <summary>
    /// 事業専従者の個人番号の一覧を保存します。
    /// </summary>
    /// <param name="bangos">番号の列挙</param>
    public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos) {
      this.proxy.SetMyNumberJigyoSenjusha(bangos);
    }

    /// <summary>
    /// 退職者の個人番号を取得します
    /// </summary>
    /// <returns>番号の列挙</returns>
    public IEnumerable<string> GetMyNumberTaishokusha() {
      // Yields eleven numbers, indices 0 through 10. The iterator is lazy, so each proxy call
      // happens during enumeration and is repeated on every new enumeration.
      for (int i = 0; i <= 10; ++i) {
        yield return this.proxy.GetKojinBango("退職者", i);
      }
    }

    /// <summary>
    /// 退職者の個人番号の一覧を保存します
    /// </summary>
    public void SetMyNumberTaishokusha(IEnumerable<string> bangos) {
      var i = 0;
      // Each number is stored at its position in the sequence, starting at 0, and indices past the
      // last item are left untouched.
      foreach (string bango in bangos) {
        this.proxy.SetKojinBango("退職者", i++, bango);
      }
    }

    public void SetMyNumberOutputStatus(bool hasOutput) {
      proxy.SetMyNumberOutputStatus( hasOutput );
    }

    /// <summary>
    /// 納税地種別を書き込む
    /// </summary>
    public void SetNozeichiShubetsu(申告書BPage1納税地種別? value) {
      proxy.SetNozeichiShubetsu( value );
    }

    #endregion

    /// <summary>
    /// Raised only by SaveAllInner after a successful save.
    /// </summary>
    public event EventHandler DataReloadEvent;
  }
}
