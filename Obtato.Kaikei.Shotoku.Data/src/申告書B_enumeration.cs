namespace Obtato.Kaikei.Shotoku.Data
{
    public enum 売り上げ種別
    {
        /// <summary>
        /// Zero is the default value, so an unset field reads as Invalid rather than as a real
        /// sales kind.
        /// </summary>
        Invalid = 0,
        家事消費等 = 1,
        雑収入 = 2,
    }

    public enum 医療費控除に関する警告
    {
        なし = 0,
        セルフメディケーションの方がお得 = 1,
        通常の医療費控除の方がお得 = 2,
    }

    public enum 送信票書類種別
    {
        提出不要書類 = 0,
        要保管書類 = 1,
        郵送提出書類 = 2,
        第三者作成書類 = 3,
        /// <summary>
        /// The invalid marker is 4, not 0, so an unset field defaults to 提出不要書類.
        /// </summary>
        無効 = 4,
        // The kinds the e-Tax plug-in (part 009) gives the submitted documents (the check that sorts
        // them, EtaxOutputPlugin.提出書類の識別, and the cover-sheet settings dialog that lists them):
        // sent as data, attached when made, an original sent on paper, not sent, left out.
        申告書等 = 5,
        添付ありの書類 = 申告書等,
        添付 = 6,
        書類作成の要不要に応じて添付 = 添付,
        添付_原本 = 郵送提出書類,
        紙面で提出した添付書類 = 郵送提出書類,
        送付不要 = 提出不要書類,
        添付なしの書類 = 提出不要書類,
        省略 = 要保管書類,
    }

    public enum 還付金受取場所区分
    {
        銀行等 = 0,
        ゆうちょ銀行 = 1,
        ゆうちょ窓口 = 2,
        公金受取口座 = 3,
    }

    public enum 還付金受取場所預金種類
    {
        普通 = 0,
        当座 = 1,
        納税準備 = 2,
        通知 = 3,
        別段 = 4,
        貯蓄 = 5,
        その他 = 6,
    }


    public enum 氏名生年月日設定エラー
    {
        エラーなし = 0,
        氏名にのみ入力あり = 1,
        生年月日にのみ入力あり = 2,
    }
}
