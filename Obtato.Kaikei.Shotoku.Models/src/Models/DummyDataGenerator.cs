using System;
using System.Linq;
using System.Text;
using System.Windows.Markup;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// ダミーデータ作成用のヘルパークラスです。
    /// 内容を変更する場合は、桁あふれやマイナス判定のロジックまでチェックしてください。
    /// 直接書き換える場合は、Dummy～～～…….cs ファイルに、
    /// 使用している DataGenerator 系クラスを require して、
    /// コードを記述してください。
    /// </summary>
    public class DummyDataGenerator
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DummyDataGenerator()
        {
        }

        /// <summary>
        /// 指定したインデックスの数値文字を取得する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>数値文字</returns>
        protected char IndexChar(int index)
        {
            // Digits repeat every ten, e.g. index 10 gives '1' again, and the first digit is never
            // '0'. A negative index gives a negative remainder and the indexer throws.
            return NUMBER_ARRAY[(index % NUMBER_ARRAY.Length)];
        }
        /// <summary>
        /// 指定したインデックスの全角数値文字を取得する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>全角数値文字</returns>
        protected char IndexFullChar(int index)
        {
            return FULLNUMBER_ARRAY[(index % FULLNUMBER_ARRAY.Length)];
        }

        /// <summary>
        /// ダミー用の数値文字作成のための桁数を取得する
        /// </summary>
        /// <param name="length">桁数</param>
        /// <returns>テストモードに応じた桁数</returns>
        protected int NumLength(int length)
        {
            // For length 5: PlusOverflow gives 6 digits "123456". MinusMax gives 4 digits so that
            // "-1234" fits the 5-character width. MinusOverflow keeps 5 digits, so "-12345" is one
            // character too wide.
            if (DummyDataHelper.TestMode == DummyDataHelper.TestModeType.PlusOverflow)
                return length + 1;

            else if (DummyDataHelper.TestMode == DummyDataHelper.TestModeType.MinusMax)
                return length - 1;

            return length;

        }

        /// <summary>
        /// ダミー用の最大値文字列を作成する
        /// </summary>
        /// <param name="length">桁数</param>
        /// <returns>ダミー文字列</returns>
        protected String DummyMaxString(int length)
        {
            // Produces length - 1 digits and a closing '#', e.g. 4 gives "123#". A length of 1 or
            // less gives just "#".
            StringBuilder sb = new StringBuilder();

            // 数値を追加
            for (int inx = 0; inx < length - 1; inx++)
            {
                sb.Append(IndexChar(inx));
            }

            // ＃をつける
            sb.Append('#');

            return sb.ToString();
        }

        /// <summary>
        /// ダミー用の最大値 全角文字列を作成する。
        /// length は、全角文字文の桁数とする。半角文字数は length * 2 になる。
        /// </summary>
        /// <param name="length">全角文字文の桁数</param>
        /// <returns>ダミー文字列</returns>
        protected String DummyMaxFullString(int length)
        {
            // In other modes the result uses half-width characters, and length counts characters
            // directly.
            if (DummyDataHelper.TestMode != DummyDataHelper.TestModeType.PlusMaxWithFullChar)
            {
                return DummyMaxString(length);
            }

            // length is in half-width units, and each full-width character counts as two.
            int remainder = 0;
            int quotient = Math.DivRem(length, 2, out remainder);

            // 数値を追加
            StringBuilder sb = new StringBuilder();
            // For 7, quotient 3 and remainder 1 give three full-width digits plus '#' (3*2+1 = 7).
            // For 6 they give two full-width digits plus '＃' (2*2+2 = 6).
            for (int inx = 0; inx < quotient + remainder - 1; inx++)
            {
                sb.Append(IndexFullChar(inx));
            }

            if (remainder == 0)
            {
                sb.Append("＃");
            }
            else
            {
                sb.Append('#');
            }


            return sb.ToString();


        }

        /// <summary>
        /// 金額(decimal)存在チェック用のダミー文字列取得
        /// </summary>
        /// <param name="length">桁数</param>
        /// <param name="isMinus">マイナスを付加するなら true</param>
        /// <returns>length が負の場合は空文字列を返す</returns>
        private String DummyMaxDecimal(int length, bool isMinus)
        {
            // A length of zero or less gives only the sign, or an empty string.
            StringBuilder sb = new StringBuilder();

            // 対象桁数
            int exec_length = length;

            // マイナスの場合はマイナスを付加
            if (isMinus)
            {
                sb.Append(MINUS_CHAR);
            }

            // 数値を追加
            for (int inx = 0; inx < exec_length; inx++)
            {
                sb.Append(IndexChar(inx));
            }

            return sb.ToString();
        }

        /// <summary>
        /// ダミー用の最大値 数値設定
        /// length 桁数を作成し、その結果を格納した decimal を返す。
        /// 桁数は、マイナスの考慮のみ。
        /// </summary>
        /// <param name="length">桁数</param>
        /// <returns>ダミー値。変換できない場合は 0</returns>
        protected decimal DummyMaxDecimal(int length)
        {
            try
            {
                // For length 3 in MinusMax this gives "-12", i.e. -12. An empty or sign-only
                // string, or more digits than decimal can hold, makes Parse throw, and the result
                // is then 0.
                return decimal.Parse(DummyMaxDecimal(NumLength(length), DummyDataHelper.IsMinusMode()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// ダミー用の最大値 数値 少数桁あり
        /// 最大値を想定し、整数部＋小数部の数値を設定する。
        /// 桁数指定は、マイナスの場合のみにあわせて１桁増やす。
        /// </summary>
        /// <param name="整数部">整数部桁数</param>
        /// <param name="小数部">小数部桁数</param>
        /// <returns>ダミー値。変換できない場合は 0</returns>
        protected decimal DummyMaxDecimal(int 整数部, int 小数部)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The integer part goes through the public overload, so NumLength and the minus
                // sign apply to it. If that part fails, it contributes "0".
                sb.Append(DummyMaxDecimal(整数部));
                sb.Append('.');
                // The fraction gets NumLength but never a sign. For 整数部 3 and 小数部 2 in PlusMax the
                // text is "123.12".
                sb.Append(DummyMaxDecimal(NumLength(小数部), false));	//マイナス作成時に小数点以下は OVERFLOWさせる必要がない
                return decimal.Parse(sb.ToString());
            }
            catch
            {
                // Any failure while building or parsing the text gives 0.
                return 0;
            }
        }

        /// <summary>
        /// ダミー用の boolean 値設定
        /// </summary>
        /// <returns>ダミーの boolean 値</returns>
        protected Boolean DummyBoolean()
        {
            return DummyDataHelper.BooleanValue;
        }

        /// <summary>
        /// 半角数値文字
        /// </summary>
        private const string NUMBER_ARRAY = "1234567890";

        /// <summary>
        /// 全角数値文字
        /// </summary>
        private const string FULLNUMBER_ARRAY = "１２３４５６７８９０";

        /// <summary>
        /// マイナス文字
        /// </summary>
        private const char MINUS_CHAR = '-';
    }
}
