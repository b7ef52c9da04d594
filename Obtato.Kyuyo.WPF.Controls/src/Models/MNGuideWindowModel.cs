/*
 * Supplies the guide screen's headings and explanatory texts, each built by putting a product name
 * into a fixed Japanese phrase. The name is chosen once from the grade given to the constructor,
 * and the read-only properties rebuild their strings on every read from that stored name.
 */
namespace Obtato.Kyuyo.WPF.Controls.Models
{
    /// <summary>
    /// マイナンバーガイド画面用モデル
    /// </summary>
    public class MNGuideWindowModel
    {
        private string gradeName = null;

        /// <summary>
        /// マイナンバーガイド画面モデルのコンストラクター
        /// </summary>
        /// <param name="grade">グレード</param>
        public MNGuideWindowModel(int grade)
        {
            // Only grade 0 selects the first name; any other value, including negative ones,
            // selects the second, so no grade is rejected.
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
        /// 見出し2テキスト取得プロパテイ
        /// </summary>
        public string 見出し2テキスト
        {
            get
            {
                return gradeName + "でマイナンバーを管理できます";
            }
        }


        /// <summary>
        /// 説明2_1テキスト取得プロパテイ
        /// </summary>
        public string 説明2_1テキスト
        {
            get
            {
                return gradeName + "では、マイナンバーを管理するためのさまざまな機能を";
            }
        }

        /// <summary>
        /// 見出し3テキスト取得プロパテイ
        /// </summary>
        public string 見出し3テキスト
        {
            get
            {
                return gradeName + "でマイナンバーの取り扱いを始める前に";
            }
        }

        /// <summary>
        /// 説明3_1テキスト取得プロパテイ
        /// </summary>
        public string 説明3_1テキスト
        {
            get
            {
                // The stored name appears twice here, at the start and before the administrator
                // phrase, so both mentions always match.
                return gradeName + "でマイナンバーを取り扱うには、" + gradeName + "の管理者が、";
            }
        }

        /// <summary>
        /// ユーザー設定関連ヘルプテキスト取得プロパテイ
        /// </summary>
        public string ユーザー設定ヘルプ
        {
            get
            {
                return gradeName + "のユーザー設定についてもっと知りたい";
            }
        }
    }
}
