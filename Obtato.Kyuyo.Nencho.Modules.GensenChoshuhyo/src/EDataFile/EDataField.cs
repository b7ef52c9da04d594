/*
 * Turns one input value into the text of one defined output field. The value is first converted to
 * half- or full-width characters, then cleaned according to its data type, then cut or padded to
 * the defined length. Any truncation is reported through the supplied logger, tagged with the
 * employee code, employee name and field name.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
    public class EDataField
    {
        readonly string name;
        readonly int length;
        readonly DataType dataType;
        readonly LengthType lengthType;
        readonly CharType charType;

        public EDataField(string name, int length, DataType dataType, LengthType lengthType, CharType charType)
        {
            this.name = name;
            this.length = length;
            this.dataType = dataType;
            this.lengthType = lengthType;
            this.charType = charType;
        }

        /// <summary>
        /// The steps run in this order so that the length check sees the text exactly as it will be
        /// written, after width conversion and cleanup.
        /// </summary>
        public string Generate(string inputValue, EDataLogger logger, string employeeCd, string employeeName)
        {
            string value = inputValue;
            value = ConvertCharType(value);
            value = AdjustChars(value);
            value = AdjustLength(value, logger, employeeCd, employeeName);

            return value;
        }

        public string Generate(decimal? inputValue, EDataLogger logger, string employeeCd, string employeeName)
        {
            // A null amount becomes an empty string, which is still padded; for example, a
            // fixed-length Number field of length 3 yields "000".
            return Generate(inputValue.HasValue ? inputValue.ToString() : "", logger, employeeCd, employeeName);
        }

        private string ConvertCharType(string value)
        {
            switch (charType)
            {
                case CharType.Hankaku:
                    return EDataStringUtil.ConvertToNarrow(value);
                case CharType.Zenkaku:
                    return EDataStringUtil.ConvertToWide(value);
                default:
                    // Any char type other than the two handled values counts as a bad field
                    // definition and aborts generation.
                    throw new System.Exception("ファイル項目定義が不正です。");
            }
        }

        private string AdjustChars(string value)
        {
            var processedValue = value;
            switch (dataType)
            {
                // Text has environment-dependent characters replaced and half-width commas
                // removed, then falls through the Number and Code cases, which change nothing.
                case DataType.Text:
                    processedValue = EDataStringUtil.ReplaceEnvDependentChars(processedValue);
                    processedValue = EDataStringUtil.RemoveHalfComma(processedValue);
                    // flow down
                    goto case DataType.Number;
                // Address gets the same cleanup as Text plus AdjustToAddress.
                case DataType.Address:
                    processedValue = EDataStringUtil.ReplaceEnvDependentChars(processedValue);
                    processedValue = EDataStringUtil.RemoveHalfComma(processedValue);
                    processedValue = EDataStringUtil.AdjustToAddress(processedValue);
                    // flow down
                    goto case DataType.Number;
                case DataType.Number:
                    // flow down
                    goto case DataType.Code;
                case DataType.Code:
                    break;
                default:
                    throw new System.Exception("ファイル項目定義が不正です。");
            }
            return processedValue;
        }

        private string AdjustLength(string value, EDataLogger logger, string employeeCd, string employeeName)
        {
            string paddedValue;
            // Length is counted in .NET chars, not bytes. With length 5, "ABCDEFG" becomes "ABCDE"
            // and a warning naming the employee and field is logged.
            if (value.Length > length)
            {
                // 文字数が指定長を超過していたら、超過分をカットする。
                paddedValue = value.Substring(0, length);
                logger.AddMessage("{0}：{1}の「{2}」が文字数制限を超過していたため、超過していた分を切り捨てました。", employeeCd, employeeName, name);
            }
            else if (value.Length < length)
            {
                if (lengthType == LengthType.FixedLength)
                {
                    // 長さ調整
                    if (dataType == DataType.Number)
                    {
                        // Numbers are zero-filled on the left, so "123" with length 5 becomes
                        // "00123".
                        paddedValue = value.PadLeft(this.length, '0');
                    }
                    else
                    {
                        // Other types are padded on the right with a half-width space for Hankaku
                        // or the ideographic space U+3000 for Zenkaku. For example, "AB" in a
                        // 4-char Hankaku field becomes "AB  ".
                        var puddingChar = (charType == CharType.Hankaku) ? ' ' : '\u3000';
                        paddedValue = value.PadRight(this.length, puddingChar);
                    }
                }
                else
                {
                    paddedValue = value;
                }
            }
            else
            {
                paddedValue = value;
            }

            return paddedValue;
        }
    }
}
