/*
 * Loads one of four 売上 or 仕入 detail lists of the 収支内訳書 or 青色申告決算書 into a
 * UriageShiireMeisaiViewData, and writes the edits back into the same page. LoadData must run
 * first: it parses the tag into _meisaiType and the reduced-rate mode, and the later methods
 * (Update, ShowHelp, SupportWebAPI, GetOperationTargetId) branch on that stored type. Each row
 * becomes a UriageShiireMeisaiModel holding a reference back to this presenter. Help display and
 * resource lookups go through the view, and help use is logged through the WriteOperationLogEvent
 * taken from the event aggregator.
 */
using System;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 売上（収入）金額内訳/仕入（販売源価格）金額内訳
    /// </summary>
    public class UriageShiireMeisaiPresenter : IUriageShiireMeisaiPresenter
    {
        /// <summary>
        /// Chosen from the first token of the LoadData tag. It decides which page LoadData reads,
        /// what Update writes back and which help topic GetHelpId picks. The values are 0 to 3 in
        /// declaration order.
        /// </summary>
        public enum 明細種別
        {
            // ItemsControl(シート型)に表示している明細の種別

            青色申告決算書_売上 = 0,
            青色申告決算書_仕入,
            収支内訳書_売上,
            収支内訳書_仕入,
        }


        /// <summary>
        /// Used to resolve 所得税申告書_V2_0 again on each LoadData and Update call.
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// True only when the tag's second token is "うち軽減税率対象"; passed into the ViewData
        /// constructor.
        /// </summary>
        private bool _keigenZeiritsuMode = false;
        /// <summary>
        /// Fetched once in the constructor. ShowHelp publishes help logs on it, and every ViewData
        /// built in LoadData receives it.
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #region "プロパティ"

        /// <summary>
        /// 表示中のビュー
        /// </summary>
        public Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBaseView View
        {
            get;
            private set;
        }

        /// <summary>
        /// ViewModel参照（画面表示用データ）
        /// </summary>
        public UriageShiireMeisaiViewData ViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Viewから閉じる要求があったか
        /// </summary>
        public bool RequestedSlidOut
        {
            get
            {
                // Forwards the view's own flag, which the view sets when Ctrl+Enter closes the
                // board; false while no view is attached.
                return View != null && (View as UriageShiireMeisaiView).RequestedSlidOut;
            }
        }

        /// <summary>
        /// Stays 収支内訳書_売上 until LoadData parses the tag.
        /// </summary>
        private 明細種別 _meisaiType = 明細種別.収支内訳書_売上;

        #endregion

        public UriageShiireMeisaiPresenter(IUnityContainer container, IEventAggregator eventAggregator, IUriageShiireMeisaiView view)
        {
            _container = container;
            this.View = view;

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #region "メソッド"

        /// <summary>
        /// ビュークラスがあるデータから初期化を行う場合に最初に呼ばれる
        /// </summary>
        /// <param name="tag"></param>
        public void LoadData(string tag)
        {
            // The tag is "type" optionally followed by ",うち軽減税率対象". For example,
            // "収支内訳書_仕入,うち軽減税率対象" gives 収支内訳書_仕入 with the mode true, while "青色申告決算書_売上" alone
            // gives the mode false. An unknown first token makes ParseMeisaiType throw
            // ArgumentException.
            var tagArgs = tag.Split(new[] { ',' });

            // Must precede the switch below, because SupportWebAPI and GetOperationTargetId are
            // called inside the ViewData constructors and both branch on _meisaiType.
            _meisaiType = ParseMeisaiType(tagArgs);
            _keigenZeiritsuMode = ParseKeigenZeiritsuMode(tagArgs);

            var data = _container.Resolve<所得税申告書_V2_0>();
            // With no data the method returns before ViewModel is assigned, and Calculation is
            // never set.
            if (data == null)
            {
                return;
            }

            switch (_meisaiType)
            {
                case 明細種別.収支内訳書_売上:
                    //収支内訳書売上
                    ViewModel = new UriageShiireMeisaiViewData("売上（収入）金額の明細",
                                                               "売上先名",
                                                               "売上（収入）金額",
                                                               "売上（収入）金額の明細の計",
                                                               "上記以外の売上先の計",
                                                               true,
                                                               false,
                                                               _keigenZeiritsuMode,
                                                               GetOperationTargetId(),
                                                               SupportWebAPI(data),
                                                               _writeOperationLogEvent,
                                                               false); //明細が500件未満でも565行目チェック機能使用推奨案内を表示するか.SH独自対応

                    // Only the first page entry, Page2[0], is read; Update writes back to the same
                    // entry.
                    var source = data.収支内訳書_一般用.Page2[0].AsV12();

                    //【29-21】update:25.12/19 軽減税率対象フラグ(BIZ）
                    ViewModel.軽減税率対象額編集可否 = source.売上仕入金額_軽減税率対象_表示チェック;
                    // Only the 収支内訳書 cases take the 軽減税率対象 amount and its edit flag from the page.
                    // The 青色申告決算書 cases hide that footer instead, through 軽減税率対象額可視.
                    ViewModel.軽減税率対象額 = source.売上金額_軽減税率対象;
                    ViewModel.合計金額 = source.売上金額_計;
                    foreach (var item in source.売上金額)
                    {
                        // The 登録番号または法人番号 value is read through the AsV12 view of each item; the
                        // other fields come from the item itself.
                        var wItem = item.AsV12();
                        ViewModel.AddMeisai(new UriageShiireMeisaiModel(
                            wItem.登録番号または法人番号,
                            item.売上先名,
                            item.所在地,
                            item.売上金額,
                            this));
                    }
                    break;
                case 明細種別.青色申告決算書_売上:
                    //青色申告決算書売上
                    ViewModel = new UriageShiireMeisaiViewData("売上（収入）金額の明細",
                                                               "売上先名",
                                                               "売上（収入）金額",
                                                               "売上（収入）金額の明細の計",
                                                               "上記以外の売上先の計",
                                                               true,
                                                               false,
                                                               _keigenZeiritsuMode,
                                                               GetOperationTargetId(),
                                                               SupportWebAPI(data),
                                                               _writeOperationLogEvent,
                                                               false); //明細が500件未満でも565行目チェック機能使用推奨案内を表示するか.SH独自対応

                    // Only 青色申告決算書_売上 appends "（雑収入を含む）" to the label of the "other" total.
                    ViewModel.その他金額合計の項目名 += "（雑収入を含む）";
                    // Hides the 軽減税率対象 footer. The view's OnLoad then collapses both footer rows
                    // and disables that input, and Update writes no 軽減税率対象 amount back for this
                    // type.
                    ViewModel.軽減税率対象額可視 = false;

                    var source2 = data.青色申告決算書_一般用.Page3[0].AsV12();

                    //【29-21】update:25.12/19 軽減税率対象フラグ(BIZ）
                    ViewModel.合計金額 = source2.売上金額_計;
                    foreach (var item in source2.売上金額)
                    {
                        ViewModel.AddMeisai(new UriageShiireMeisaiModel(
                            item.登録番号または法人番号,
                            item.売上先名,
                            item.所在地,
                            item.売上金額,
                            this));
                    }
                    break;
                case 明細種別.収支内訳書_仕入:
                    //収支内訳書仕入
                    ViewModel = new UriageShiireMeisaiViewData("仕入金額の明細",
                                                               "仕入先名",
                                                               "仕入金額",
                                                               "仕入金額の明細の計",
                                                               "上記以外の仕入先の計",
                                                               false,
                                                               true,
                                                               _keigenZeiritsuMode,
                                                               GetOperationTargetId(),
                                                               SupportWebAPI(data),
                                                               _writeOperationLogEvent,
                                                               false); //明細が500件未満でも565行目チェック機能使用推奨案内を表示するか.SH独自対応

                    // Unlike the 売上 case, the page is taken through AsV80 here; rows are still
                    // read through AsV12 for the registration number.
                    var source3 = data.収支内訳書_一般用.Page2[0].AsV80();

                    //【29-21】update:25.12/19 軽減税率対象フラグ(BIZ）
                    ViewModel.軽減税率対象額編集可否 = source3.売上仕入金額_軽減税率対象_表示チェック;
                    ViewModel.軽減税率対象額 = source3.仕入金額_軽減税率対象;
                    ViewModel.合計金額 = source3.仕入金額_計;
                    foreach (var item in source3.仕入金額)
                    {
                        var wItem = item.AsV12();
                        ViewModel.AddMeisai(new UriageShiireMeisaiModel(
                            wItem.登録番号または法人番号,
                            item.仕入先名,
                            item.所在地,
                            item.仕入金額,
                            this));
                    }
                    break;
                case 明細種別.青色申告決算書_仕入:
                    //青色申告決算書仕入
                    ViewModel = new UriageShiireMeisaiViewData("仕入金額の明細",
                                                               "仕入先名",
                                                               "仕入金額",
                                                               "仕入金額の明細の計",
                                                               "上記以外の仕入先の計",
                                                               false,
                                                               true,
                                                               _keigenZeiritsuMode,
                                                               GetOperationTargetId(),
                                                               SupportWebAPI(data),
                                                               _writeOperationLogEvent,
                                                               false); //明細が500件未満でも565行目チェック機能使用推奨案内を表示するか.SH独自対応

                    // As in the 青色 売上 case, the 軽減税率対象 footer is hidden and no reduced-rate amount
                    // is loaded or written back.
                    ViewModel.軽減税率対象額可視 = false;

                    var source4 = data.青色申告決算書_一般用.Page3[0].AsV12();

                    //【29-21】update:25.12/19 軽減税率対象フラグ(BIZ）
                    ViewModel.合計金額 = source4.仕入金額_計;
                    foreach (var item in source4.仕入金額)
                    {
                        ViewModel.AddMeisai(new UriageShiireMeisaiModel(
                            item.登録番号または法人番号,
                            item.仕入先名,
                            item.所在地,
                            item.仕入金額,
                            this));
                    }
                    break;
            }

            // Switched on only after the total and every row are loaded.
            ViewModel.Calculation = true;  //合計計算の開始
        }

        /// <summary>
        /// Reads 会計24_v30_2_以降起動_Bizチェック from the page that matches _meisaiType: Page2 of 収支内訳書 for
        /// both 収支 types, and Page3 of 青色申告決算書 for both 青色 types. A null page view, or a flag not
        /// equal to true, gives false.
        /// </summary>
        private bool SupportWebAPI(所得税申告書_V2_0 data)
        {
            switch (_meisaiType)
            {
                case 明細種別.収支内訳書_売上:
                case 明細種別.収支内訳書_仕入:
                    var shushi = data.収支内訳書_一般用.Page2[0].AsV12();
                    if (shushi != null)
                    {
                        return shushi.会計24_v30_2_以降起動_Bizチェック == true;
                    }
                    return false;
                case 明細種別.青色申告決算書_売上:
                case 明細種別.青色申告決算書_仕入:
                    var aoi = data.青色申告決算書_一般用.Page3[0].AsV12();
                    if (aoi != null)
                    {
                        return aoi.会計24_v30_2_以降起動_Bizチェック == true;
                    }
                    return false;
            }

            return false;
        }

        /// <summary>
        /// データを更新する
        /// </summary>
        public void Update()
        {
            // Writes into the instance resolved now; if none is resolved, the edits are not
            // stored.
            var data = _container.Resolve<所得税申告書_V2_0>();
            if (data == null)
            {
                return;
            }

            switch (_meisaiType)
            {
                case 明細種別.収支内訳書_売上:
                    //収支内訳書売上
                    var shushi = data.収支内訳書_一般用.Page2[0].AsV80();

                    // The ViewModel's その他の金額計 becomes the page's 上記以外 amount. For 収支内訳書 the
                    // 軽減税率対象額 is written as well; the 青色 cases below skip it.
                    shushi.売上金額_上記以外 = ViewModel.その他の金額計;
                    shushi.売上金額_軽減税率対象 = ViewModel.軽減税率対象額;
                    // Row i of 明細リスト overwrites slot i of the page's list, so the page list must
                    // have at least as many entries as 明細リスト. Page slots beyond that count are
                    // left untouched.
                    for (int i = 0; i < ViewModel.明細リスト.Count; ++i)
                    {
                        var model = ViewModel.明細リスト[i];
                        var wItem = shushi.売上金額[i].AsV12();
                        wItem.登録番号または法人番号 = model.登録番号または法人番号;
                        wItem.売上先名 = model.取引先;
                        wItem.所在地 = model.所在地;
                        wItem.売上金額 = model.金額;
                    }
                    break;

                case 明細種別.青色申告決算書_売上:
                    //青色申告決算書売上
                    var aoi = data.青色申告決算書_一般用.Page3[0].AsV12();

                    // No 軽減税率対象 value is written here, matching the footer that LoadData hid for
                    // 青色 cases.
                    aoi.売上金額_上記以外 = ViewModel.その他の金額計;

                    for (int i = 0; i < ViewModel.明細リスト.Count; ++i)
                    {
                        var model = ViewModel.明細リスト[i];
                        var item = aoi.売上金額[i];
                        item.登録番号または法人番号 = model.登録番号または法人番号;
                        item.売上先名 = model.取引先;
                        item.所在地 = model.所在地;
                        item.売上金額 = model.金額;
                    }
                    break;

                case 明細種別.収支内訳書_仕入:
                    //収支内訳書仕入
                    var shushi_shiire = data.収支内訳書_一般用.Page2[0].AsV80();

                    // Same write-back as the 収支 売上 case, using the 仕入 fields of the AsV80 page
                    // view.
                    shushi_shiire.仕入金額_上記以外 = ViewModel.その他の金額計;
                    shushi_shiire.仕入金額_軽減税率対象 = ViewModel.軽減税率対象額;
                    for (int i = 0; i < ViewModel.明細リスト.Count; ++i)
                    {
                        var model = ViewModel.明細リスト[i];
                        var wItem = shushi_shiire.仕入金額[i].AsV12();
                        wItem.登録番号または法人番号 = model.登録番号または法人番号;
                        wItem.仕入先名 = model.取引先;
                        wItem.所在地 = model.所在地;
                        wItem.仕入金額 = model.金額;
                    }
                    break;

                case 明細種別.青色申告決算書_仕入:
                    //青色申告決算書仕入
                    var aoi_shiire = data.青色申告決算書_一般用.Page3[0].AsV12();

                    aoi_shiire.仕入金額_上記以外 = ViewModel.その他の金額計;

                    // Rows map by index into aoi_shiire.仕入金額, under the same length requirement as
                    // the other cases.
                    for (int i = 0; i < ViewModel.明細リスト.Count; ++i)
                    {
                        var model = ViewModel.明細リスト[i];
                        var item = aoi_shiire.仕入金額[i];
                        item.登録番号または法人番号 = model.登録番号または法人番号;
                        item.仕入先名 = model.取引先;
                        item.所在地 = model.所在地;
                        item.仕入金額 = model.金額;
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the help topic for the current list type. It then publishes a Help operation log
        /// only when OpeLogHelp maps that topic to a nonzero id.
        /// </summary>
        public void ShowHelp()
        {
            var helpTopicId = GetHelpId();
            HelpManager.Instance.ShowHelp(helpTopicId);

            var operationLogId = new Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog.OpeLogHelp().GetOpeLogId(helpTopicId);
            if (operationLogId != 0)
            {
                // 操作ログに記録を依頼する
                var eventArg = new WriteOperationLogEventArg();
                eventArg.Type = OperationLogType.Help;
                eventArg.Id = operationLogId;
                _writeOperationLogEvent.Publish(eventArg);
            }
        }

        /// <summary>
        /// Both 売上 types share one topic and both 仕入 types share another; the form, 収支内訳書 or
        /// 青色申告決算書, does not change the topic.
        /// </summary>
        private HelpTopicID GetHelpId()
        {
            var helpTopicId = HelpTopicID.NONE;
            switch (_meisaiType)
            {
                case 明細種別.青色申告決算書_売上:
                case 明細種別.収支内訳書_売上:
                    {
                        helpTopicId = HelpTopicID.収支報告書決算書_売上明細;
                        break;
                    }
                case 明細種別.青色申告決算書_仕入:
                case 明細種別.収支内訳書_仕入:
                    {
                        helpTopicId = HelpTopicID.収支報告書決算書_仕入明細;
                        break;
                    }
            }

            return helpTopicId;
        }

        /// <summary>
        /// Uses the same topic-to-id mapping as ShowHelp. LoadData passes the result into the
        /// ViewData constructor, so it depends on _meisaiType already being parsed.
        /// </summary>
        private int GetOperationTargetId()
        {
            return new Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog.OpeLogHelp().GetOpeLogId(GetHelpId());
        }

        private 明細種別 ParseMeisaiType(string[] tagArgs)
        {
            switch (tagArgs[0])
            {
                case "収支内訳書_売上": return 明細種別.収支内訳書_売上;
                case "収支内訳書_仕入": return 明細種別.収支内訳書_仕入;
                case "青色申告決算書_売上": return 明細種別.青色申告決算書_売上;
                case "青色申告決算書_仕入": return 明細種別.青色申告決算書_仕入;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Needs an exact match on the second token; any tokens after the second are ignored.
        /// </summary>
        private bool ParseKeigenZeiritsuMode(string[] tagArgs)
        {
            return tagArgs.Length >= 2 && tagArgs[1] == "うち軽減税率対象";
        }
        #endregion

        #region IViewDataQuery メンバ

        /// <summary>
        /// 入力支援WEB-API　入力チェックMSG002
        /// </summary>
        /// <returns></returns>
        public string GetResourceWEBAPI_MSG002()
        {
            return GetResourceString("WEBAPI_MSG002");
        }

        /// <summary>
        /// 入力支援WEB-API　入力チェックMSG003
        /// </summary>
        /// <returns></returns>
        public string GetResourceWEBAPI_MSG003()
        {
            return GetResourceString("WEBAPI_MSG003");
        }

        /// <summary>
        /// 入力支援WEB-API　入力チェックMSG004
        /// </summary>
        /// <returns></returns>
        public string GetResourceWEBAPI_MSG004()
        {
            return GetResourceString("WEBAPI_MSG004");
        }

        /// <summary>
        /// メッセージMSG_USM_0010
        /// </summary>
        /// <returns></returns>
        public string GetResourceMSG_USM_0010()
        {
            return GetResourceString("MSG_USM_0010");
        }

        /// <summary>
        /// 入力支援WEB-API　SJIS変換チェックのメッセージ
        /// </summary>
        /// <returns></returns>
        public string GetResourceWEBAPI_SJISCONV()
        {
            return GetResourceString("WEBAPI_SJISCONV");
        }

        /// <summary>
        /// リソースを取得する
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        private string GetResourceString(string resourceKey)
        {
            // Without a view, every GetResource… method returns an empty string. With a view,
            // WPF's FindResource throws when the key is not found, and the result is cast to
            // string.
            if (View != null)
            {
                return (string)(View as UriageShiireMeisaiView).FindResource(resourceKey);
            }
            return "";

        }

        #endregion
    }
}
