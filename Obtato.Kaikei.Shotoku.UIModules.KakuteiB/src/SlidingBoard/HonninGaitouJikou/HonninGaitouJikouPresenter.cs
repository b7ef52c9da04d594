/*
 * Backs the dialog that edits the 本人該当事項等 section of return B. The constructor runs Load, which
 * takes the 申告書B_Model from the return model and runs the container's return through
 * CloneForDialog, keeping the result as _cloneData. It then points BindData at that section and
 * writes in the personal numbers held by 個人番号_Model. Calculate puts BindData into _cloneData and
 * runs SumUp, and the error properties read their flags from _cloneData, so the view must call
 * Calculate before reading them. Save hands the numbers back to 個人番号_Model, then puts BindData
 * into the container's registered return and sums that return up.
 */
#region NameSpaces

using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Permissions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

#endregion //NameSpaces

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    /// Presenter of HonninGaitou.
    /// </summary>
    public class HonninGaitouJikouPresenter : IHonninGaitouJikouPresenter
    {
        #region Private Members

        private IUnityContainer _container;
        /// <summary>
        /// The 申告書B_Model taken from the return model in Load; every SumUp call goes through it.
        /// </summary>
        private 申告書B_Model _model;
        /// <summary>
        /// Working return from CloneForDialog; Calculate, the error properties and
        /// ErrorCheck専従者控除夫妻あり read the section from here, not from the container's registered
        /// return.
        /// </summary>
        private 所得税申告書_V2_0 _cloneData;
        /// <summary>
        /// Log event that ShowHelp publishes to; it is fetched after Load, which does not use it.
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #endregion //Private Members

        #region IHonninGaitouJikouPresenter Members

        public IBaseView View { get; private set; }

        public 申告書B_ダイアログ本人該当事項等_V2_0 BindData { get; set; }

        public bool SetFocus配偶者扶養親族 { get; set; }
        #endregion //IHonninGaitouJikouPresenter Members

        #region Constructors

        public HonninGaitouJikouPresenter(IUnityContainer container, IEventAggregator eventAggregator, IHonninGaitouJikouView view)
        {
            View = view;
            _container = container;

            SetFocus配偶者扶養親族 = false;
            this.Load();

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #endregion //Constructors

        #region IBasePresenter Members

        /// <summary>
        /// Runs SaveMyNumber first, then writes BindData into the container's return and sums it
        /// up; it always returns true, so any blocking checks must run before it is called.
        /// </summary>
        public bool Save()
        {
            //配偶者、扶養親族のマイナンバーを保存
            SaveMyNumber();

            // This is the container's registered return, as opposed to _cloneData, so the
            // assignment below is what moves the dialog's edits out of the working data.
            var correctData = _container.Resolve<所得税申告書_V2_0>();
            ((所得税申告書)correctData).申告書B.申告書B_スライディングボード.本人該当事項等_V2_0 = BindData;

            this.CallModelSumUp(correctData);

            return true;
        }

        /// <summary>
        /// Sends the spouse's number, and each dependent's number in list order, to 個人番号_Model;
        /// LoadMyNumber writes them back by the same positions.
        /// </summary>
        private void SaveMyNumber()
        {
            var model = _container.Resolve<個人番号_Model>();

            var mainData = ((所得税申告書)_container.Resolve<所得税申告書_V2_0>()).申告書B.Page2Main.AsV60();

            //配偶者
            var hGBinding = ((申告書B_ダイアログ本人該当事項等)BindData).配偶者.AsV30();
            var myNumberHaigusha = hGBinding.個人番号.Value;
            model.SetMyNumberHaigusha(myNumberHaigusha);

            //扶養親族
            var myNumberFuyoShinzoku = new List<string>();
            foreach (var fuyoShinzoku in BindData.扶養親族_V2_0)
            {
                // The variable named for the spouse is reused here to hold each dependent's number
                // before it is added.
                myNumberHaigusha = ((申告書B_ダイアログ本人該当事項等扶養親族)fuyoShinzoku).AsV30().個人番号.Value;
                myNumberFuyoShinzoku.Add(myNumberHaigusha);
            }
            model.SetMyNumberFuyoShinzoku(myNumberFuyoShinzoku);
        }

        private void Load()
        {
            //これは独立したダイグロ処理なので
            //Modelから新しいインスタンスを取得する
            var model = _container.Resolve<所得税申告書_Model>();
            this._model = (申告書B_Model)model.Instance(typeof(申告書B_Model));

            // The section bound to the view comes from this result, so edits stay out of the
            // container's return until Save.
            this._cloneData = _model.CloneForDialog((所得税申告書)_container.Resolve<所得税申告書_V2_0>()).AsV20();

            this.BindData = ((所得税申告書)_cloneData).申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;

            this.LoadMyNumber();
        }

        /// <summary>
        /// Fills BindData with the stored numbers: the spouse's number first, then each stored
        /// dependent number by position.
        /// </summary>
        private void LoadMyNumber()
        {
            var model = _container.Resolve<個人番号_Model>();

            //配偶者
            var myNumber = model.GetMyNumberHaigusha();
            ((申告書B_ダイアログ本人該当事項等)BindData).配偶者.AsV30().個人番号.Value = myNumber;

            //扶養親族
            int fuyoIndex = 0;
            // Each stored number is written to the entry at the same index, so BindData.扶養親族_V2_0
            // must have at least as many entries as the stored list.
            foreach (var myNumberFuyoShinzoku in model.GetMyNumberFuyoShinzoku())
            {
                ((申告書B_ダイアログ本人該当事項等扶養親族)BindData.扶養親族_V2_0[fuyoIndex]).AsV30().個人番号.Value = myNumberFuyoShinzoku;

                fuyoIndex++;
            }
        }

        /// <summary>
        /// Writes the edited section into _cloneData, runs SumUp, then reads the section back in
        /// case SumUp replaced it.
        /// </summary>
        public void Calculate()
        {
            ((所得税申告書)_cloneData).申告書B.申告書B_スライディングボード.本人該当事項等_V2_0 = BindData;
            CallModelSumUp(_cloneData);
            BindData = ((所得税申告書)_cloneData).申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
        }

        //Modelのリンク → View
        private void CallModelSumUp(所得税申告書 data)
        {
            // data is passed by ref, but a replacement made by SumUp only reaches this parameter,
            // not the caller's variable; callers see changes made inside the object.
            _model.SumUp(ref data);
        }

        #region エラー

        /// <summary>
        /// Read from _cloneData, so it reflects the last Calculate, not edits made since.
        /// </summary>
        public bool 要因未選択エラー
        {
            get { return ((申告書B_ダイアログ本人該当事項等)((所得税申告書)_cloneData).申告書B.申告書B_スライディングボード.本人該当事項等_V2_0).本人該当事項.要因未選択エラー; }
        }

        public 氏名生年月日エラーInfo 配偶者氏名生年月日エラー
        {
            get
            {
                var error = ((申告書B_ダイアログ本人該当事項等)((申告書B_スライディングボード)((所得税申告書)_cloneData).申告書B.申告書B_スライディングボード.AsV30()).本人該当事項等_V2_0).配偶者.AsV20()
                    .氏名生年月日設定エラー;
                // The type's default value means no error, and null is returned; a spouse error
                // always reports Index 0.
                if (error == default(氏名生年月日設定エラー))
                {
                    return null;
                }
                return new 氏名生年月日エラーInfo
                {
                    Index = 0,
                    氏名生年月日設定エラー = error
                };
            }
        }

        /// <summary>
        /// Returns the first dependent whose flag differs from the default, with its position; for
        /// example, errors at positions 1 and 3 give Index 1. It returns null when the list is
        /// empty or no entry has an error.
        /// </summary>
        public 氏名生年月日エラーInfo 扶養親族氏名生年月日エラー
        {
            get
            {
                int index = 0;
                foreach (var fuyoShinzoku in
                    ((申告書B_スライディングボード)((所得税申告書) _cloneData).申告書B.申告書B_スライディングボード.AsV30()).
                        本人該当事項等_V2_0.扶養親族_V2_0)
                {
                    var error = fuyoShinzoku.氏名生年月日設定エラー;
                    if (error != default(氏名生年月日設定エラー))
                    {
                        return new 氏名生年月日エラーInfo
                        {
                            Index = index,
                            氏名生年月日設定エラー = error
                        };
                    }
                    index++;
                }
                return null;
            }
        }

        #endregion //エラー

        #region 状態チェックメソッド

        public void ShowHelp()
        {
            //ヘルプ表示
            var helpId = HelpTopicID.確定申告書B_本人該当事項_配偶者_扶養親族の情報;
            Library.ToolKit.HelpManager.Instance.ShowHelp(helpId);

            int opeLogId = new OpeLogHelp().GetOpeLogId(helpId);
            // A log entry is only published when the help topic maps to a nonzero log ID.
            if (opeLogId != 0)
            {
                var eventArg = new WriteOperationLogEventArg();
                //ヘルプ参照のログ出力
                eventArg.Type = OperationLogType.Help;
                eventArg.Id = opeLogId;
                _writeOperationLogEvent.Publish(eventArg);
            }
        }

        /// <summary>
        /// True when the spouse in _cloneData is a deduction target with a nonzero 配偶者控除額 and the
        /// container's 事業専従者 list has a 夫 or 妻 entry with a nonzero salary; the spouse data comes
        /// from the dialog, the employee list from the registered return.
        /// </summary>
        public bool ErrorCheck専従者控除夫妻あり()
        {
            var page1 = ((所得税申告書)_cloneData).申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
            var Haigusha = ((申告書B_ダイアログ本人該当事項等)page1).配偶者;
            var correctData = (所得税申告書)_container.Resolve<所得税申告書_V2_0>();

            //配偶者(特別)控除と専従者控除が同時にチェックされている
            if (Haigusha.控除対象 &&
                Haigusha.配偶者控除額.IsNullOrZero() == false)
            {
                foreach (var person in ((申告書B_ダイアログ事業専従者)correctData.申告書B.申告書B_ダイアログ.事業専従者.AsV30()).専従者給与内訳)
                {
                    if (person.続柄.Value == "夫" ||
                        person.続柄.Value == "妻")
                    {
                        if (person.専従者給与額.IsNullOrZero() == false)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //Hyperlinkのクリックイベント
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ShowUri(string uri)
        {
            // Any exception from Process.Start is swallowed, so a link that cannot be opened does
            // nothing visible.
            try
            {
                Process.Start(new ProcessStartInfo(uri));
            }
            catch
            {
            }
        }

        #endregion //状態チェックメソッド

        #endregion //IBasePresenter Members
    }
}
