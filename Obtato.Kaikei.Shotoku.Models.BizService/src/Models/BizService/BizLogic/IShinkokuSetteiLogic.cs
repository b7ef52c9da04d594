using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

using IObtatoServiceContract = Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 申告書設定ロジッククラス
    /// </summary>
    public interface IShinkokuSetteiLogic : IDisposable
    {
        /// <summary>
        /// 会計.NETメジャーバージョン
        /// </summary>
        int KaikeiMajorVersion { get; set; }

        /// <summary>
        /// 会計.NETマイナーバージョン
        /// </summary>
        int KaikeiMinorVersion { get; set; }

        /// <summary>
        /// 所得税出力管理クラスの集計を実行する。
        /// </summary>
        void SumUpOutPutMgr();

        /// <summary>
        /// マネージャーのインスタンスを初期化し、RefrenceTableで参照するデータを含めて、全て変更する。
        /// </summary>		
        void Initialize();

        /// <summary>
        /// 依頼税理士のデータを取得する。
        /// </summary>
        /// <returns>依頼税理士のデータ</returns>
        申告設定.依頼税理士 LoadZeirishiData();

        /// <summary>
        ///控除額設定を取得し、各項目の名称を変更して読み込み返す。
        ///所得控除額を、合計所得の額の区分毎にDBに分けて保存しているので、
        ///それを合計した値をもたせたクラスを構築して返す。
        /// </summary>
        /// <returns>インスタンス Data.申告設定.控除額設定 クラス</returns>
        申告設定.控除額設定 LoadKojoAmountSetting();

        /// <summary>
        /// 所得控除額の設定をDBに保存する。
        /// </summary>
        /// <param name="控除額設定">設定クラス</param>
        void SaveKojoAmouontData(申告設定.控除額設定 控除額設定);

        /// <summary>
        /// 事業主画面に必要なデータを数値データ取得パッケージから受け取り、
        /// ビジネスロジック層の事業主画面用クラスのレスポンスデータに入れて返す。
        /// </summary>
        /// <param name="data">
        /// 事業所所得者名義人パッケージのDiff11レコードから返される値を
        /// ビジネスロジック層に返すクラスに格納したものとして受け取る。
        /// </param>
        /// <returns>入力フォーム画面 クラスデータ</returns>
        申告設定.事業主 ImportJigyoshuData(申告設定.事業主 data);

        /// <summary>
        /// 事業主の設定を取得し、所得税確定申告書で扱うデータに併せて、プロパティの値を変換して返す。
        /// </summary>
        /// <returns>事業主設定</returns>
        申告設定.事業主 LoadJigyoshuData();

        /// <summary>
        ///  事業所の情報を数値データ取得パッケージから受け取り、
        ///  ビジネスロジック層の事業所情報设定画面用クラスのレスポンスデータに入れて返す。
        /// </summary>
        /// <param name="data">入力フォーム画面 クラスデータ</param>
        /// <returns>インスタンス 事業所情報クラス</returns>
        /// <remarks>Diff11が無いのでDiff7から拾う。</remarks>
        申告設定.事業所情報 ImportJigyoshoData(申告設定.事業所情報 data);

        /// <summary>
        /// 事業所情報の設定を取得し、所得税確定申告書で扱うデータに併せて、プロパティの値を変換して返す。
        /// </summary>
        /// <returns>事業所情報</returns>
        申告設定.事業所情報 LoadJigyoshoData();

        /// <summary>
        /// 事業主、依頼税理士、事業所所得者の入力フォームの情報を保存する。
        /// </summary>
        /// <param name="事業主">事業主レスポンスデータ</param>
        /// <param name="依頼税理士">依頼税理士レスポンスデータ</param>
        /// <param name="事業所情報">事業所情報レスポンスデータ</param>
        /// <param name="表示設定">表示設定クラスデータ</param>
        /// <param name="控除額設定">控除額設定クラスデータ</param>
        /// <param name="帳票選択">帳票選択クラスデータ</param>
        /// <returns>処理成否 true:成功</returns>
        bool SaveAll(申告設定.事業主 事業主, 申告設定.依頼税理士 依頼税理士, 申告設定.事業所情報 事業所情報, 申告設定.表示設定 表示設定, 申告設定.控除額設定 控除額設定, 申告設定.帳票選択 帳票選択);

        /// <summary>
        /// This overload has no form selection argument, so the form selection is left out of this
        /// save.
        /// </summary>
        bool SaveAll(申告設定.事業主 事業主, 申告設定.依頼税理士 依頼税理士, 申告設定.事業所情報 事業所情報, 申告設定.表示設定 表示設定, 申告設定.控除額設定 控除額設定);    

        /// <summary>
        /// 表示設定を取得する。
        /// </summary>
        /// <returns>表示設定クラス</returns>
        申告設定.表示設定 LoadDisplaySetting();

        /// <summary>
        /// 控除額設定変更処理の後処理を行う。
        /// </summary>
        /// <remarks>本処理は、IContext.OnTerminateから呼ばれる。</remarks>
        void TeardownKojoAmountSettingChange();

        /// <summary>
        ///控除額設定を取得し、各項目の名称を変更して読み込み返す。
        ///所得控除額を、合計所得の額の区分毎にDBに分けて保存しているので、
        ///それを合計した値をもたせたクラスを構築して返す。
        /// </summary>
        /// <remarks>ツールバー左の青色特別控除ボタン押下時以外に使用してください。</remarks>
        /// <returns>控除額設定</returns>
        申告設定.控除額設定 LoadKojoAmountWithoutRefresh();

        /// <summary>
        /// 青色特別控除の変更を管理するCacheを更新する。
        /// </summary>
        /// <param name="控除額設定">初期化クラス</param>
        void ChangeAoiroTokubetuKojoSetting(申告設定.控除額設定 控除額設定);

        /// <summary>
        /// 帳票選択を取得する。
        /// </summary>
        /// <returns>帳票選択クラス</returns>
        申告設定.帳票選択 LoadChohyoSetting();	

        /// <summary>
        /// 操作ナビの設定を取得する。
        /// </summary>
        /// <returns>操作ナビ</returns>
        Data.操作ナビ LoadNavi();

        /// <summary>
        /// 操作ナビの設定を保存する。
        /// </summary>
        /// <param name="data">操作ナビ</param>
        void SaveNavi(Data.操作ナビ data);
	
        /// <summary>
        /// 所得明細表のバージョンを設定する。
        /// </summary>
        int Version { set; }

        /// <summary>
        /// Gets the individual number for the filer. The spouse, dependant and full-time worker
        /// numbers each have their own pair below.
        /// </summary>
        string GetMyNumber();
        /// <summary>
        /// Stores the number for the filer, replacing any earlier value.
        /// </summary>
        void SetMyNumber(string bango);

        /// <summary>
        /// Gets the number for the spouse.
        /// </summary>
        string GetMyNumberHaigusha();
        /// <summary>
        /// Stores the number for the spouse.
        /// </summary>
        void SetMyNumberHaigusha(string bango);

        /// <summary>
        /// Numbers are returned in order, one for each dependant.
        /// </summary>
        IEnumerable<string> GetMyNumberFuyoShinzoku();
        /// <summary>
        /// Numbers are passed in the same order in which they are read back.
        /// </summary>
        void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos);

        /// <summary>
        /// Numbers are returned in order, one for each full-time worker.
        /// </summary>
        IEnumerable<string> GetMyNumberJigyoSenjusha();
        /// <summary>
        /// Numbers are passed in order, matching the getter.
        /// </summary>
        void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos);

        /// <summary>
        /// マイナンバーの出力ステータスを更新する
        /// （画面を閉じた時などに、需要が無くなったマイナンバーを非出力状態とする）
        /// </summary>
        void SetMyNumberOutputStatus(bool hasOutput);

        /// <summary>
        /// 納税地の種別を登録する
        /// </summary>
        void SetNozeichiShubetsu(申告書BPage1納税地種別? value);

        /// <summary>
        /// 個人区分の個人番号のサービスメソッド
        /// </summary>
        string GetKojinBango(string category, int index);

        /// <summary>
        /// 個人区分の個人番号のサービスメソッド
        /// </summary>
        void SetKojinBango(string category, int index, string value);
    }	
}
