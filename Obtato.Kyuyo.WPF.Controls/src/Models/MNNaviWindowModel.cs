/*
 * Provides the navigation window's explanatory texts, each joining a product name fixed at
 * construction with a fixed Japanese phrase; the read-only properties rebuild their strings on
 * every get.
 */
namespace Obtato.Kyuyo.WPF.Controls.Models
{
    /// <summary>
    /// マイナンバーナビウィンドウ画面用モデル
    /// </summary>
    public class MNNaviWindowModel
    {
        private string gradeName = null;

        /// <summary>
        /// マイナンバーナビウィンドウ画面モデルのコンストラクター
        /// </summary>
        /// <param name="grade">グレード</param>
        public MNNaviWindowModel(int grade)
        {
            // Only grade 0 picks the first name; every other grade value falls through to the
            // second.
            if (grade == 0)
            {
                gradeName = "やよいの給与計算";
            }
            else
            {
                gradeName = "弥生給与";
            }
        }

        /// <summary>
        /// 説明1テキスト取得プロパテイ
        /// </summary>
        public string 説明1テキスト
        {
            get
            {
                // Uses the stored name twice, so both mentions in the sentence always match.
                return gradeName + "でマイナンバーを取り扱うには、" + gradeName + "の管理者が、個人番号の事務取扱担当者を設定する必要があります。";
            }
        }

        /// <summary>
        /// 操作方法見出しテキスト取得プロパテイ
        /// </summary>
        public string 操作方法見出しテキスト
        {
            get
            {
                return gradeName + "の操作方法を知りたい";
            }
        }

        /// <summary>
        /// 操作方法説明テキスト取得プロパテイ
        /// </summary>
        public string 操作方法説明テキスト
        {
            get
            {
                return gradeName + "の操作方法については、ヘルプで詳しく解説しています。";
            }
        }
    }
}
