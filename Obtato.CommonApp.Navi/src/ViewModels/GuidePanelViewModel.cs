/*
 * Holds the bindable state of the guide panel: the parent window handle, visibility flags for the
 * navigation areas and guide buttons, the adviser login target, the support site URL, the hint
 * list and the trial mode flag. Every setter stores the value and then raises PropertyChanged with
 * the property's own lowercase name, even when the value is unchanged, so bindings must use those
 * exact names. Both navigation areas start visible, the guide and service buttons start hidden,
 * the strings start empty and the hint array starts null.
 */
using System;
using System.Windows;

namespace Obtato.CommonApp.Navi.ViewModels
{
    /// <summary>
    /// GuidePanelControlView のバインド先をまとめたクラス
    /// </summary>
    internal class GuidePanelViewModel : BaseViewModel
    {
        // parentWnd プロパティの実体
        private nint _parent = IntPtr.Zero;
        // ShiwakeVisible プロパティの実体
        private bool _shiwakeVisible = true;
        // GyomuVisible プロパティの実体
        private bool _gyomuVisible = true;
        // GuideSmartRelationVisible プロパティの実体
        private bool _guideSmartRelationVisible;
        // GuideShohyoKanriVisible プロパティの実体
        private bool _guideShohyoKanriVisible;
        // InvoiceSeidoTaioVisible プロパティの実体
        private bool _invoiceSeidoTaioVisible;
        // FactoringServiceVisible プロパティの実体
        private bool _factoringServiceVisible;
        // YoshinKanriServiceVisible プロパティの実体
        private bool _yoshinKanriServiceVisible;
        // AdviserAction プロパティの実体
        private string _adviserAction = string.Empty;
        // SupportUrl プロパティの実体
        private string _supportUrl = string.Empty;
        // HintItem 配列の実体
        private HintItem[] _hintItem;
        // TrialMode プロパティの実体
        private bool _trialMode;

        internal GuidePanelViewModel(nint parent)
        {
            // Goes through the setter, but no handler can be attached yet during construction, so
            // this notification reaches nobody.
            parentWnd = parent;
        }

        /// <summary>
        /// 親ウィンドウのポインタ
        /// </summary>
        public nint parentWnd
        {
            get { return _parent; }
            set
            {
                _parent = value;
                // Raised on every assignment, including assigning the same handle again.
                NotifyPropertyChanged(nameof(parentWnd));
            }
        }

        /// <summary>
        /// 仕訳ナビの表示フラグ
        /// </summary>
        public bool shiwakeVisible
        {
            get { return _shiwakeVisible; }
            set
            {
                // Starts as true, so this area is shown until set to false.
                _shiwakeVisible = value;
                NotifyPropertyChanged(nameof(shiwakeVisible));
            }
        }

        /// <summary>
        /// 業務ナビの表示フラグ
        /// </summary>
        public bool gyomuVisible
        {
            get { return _gyomuVisible; }
            set
            {
                // Also starts as true.
                _gyomuVisible = value;
                NotifyPropertyChanged(nameof(gyomuVisible));
            }
        }

        /// <summary>
        /// スマート連動ガイドボタンの表示フラグ
        /// </summary>
        public bool guideSmartRelationVisible
        {
            get { return _guideSmartRelationVisible; }
            set
            {
                // This flag and the other guide and service button flags start false, so those
                // buttons stay hidden until enabled.
                _guideSmartRelationVisible = value;
                NotifyPropertyChanged(nameof(guideSmartRelationVisible));
            }
        }

        /// <summary>
        /// 証憑管理機能への移行ガイドボタンの表示フラグ
        /// </summary>
        public bool guideShohyoKanriVisible
        {
            get { return _guideShohyoKanriVisible; }
            set
            {
                _guideShohyoKanriVisible = value;
                NotifyPropertyChanged(nameof(guideShohyoKanriVisible));
            }
        }
        /// <summary>
        /// 適格請求書発行事業者制度に対する当社の取り組みボタンの表示フラグ
        /// </summary>
        public bool invoiceSeidoTaioVisible
        {
            get { return _invoiceSeidoTaioVisible; }
            set
            {
                _invoiceSeidoTaioVisible = value;
                NotifyPropertyChanged(nameof(invoiceSeidoTaioVisible));
            }
        }
        /// <summary>
        /// ファクタリングサービスボタンの表示フラグ
        /// </summary>
        public bool factoringServiceVisible
        {
            get { return _factoringServiceVisible; }
            set
            {
                _factoringServiceVisible = value;
                NotifyPropertyChanged(nameof(factoringServiceVisible));
            }
        }
        /// <summary>
        /// 与信管理サービスボタンの表示フラグ
        /// </summary>
        public bool yoshinKanriServiceVisible
        {
            get { return _yoshinKanriServiceVisible; }
            set
            {
                _yoshinKanriServiceVisible = value;
                NotifyPropertyChanged(nameof(yoshinKanriServiceVisible));
            }
        }
        /// <summary>
        /// アドバイザーログイン先
        /// </summary>
        public string adviserAction
        {
            get { return _adviserAction; }
            set
            {
                // Starts as an empty string rather than null, so bound text shows nothing until a
                // value is set; supportUrl below starts the same way.
                _adviserAction = value;
                NotifyPropertyChanged(nameof(adviserAction));
            }
        }
        /// <summary>
        /// サポートサイトアクセス用URL
        /// </summary>
        public string supportUrl
        {
            get { return _supportUrl; }
            set
            {
                _supportUrl = value;
                NotifyPropertyChanged(nameof(supportUrl));
            }
        }
        /// <summary>
        /// ガイドメッセージ一覧
        /// </summary>
        public HintItem[] hintItem
        {
            get { return _hintItem; }
            set
            {
                // Starts null. Only assigning a new array raises a notification; changing an
                // element of the current array in place does not, so bound lists will not refresh
                // for that.
                _hintItem = value;
                NotifyPropertyChanged(nameof(hintItem));
            }
        }
        /// <summary>
        /// 体験モードフラグ
        /// </summary>
        public bool trialMode
        {
            get { return _trialMode; }
            set
            {
                // Starts false.
                _trialMode = value;
                NotifyPropertyChanged(nameof(trialMode));
            }
        }
    }
}
