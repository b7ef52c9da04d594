/*
 * Holds the settings entered in the output dialog and checks the three number fields. The settings
 * are the submission method for each of two forms, two reference numbers, a branch division number
 * and an output folder. Each check combines a length rule with a Shift_JIS test that rejects any
 * character taking more than one byte.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog.Models
{
    public class EDataFileDialogModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// 提出方法（源泉徴収票）
        /// </summary>
        public GensenChoshuhyoType 提出方法_源泉徴収票
        {
            set
            {
                this._提出方法_源泉徴収票 = value;
            }

            get
            {
                return this._提出方法_源泉徴収票;
            }
        }
        /// <summary>
        /// The defaults are the ETax and ELTAX members. The text fields start empty, which keeps
        /// their Length reads from failing and passes validation.
        /// </summary>
        GensenChoshuhyoType _提出方法_源泉徴収票 
            = GensenChoshuhyoType.ETax;

        /// <summary>
        /// 提出方法（給与支払報告書）
        /// </summary>
        public KyuyoShiharaiHokokushoType 提出方法_給与支払報告書
        {
            set
            {
                this._提出方法_給与支払報告書 = value;
            }

            get
            {
                return this._提出方法_給与支払報告書;
            }
        }
        KyuyoShiharaiHokokushoType _提出方法_給与支払報告書 
            = KyuyoShiharaiHokokushoType.ELTAX;

        /// <summary>
        /// 整理番号①
        /// </summary>
        public string 整理番号1
        {
            set
            {
                this._整理番号1 = value;
            }

            get
            {
                return this._整理番号1;
            }
        }
        string _整理番号1 
            = "";

        /// <summary>
        /// 整理番号②
        /// </summary>
        public string 整理番号2
        {
            set
            {
                this._整理番号2 = value;
            }

            get
            {
                return this._整理番号2;
            }
        }
        string _整理番号2 
            = "";

        /// <summary>
        /// 本支店等区分番号
        /// </summary>
        public string 本支店等区分番号
        {
            set
            {
                this._本支店等区分番号 = value;
            }

            get
            {
                return this._本支店等区分番号;
            }
        }
        string _本支店等区分番号 
            = "";

        /// <summary>
        /// 出力先フォルダーパス
        /// </summary>
        public string 出力先フォルダーパス
        {
            set
            {
                this._出力先フォルダーパス = value;
            }

            get
            {
                return this._出力先フォルダーパス;
            }
        }
        string _出力先フォルダーパス 
            = "";

        /// <summary>
        /// 整理番号1 must be empty or exactly 10 single-byte characters: "" and "1234567890" pass,
        /// while "12345" and an 11-character value fail.
        /// </summary>
        public bool Validate整理番号1()
        {

            if (ValidateStringLength(整理番号1, 10, false)
                && !IsIncludeMultiByte(整理番号1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Validate整理番号2()
        {
            // Same rule as 整理番号1, but with exactly 13 characters.
            if (ValidateStringLength(整理番号2, 13, false)
                && !IsIncludeMultiByte(整理番号2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Validate本支店等区分番号()
        {
            // Short values are allowed here, so any single-byte value of 0 to 5 characters passes.
            if (ValidateStringLength(本支店等区分番号, 5, true)
                && !IsIncludeMultiByte(本支店等区分番号))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when the length is within maxLength and is exactly maxLength, zero, or any
        /// shorter length when IsAllowShortString is set. A null string throws on Length, so
        /// callers must pass non-null values.
        /// </summary>
        private bool ValidateStringLength(string checking, int maxLength, bool IsAllowShortString)
        {
            if (checking.Length <= maxLength)  // 整理番号①②の文字数チェック
            {
                if (checking.Length == maxLength || checking.Length == 0 || IsAllowShortString)
                {
                    //入力Safeの文字数を超えていなければValid
                    return true;
                }
            }
            return false;
        }

        private bool IsIncludeMultiByte(string checking)
        {
            // Shift_JIS uses one byte for ASCII and half-width katakana and two bytes for
            // full-width characters. So "A1" gives 2 bytes for 2 chars (false), while "あ" gives 2
            // bytes for 1 char (true).
            int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(checking);
            if (checking.Length == byteCount)
            {
                return false;
            }
            return true;
        }
    }
}
