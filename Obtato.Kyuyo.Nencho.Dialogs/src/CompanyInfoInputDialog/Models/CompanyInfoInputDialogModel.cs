using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.Models
{
    /// <summary>
    /// 事業所情報入力ダイアログのモデル。共通マスターの事業所情報を写して編集し、OKで閉じたときだけ
    /// 事業所情報へ書き戻して給与サービスへ保存する。
    /// </summary>
    public class CompanyInfoInputDialogModel : NotifyPropertyChangedObject
    {
        private readonly IUnityContainer _container;

        private string _事業種目;
        private string _所轄税務署;
        private string _署番号;
        private string _整理番号;
        private string _作成担当者_課;
        private string _作成担当者_係;
        private string _作成担当者_氏名;
        private string _作成担当者_フリガナ;

        public CompanyInfoInputDialogModel(IUnityContainer container)
        {
            _container = container;
        }

        private CommonMasterContainerData.CompanyInfoData CompanyInfo
        {
            get { return _container.Resolve<CommonMasterModel>().CompanyInfo; }
        }

        public string 事業種目 { get { return _事業種目; } set { _事業種目 = value; NotifyPropertyChanged("事業種目"); } }
        public string 所轄税務署 { get { return _所轄税務署; } set { _所轄税務署 = value; NotifyPropertyChanged("所轄税務署"); } }
        public string 署番号 { get { return _署番号; } set { _署番号 = value; NotifyPropertyChanged("署番号"); } }
        public string 整理番号 { get { return _整理番号; } set { _整理番号 = value; NotifyPropertyChanged("整理番号"); } }
        public string 作成担当者_課 { get { return _作成担当者_課; } set { _作成担当者_課 = value; NotifyPropertyChanged("作成担当者_課"); } }
        public string 作成担当者_係 { get { return _作成担当者_係; } set { _作成担当者_係 = value; NotifyPropertyChanged("作成担当者_係"); } }
        public string 作成担当者_氏名 { get { return _作成担当者_氏名; } set { _作成担当者_氏名 = value; NotifyPropertyChanged("作成担当者_氏名"); } }
        public string 作成担当者_フリガナ { get { return _作成担当者_フリガナ; } set { _作成担当者_フリガナ = value; NotifyPropertyChanged("作成担当者_フリガナ"); } }

        /// <summary>
        /// 初期化（事業所情報を読み込む）
        /// </summary>
        public void Initialize()
        {
            Load();
        }

        /// <summary>
        /// 共通マスターの事業所情報を画面の項目へ写す。
        /// </summary>
        public void Load()
        {
            var info = CompanyInfo;
            事業種目 = info.事業種目;
            所轄税務署 = info.税務署名;
            署番号 = info.税務署番号;
            整理番号 = info.整理番号;
            作成担当者_課 = info.連絡者_課;
            作成担当者_係 = info.連絡者_係;
            作成担当者_氏名 = info.連絡者_氏名;
            作成担当者_フリガナ = info.連絡者_フリガナ;
        }

        /// <summary>
        /// 画面の項目を事業所情報へ書き戻して保存する。
        /// </summary>
        public void Save()
        {
            var info = CompanyInfo;
            info.事業種目 = 事業種目;
            info.税務署名 = 所轄税務署;
            info.税務署番号 = 署番号;
            info.整理番号 = 整理番号;
            info.連絡者_課 = 作成担当者_課;
            info.連絡者_係 = 作成担当者_係;
            info.連絡者_氏名 = 作成担当者_氏名;
            info.連絡者_フリガナ = 作成担当者_フリガナ;
            _container.Resolve<IKyuyoService>().SetCompanyInfoData(info);
        }

        /// <summary>
        /// 事業所情報の更新を通知する。
        /// </summary>
        public void NotifyModified()
        {
            _container.Resolve<IEventAggregator>().GetEvent<DataModifiedEvent>()
                .Publish(new DataModifiedEventArgs(DataKind.CompanyInfo));
        }
    }
}
