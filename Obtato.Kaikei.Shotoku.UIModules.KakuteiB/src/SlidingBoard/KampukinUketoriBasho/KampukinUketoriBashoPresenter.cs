/*
 * Moves the refund receiving place between the return's 還付金受取場所 record and a
 * KampukinUketoriBashoViewModel. Load runs from the constructor and copies the stored fields into
 * a new view model when a record exists; otherwise the view model keeps its own starting values.
 * Save runs after the board validates: it copies every field back, creating the record if the
 * return has none, and then passes the form to 還付金受取場所_Model.転記. The branch kind is the only field
 * that changes type, moving by member name between the view model's 本支店区分 enum and the data's
 * nullable 申告書BPage1本支店区分.
 */
using System;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
    /// <summary>
    /// 還付される税金の受取場所のプレゼンター
    /// </summary>
    public class KampukinUketoriBashoPresenter : IKampukinUketoriBashoPresenter
    {
        #region Construction

        private const HelpTopicID HelpTopicIdKampukinUketoriBasho = HelpTopicID.確定申告書B_還付される税金の受取場所;

        IUnityContainer _container;
        WriteOperationLogEvent _writeOperationLogEvent;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="view">表示するビュー</param>
        public KampukinUketoriBashoPresenter(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IKampukinUketoriBashoSlidingBoard view)
        {
            View = view;
            _container = container;
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();

            Load();
        }

        #endregion

        #region Interface IKampukinUketoriBashoPresenter

        /// <summary>
        /// 表示するビュー
        /// </summary>
        public IBaseView View { get; private set; }

        private void Load()
        {
            var viewModel = new KampukinUketoriBashoViewModel();

            // A null record means nothing has been stored yet, so the view model keeps the values
            // its constructor set.
            var uketori = _container.Resolve<所得税申告書_V2_0>().申告書B.AsV100().還付金受取場所;

            if (uketori != null)
            {
                // 受取場所区分 is set first. Its setter rearranges section visibility and 公金受取口座登録可否 but
                // does not touch 公金受取口座登録, which is copied next.
                viewModel.受取場所区分 = uketori.受取場所区分;
                viewModel.公金受取口座登録 = uketori.公金受取口座登録;
                viewModel.金融機関名 = uketori.金融機関名;
                viewModel.金融機関区分 = uketori.金融機関区分;
                viewModel.支店名 = uketori.支店名;
                // A missing stored value maps to 指定なし. Any other value is parsed into the
                // view-model enum by name, so each data member name must also exist there, or
                // Enum.Parse throws ArgumentException.
                if (!uketori.本支店区分.HasValue)
                {
                    viewModel.本支店区分 = 本支店区分.指定なし;
                }
                else
                {
                    viewModel.本支店区分 = (本支店区分)Enum.Parse(typeof(本支店区分), uketori.本支店区分.ToString());
                }
                viewModel.預金種類 = uketori.預金種類;
                viewModel.預金種類名 = uketori.預金種類名;
                viewModel.口座番号 = uketori.口座番号;
                viewModel.貯金記号 = uketori.貯金記号;
                viewModel.貯金番号 = uketori.貯金番号;
                viewModel.郵便局名等 = uketori.郵便局名等;
            }

            BindData = viewModel;
        }

        /// <summary>
        /// データの保存
        /// </summary>
        public void Save()
        {
            var data = _container.Resolve<所得税申告書_V2_0>();

            var uketori = data.申告書B.AsV100().還付金受取場所;
            // The new record is attached to the form before it is filled, so the assignments below
            // write straight into the return.
            if (uketori == null)
            {
                uketori = new 還付金受取場所();
                data.申告書B.AsV100().還付金受取場所 = uketori;
            }

            var v = BindData;
            // Every field is copied whatever 受取場所区分 is, so values typed into sections that are now
            // hidden are saved too.
            uketori.受取場所区分 = v.受取場所区分;
            uketori.公金受取口座登録 = v.公金受取口座登録;
            uketori.金融機関名 = v.金融機関名;
            uketori.金融機関区分 = v.金融機関区分;
            uketori.支店名 = v.支店名;
            
            // 指定なし is stored as null, the reverse of Load. Any other member is converted by name:
            // for example, 支店 becomes the 申告書BPage1本支店区分 member of the same name.
            if (v.本支店区分 == 本支店区分.指定なし)
            {
                uketori.本支店区分 = default(申告書BPage1本支店区分?);
            }
            else
            {
                uketori.本支店区分 = (申告書BPage1本支店区分)Enum.Parse(typeof(申告書BPage1本支店区分), v.本支店区分.ToString());
            }

            uketori.預金種類 = v.預金種類;
            uketori.預金種類名 = v.預金種類名;
            uketori.口座番号 = v.口座番号;
            uketori.貯金記号 = v.貯金記号;
            uketori.貯金番号 = v.貯金番号;
            uketori.郵便局名等 = v.郵便局名等;

            // 転記
            還付金受取場所_Model.転記(data.申告書B.AsV100());
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            HelpTopicID topicID = HelpTopicIdKampukinUketoriBasho;
            HelpManager.Instance.ShowHelp(topicID);

            //操作ログ書き込み
            int operationID = new OpeLogHelp().GetOpeLogId(topicID);
            if (operationID != 0) 
            {
                var param = new WriteOperationLogEventArg { Type = OperationLogType.Help, Id = operationID };
                _writeOperationLogEvent.Publish(param);
            }
        }

        /// <summary>
        /// バインドデータ
        /// </summary>
        public KampukinUketoriBashoViewModel BindData { get; private set; }

        #endregion
    }
}
