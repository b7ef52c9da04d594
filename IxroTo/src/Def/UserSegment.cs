namespace Obtato.IxroTo.Def
{
    /// <summary>
    /// バージョンアップの画面で使う利用者の区分です (<see cref="BizLogic.OnlineUpdate.Segment"/> の A、B、C、E、M にあたります)。
    /// </summary>
    public enum UserSegment
    {
        /// <summary>有償サポート (A)</summary>
        PayAmountSegmentA,
        /// <summary>無償 (B)</summary>
        PayAmountSegmentB,
        /// <summary>登録ユーザー (C)</summary>
        PayAmountSegmentC,
        /// <summary>パートナー会員 (E)</summary>
        PayAmountSegmentE,
        /// <summary>バージョンアップ (M)</summary>
        PayAmountSegmentM,
    }

    /// <summary>
    /// 利用者の区分のまとまりです。
    /// </summary>
    public enum UserSegmentGroup
    {
        /// <summary>一般 (A、B、C)</summary>
        Ippan,
        /// <summary>パートナー会員 (E)</summary>
        Pap,
        /// <summary>それ以外 (K、M、Y)</summary>
        Other,
    }
}
