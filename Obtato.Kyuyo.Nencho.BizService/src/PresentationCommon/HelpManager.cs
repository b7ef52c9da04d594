/*
 * Routes help requests to the service resolved from the Unity container, through one lazily
 * created shared instance. Topic enum values and numeric strings are converted to a ulong and
 * passed to ShowHelp(ulong), which resolves IKyuyoService and asks it to show the web help for
 * that ID. ShowWebHelpByUrl and ShowKyuyoHelp follow the same path. SetContainer must be called on
 * Instance before any show method, because container is dereferenced without a check.
 */
using System.Diagnostics;
using System.Windows;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;


namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    public sealed class HelpManager
    {
        #region インスタンス/コンテナ

        /// <summary>
        /// インスタンス
        /// </summary>
        private static HelpManager instance;
        public static HelpManager Instance
        {
            get
            {
                // Created on first access, and the constructor is private, so every caller shares
                // this one object and the container set on it.
                if (instance == null)
                {
                    instance = new HelpManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// コンテナへの参照を保持
        /// </summary>
        private IUnityContainer container;

        /// <summary>
        /// コンテナの設定
        /// </summary>
        public void SetContainer(IUnityContainer c) { container = c; }

        #endregion インスタンス/コンテナ

        /// <summary>
        /// 住宅ローン控除等申告書入力画面のヘルプ (part 030)
        /// </summary>
        public const HelpTopicID 住宅ローン控除等申告書 = HelpTopicID.住宅ローン;

        #region コンストラクタ/デストラクタ

        private HelpManager()
        {
        }

        ~HelpManager()
        {
        }

        #endregion コンストラクタ/デストラクタ

        #region メソッド

        /// <summary>
        /// ヘルプを表示する：トピックID指定
        /// </summary>
        /// <param name="helpID"></param>
        public void ShowHelp(HelpTopicID helpID) { this.ShowHelp((ulong)helpID); }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        /// <param name="helpID"></param>
        public void ShowHelp(string helpID)
        {
            ulong num = 0;
            // TryParse rejects null, empty, negative or non-numeric text, and then no help is
            // shown. For example "30" parses to 30 and is passed on.
            if (ulong.TryParse(helpID, out num))
            {
                ShowHelp(num);
            }
        }

        /// <summary>
        /// ヘルプを表示する。
        /// サービス経由でWebHelpを表示する。
        /// </summary>
        /// <param name="helpIDNumber">表示するヘルプＩＤ</param>
        public void ShowHelp(ulong helpIDNumber)
        {
            IKyuyoService serviceContext = container.Resolve<IKyuyoService>();
            // A null resolution skips the service call instead of failing.
            if (serviceContext != null)
            {
                serviceContext.ShowWebHelpByHelpID((int)helpIDNumber);
            }
        }

        public void ShowWebHelpByUrl(string url)
        {
            IKyuyoService serviceContext = container.Resolve<IKyuyoService>();
            if (serviceContext != null)
            {
                serviceContext.ShowWebHelpByUrl(url);
            }
        }

        /// <summary>
        /// デバッグ出力
        /// </summary>
        /// <param name="callFrom">関数名</param>
        /// <param name="name">追加情報</param>
        /// <param name="item">追加内容</param>
        [Conditional("DEBUG")]
        private void DebugTrace(string callFrom, string name, string item)
        {
        }

        /// <summary>
        /// 寿ヘルプを表示する。
        /// </summary>
        /// <param name="helpIDNumber">表示するヘルプＩＤ</param>
        public void ShowKyuyoHelp(ulong helpIDNumber)
        {
            // Takes the same path as ShowHelp(ulong), with no separate handling.
            this.ShowHelp(helpIDNumber);
        }
        #endregion
    }
}
