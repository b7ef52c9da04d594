/*
 * Fills resource message templates with the concatenated names of forms that have errors, and
 * folds a set of output form types into one BOOT_MODULE value used to filter the menu.
 */
using System.ComponentModel.Composition;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.eTax
{
    public class ETax帳票エラー情報 : 帳票エラー情報, IETax帳票エラー情報
    {
        #region IETax帳票エラー情報
        public string エラーメッセージ
        {
            get
            {
                return string.Format(Properties.Resources.eTax帳票データチェック_Error, GetErrScreen);
            }
        }

        public string 警告情報メッセージ
        {
            get
            {
                return string.Format(Properties.Resources.eTax帳票データチェック_Warn_Info, GetErrScreen);
            }
        }

        /// <summary>
        /// Joins エラー発生帳票名 with no separator, so names "A" and "B" give "AB", and no names give an
        /// empty string.
        /// </summary>
        private string GetErrScreen
        {
            get
            {
                string errScreen = string.Empty;
                foreach (string item in エラー発生帳票名)
                {
                    errScreen += item;
                }
                return errScreen;
            }
        }
        #endregion

    }

    public static class ETax帳票エラー情報Util
    {
        // 所得税帳票のエラー状況からメニュー表示のためのフィルタを作成します。
        public static Shotoku.BOOT_MODULE FilterChohyo(EtaxOutputChohyo chohyo)
        {
            // A null or empty collection gives NULL without walking any form types.
            if (chohyo == null || chohyo.Count == 0) return Shotoku.BOOT_MODULE.NULL;

            Shotoku.BOOT_MODULE filter = Shotoku.BOOT_MODULE.NULL;

            foreach (EtaxChohyoType type in chohyo._outputChohyo)
            {
                Shotoku.BOOT_MODULE chohyoFilter = ETax帳票情報ToBOOT_MODULE(type);
                // Each type's module value is merged with bitwise OR; a type without a mapping
                // contributes NULL.
                filter |= chohyoFilter;
            }

            return filter;
        }

        private static Shotoku.BOOT_MODULE ETax帳票情報ToBOOT_MODULE(EtaxChohyoType type)
        {
            switch (type)
            {
                case EtaxChohyoType.AoshinIppan: return Shotoku.BOOT_MODULE.IPPAN;
                case EtaxChohyoType.AoshinFudosan: return Shotoku.BOOT_MODULE.JOTO;
                case EtaxChohyoType.AoshinNogyo: return Shotoku.BOOT_MODULE.NOGYO;
                case EtaxChohyoType.ShiroIppan: return Shotoku.BOOT_MODULE.SHIRO_IPPAN;
                case EtaxChohyoType.ShiroFudosan: return Shotoku.BOOT_MODULE.SHIRO_JOTO;
                case EtaxChohyoType.BHyo: return Shotoku.BOOT_MODULE.BHyo;
                default: return Shotoku.BOOT_MODULE.NULL;
            }
        }
    }
}
