/*
 * Backs one employee row in the PC desk output grid and forwards identity and output settings to
 * the wrapped IPCdeskEmployeeModelForPrint. The form type is held twice: as ModelForPrint.FormType
 * and as two pairs of mutually exclusive radio flags, one pair for the withholding slip and one
 * for the salary payment report. Changing either side recomputes the other, then updates the
 * output flag and submission type on the model and announces the change through the event
 * aggregator so the grid can react. Change notifications are raised for the bound properties that
 * change, including the mirrored ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Ext;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Events;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    public class PCdeskEmployeeGridViewModel : INotifyPropertyChanged
    {
        #region プライベートフィールド

        /// <summary>
        /// 各種イベント
        /// </summary>
        private IEventAggregator Aggregator;

        /// <summary>
        /// 依存オブジェクト
        /// </summary>
        private IUnityContainer Container;

        /// <summary>
        /// 出力対象行フラグ 
        /// </summary>
        private bool _選択されている;

        /// <summary>
        /// 並び順
        /// </summary>
        private int _並び順;

        /// <summary>
        /// 提出区分選択インデックス
        /// </summary>
        private int _提出区分_選択インデックス;

        /// <summary>
        /// 提出区分コンボボックスが編集可能か
        /// </summary>
        private bool _is提出区分Enable;

        /// <summary>
        /// 源泉徴収票出力選択「出」が選択されているか
        /// </summary>
        private bool isGensenOn;
        /// <summary>
        /// 源泉徴収票出力選択「不出」が選択されているか
        /// </summary>
        private bool isGensenOff;

        /// <summary>
        /// 給与支払報告書出力選択「出」が選択されているか
        /// </summary>
        private bool isKyuyoShiharainOn;
        /// <summary>
        /// 給与支払報告書出力選択「不出」が選択されているか
        /// </summary>
        private bool isKyuyoShiharainOff;

        #endregion
        /// <summary>
        /// モデル
        /// </summary>
        public IPCdeskEmployeeModelForPrint ModelForPrint { get; set; }
        /// <summary>
        /// 行が選択されているか
        /// </summary>
        public bool 選択されている
        {
            get { return _選択されている; }
            set
            {
                // Events fire only on an actual change, and the selection event only when the row
                // becomes selected, never when it is cleared.
                if (_選択されている != value)
                {
                    _選択されている = value;
                    OnPropertyChanged("選択されている");
                    if (value && this.Aggregator != null)
                    {
                        this.Aggregator.GetEvent<PCdeskEmployeeSelectedEvent>().Publish("");
                    }
                }
            }
        }
        /// <summary>
        /// 並び順
        /// </summary>
        public int 並び順
        {
            get { return _並び順; }
            set
            {
                // No change notification is raised for the display order.
                _並び順 = value;
            }
        }
        /// <summary>
        /// PCdeskモデルID
        /// </summary>
        public long Id
        {
            // Identity and name properties read straight through to ModelForPrint, so it must be
            // non-null before the grid binds them.
            get { return ModelForPrint.Id; }
        }
        /// <summary>
        /// 出力フラグ
        /// </summary>
        public bool 出力フラグ
        {
            get { return ModelForPrint.IsOutput; }
            set { ModelForPrint.IsOutput = value; }
        }
        /// <summary>
        /// 社員コード
        /// </summary>
        public string コード
        {
            get { return ModelForPrint.Code; }
        }
        /// <summary>
        /// 名前
        /// </summary>
        public string 名前
        {
            get { return ModelForPrint.Name; }
        }
        /// <summary>
        /// フリガナ
        /// </summary>
        public string フリガナ
        {
            get { return ModelForPrint.Ruby; }
        }

        /// <summary>
        /// 提出区分選択インデックス
        /// </summary>
        public int 提出区分
        {
            get
            {
                return _提出区分_選択インデックス;
            }
            set
            {
                // Setting the same index again does nothing; a new index is pushed to
                // ModelForPrint.SubmissionType and a status change event is published before the
                // view is notified.
                if (_提出区分_選択インデックス != value)
                {
                    _提出区分_選択インデックス = value;

                    //提出区分の管理をするモデル生成
                    SetPCDeskRenkeiModel();

                    OnPropertyChanged("提出区分");                    

                }
            }
        }
        /// <summary>
        /// 提出区分コンボボックスが編集可能か
        /// </summary>
        public bool Is提出区分Enable
        {
            get
            {
                return _is提出区分Enable;
            }
            set
            {
                if (_is提出区分Enable != value)
                {
                    _is提出区分Enable = value;
                    OnPropertyChanged("Is提出区分Enable");
                }
            }
        }


        /// <summary>
        /// 帳票出力の形式
        /// </summary>
        public PCDeskOutputFormType 出力帳票
        {
            get { return ModelForPrint.FormType; }
            set
            {
                if (ModelForPrint.FormType != value)
                {
                    ModelForPrint.FormType = value;
                    
                    // The view is told of the new form type first; then the status change event is
                    // published, and only afterwards does SetupOutputState recompute the output
                    // flag, the reverse of the order used by the radio flag setters.
                    OnPropertyChanged("出力帳票");

                    //PCDeskRenkeiModelを生成
                    SetPCDeskRenkeiModel();

                    //出力帳票によって出力フラグ・提出区分に関する状態のセット処理
                    SetupOutputState();                    

                    // After the form type is set directly, the four radio flags are rebuilt from
                    // it and each is announced, because their fields are assigned here without
                    // going through their setters.
                    PCDeskOutputFormTypeExtension.PCDeskOutputFormTypeToBooleans(
                        ModelForPrint.FormType,
                        out isGensenOn, out isGensenOff,
                        out isKyuyoShiharainOn, out isKyuyoShiharainOff);


                    OnPropertyChanged("源泉徴収票が出力対象");
                    OnPropertyChanged("源泉徴収票が出力対象外");
                    OnPropertyChanged("給与支払報告書が出力対象");
                    OnPropertyChanged("給与支払報告書が出力対象外");
                }
            }
        }

        /// <summary>
        /// 源泉徴収票の出力選択
        /// </summary>
        public object 源泉徴収票出力選択 { 
            get{
                return null; 
            }
        }
        /// <summary>
        /// 給与支払報告書の出力選択
        /// </summary>
        public object 給与支払報告書出力選択
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 源泉徴収票が出力対象
        /// </summary>
        public bool 源泉徴収票が出力対象
        {
            get { return isGensenOn; }
            set 
            {
                // Each radio setter keeps its pair opposite: turning 源泉徴収票が出力対象 on sets
                // 源泉徴収票が出力対象外 off and vice versa. Then the form type is rebuilt from both On
                // flags, the output flag is recomputed from it, and the submission type is
                // republished, in that order.
                if (isGensenOn != value)
                {
                    isGensenOn = value;
                    OnPropertyChanged("源泉徴収票が出力対象");
                    isGensenOff = !value;
                    OnPropertyChanged("源泉徴収票が出力対象外");

                    SetOutputFormType();
                    SetupOutputState();                  
                    SetPCDeskRenkeiModel();
                }
            }
        }
        /// <summary>
        /// 源泉徴収票が出力対象外
        /// </summary>
        public bool 源泉徴収票が出力対象外
        {
            get { return isGensenOff; }
            set 
            {
                // Mirror of the setter above for the Off side of the withholding slip pair.
                if (isGensenOff != value)
                {
                    isGensenOff = value;
                    OnPropertyChanged("源泉徴収票が出力対象外");
                    isGensenOn = !value;
                    OnPropertyChanged("源泉徴収票が出力対象");

                    SetOutputFormType();
                    SetupOutputState();
                    SetPCDeskRenkeiModel();
                }
            }
        }
        /// <summary>
        /// 給与支払報告書が出力対象
        /// </summary>
        public bool 給与支払報告書が出力対象
        {
            get { return isKyuyoShiharainOn; }
            set 
            {
                // Same pattern for the salary payment report pair; only the two On flags feed the
                // form type, so the Off flags matter only through the On flags they reset.
                if (isKyuyoShiharainOn != value)
                {
                    isKyuyoShiharainOn = value;
                    OnPropertyChanged("給与支払報告書が出力対象");
                    isKyuyoShiharainOff = !value;
                    OnPropertyChanged("給与支払報告書が出力対象外");

                    SetOutputFormType();
                    SetupOutputState();
                    SetPCDeskRenkeiModel();
                }
            }
        }
        /// <summary>
        /// 給与支払報告書が出力対象外
        /// </summary>
        public bool 給与支払報告書が出力対象外
        {
            get { return isKyuyoShiharainOff; }
            set 
            {
                if (isKyuyoShiharainOff != value)
                {
                    isKyuyoShiharainOff = value;
                    OnPropertyChanged("給与支払報告書が出力対象外");
                    isKyuyoShiharainOn = !value;
                    OnPropertyChanged("給与支払報告書が出力対象");

                    SetOutputFormType();
                    SetupOutputState();
                    SetPCDeskRenkeiModel();
                }
            }
        }

        /// <summary>
        /// 出力帳票を出力選択に従って設定
        /// </summary>
        private void SetOutputFormType()
        {
            // Only the two On flags are passed, and 出力帳票 is announced without comparing against
            // the previous form type.
            ModelForPrint.FormType = PCDeskOutputFormTypeExtension.BooleansToPCDeskOutputFormType(isGensenOn, isKyuyoShiharainOn);
            OnPropertyChanged("出力帳票");
        }

        /// <summary>
        /// 出力帳票によって状態をセット
        /// </summary>
        private void SetupOutputState()
        {
            var dic = new Dictionary<PCDeskOutputFormType, bool>
                {
                    { PCDeskOutputFormType.GensenShoshuhyo, true },
                    { PCDeskOutputFormType.KyuyoShiharaiHokokusho, true },
                    { PCDeskOutputFormType.Both, true },
                    { PCDeskOutputFormType.None, false },
                    { PCDeskOutputFormType.NotSet, false }

                };

            // A form type naming either slip or both makes the row output; None, NotSet and any
            // value missing from the table give false. Example: switching from Both to None sets
            // 出力フラグ to false on ModelForPrint.
            出力フラグ = dic.ContainsKey(出力帳票) ? dic[出力帳票] : false;
            //提出区分の状態をセット
            this.Aggregator.GetEvent<PCdeskEmployeeOutputFlagChangedEvent>().Publish(null);
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modelForPrint"></param>
        /// <param name="container"></param>
        public PCdeskEmployeeGridViewModel(IPCdeskEmployeeModelForPrint modelForPrint, IUnityContainer container)
        {           
            // Construction only seeds state: the radio flags are copied from
            // ModelForPrint.FormType and no property change or aggregator event is raised.
            this.ModelForPrint = modelForPrint;
            this.Container = container;
            // container is dereferenced here, so passing null throws NullReferenceException.
            Aggregator = container.Resolve<IEventAggregator>();

            //コンボボックス関連の初期値はちゃんと書いておきましょう。
            _提出区分_選択インデックス = -1;
            // An index of -1 means no submission type is chosen, which SetPCDeskRenkeiModel maps
            // to SubmissionType 0; the combo starts disabled.
            _is提出区分Enable = false;

            //出力選択するBoolの値をセットする
            PCDeskOutputFormTypeExtension.PCDeskOutputFormTypeToBooleans(
                ModelForPrint.FormType,
                out isGensenOn, out isGensenOff,
                out isKyuyoShiharainOn, out isKyuyoShiharainOff);


        }

        #region INotifyPropertyChanged メンバー

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string info)
        {
            // Raising is skipped when no handler is attached.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }        

        /// <summary>
        /// 提出区分を管理するモデルをセットしているメソッド
        /// </summary>
        private void SetPCDeskRenkeiModel()
        {
            // An unselected combo (-1) becomes 0 and any other index is cast to byte, so index 1
            // gives SubmissionType 1; the whole ModelForPrint is then published with the status
            // change event when an aggregator is present.
            if (_提出区分_選択インデックス == -1) { ModelForPrint.SubmissionType = 0; }
            else { ModelForPrint.SubmissionType = (byte)_提出区分_選択インデックス; }

            if (Aggregator != null)
            {
                Aggregator.GetEvent<PCdeskEmployeeGridStausChangedEvent>().Publish(this.ModelForPrint);
            }
        }

        #endregion
    }
}
