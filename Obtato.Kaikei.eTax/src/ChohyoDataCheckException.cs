/*
 * Turns the notification items and blue-return special deduction error held by one EtaxChohyo into
 * a severity and a message-box text for e-Tax output. Neither value is computed in the
 * constructor: the first read of Severity or MessageBoxText runs SetExceptionInfo, which fills
 * both cached fields together. The severity comes from the notification level that sorts first,
 * overridden to Warning by a deduction error unless that level is Error. MakeMessageBoxText then
 * assembles the text from resource strings and the form's error information according to that
 * severity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.eTax.Properties;

namespace Obtato.Kaikei.eTax
{
    public class ChohyoDataCheckException : EtaxOutputException
    {
        #region メンバ
        /// <summary>
        /// Taken from the form data at construction and enumerated more than once, by each Count()
        /// call and by the level query.
        /// </summary>
        private IEnumerable<お知らせ項目> _chohyoNotifies;
        public EtaxChohyo ChohyoData { get; private set; }
        /// <summary>
        /// Null means not computed yet; SetExceptionInfo sets it together with messageBoxText.
        /// </summary>
        private Nullable<Severities> severity = null;
        private string messageBoxText = null;
        #endregion

        #region プロパティ
        public override Severities Severity
        {
            get
            {
                if (severity.HasValue == false)
                    SetExceptionInfo();
                return severity.Value;
            }
        }

        public override string MessageBoxText
        {
            get
            {
                // The check is IsNullOrEmpty, so a computed text that is empty makes every read
                // run SetExceptionInfo again.
                if (string.IsNullOrEmpty(messageBoxText))
                    SetExceptionInfo();
                return messageBoxText;
            }
        }

        public override System.Xml.Linq.XElement FriendlyMessages
        {
            get { throw new NotSupportedException(); }
        }
        #endregion

        #region コンストラクタ
        public ChohyoDataCheckException(EtaxChohyo chohyoData)
        {
            ChohyoData = chohyoData;
            _chohyoNotifies = chohyoData.お知らせ項目一覧;
        }
        #endregion

        #region 内部メソッド
        private void SetExceptionInfo()
        {
            // With no notifications the level stays OtherInfo, which maps to Information below
            // unless a deduction error is set.
            var notifyLevel = お知らせ項目.Level.OtherInfo;
            // Takes the level that sorts first in enum order; Distinct after OrderBy does not
            // change which value First returns.
            if (_chohyoNotifies.Count() > 0)
                notifyLevel = _chohyoNotifies.
                              Select(item => item.種別).OrderBy(lv => lv).
                              Distinct().First();

            // Example: notification levels {Info} with a C55 deduction error give Warning, while
            // {Error} with the same deduction error give Error.
            if (notifyLevel != お知らせ項目.Level.Error && ChohyoData.青色申告特別控除エラー != 青色申告特別控除エラー.None)
            {
                severity = Severities.Warning;
            }
            else
            {
                switch (notifyLevel)
                {
                    case お知らせ項目.Level.Error:
                        severity = Severities.Error; break;
                    case お知らせ項目.Level.Warn:
                        severity = Severities.Warning; break;
                    case お知らせ項目.Level.Info:
                    case お知らせ項目.Level.OtherInfo:
                    default:
                        severity = Severities.Information; break;
                }
            }
            messageBoxText = MakeMessageBoxText(severity.Value, notifyLevel);

        }

        /// <summary>
        /// Example: Warning, a C65 deduction error and level Warn give the warning header, then the
        /// deduction text, then the warning message naming the forms with errors.
        /// </summary>
        private string MakeMessageBoxText(Severities severity, お知らせ項目.Level level)
        {
            String boxText = "";
            switch (severity)
            {
                case Severities.Error:
                    boxText = ChohyoData.帳票エラー情報.エラーメッセージ;
                    break;
                case Severities.Warning:
                    boxText = Resources.eTax帳票データチェック_警告情報;
                    if (ChohyoData.青色申告特別控除エラー == 青色申告特別控除エラー.C55 ||
                        ChohyoData.青色申告特別控除エラー == 青色申告特別控除エラー.C65)
                    {
                        boxText += Resources.eTax帳票データチェック_青色申告特別控除55;
                    }

                    // When Warning came only from a deduction error and the level is OtherInfo, no
                    // form warning message is appended.
                    if (_chohyoNotifies.Count() > 0)
                    {
                        if (level == お知らせ項目.Level.Warn ||
                            level == お知らせ項目.Level.Info)
                        {
                            boxText += ChohyoData.帳票エラー情報.警告情報メッセージ;
                        }
                    }
                    break;
                case Severities.Information:
                    boxText = Resources.eTax帳票データチェック_警告情報;
                    boxText += ChohyoData.帳票エラー情報.警告情報メッセージ;
                    break;
            }
            return boxText;
        }
        #endregion
    }

}
