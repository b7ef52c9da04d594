/*
 * Gives several versioned data base types one or two extension methods that turn a base-typed
 * reference into a specific versioned subclass. Every method body is one call to DownCastUtil.As
 * with the target subclass as the type argument. What happens when the runtime type does not
 * match, or when target is null, is therefore decided entirely by DownCastUtil.As. Callers pick
 * the method for the data version they expect, for example AsV20 for a _V2_0 subclass.
 * DebuggerStepThrough makes the debugger step over these one-line wrappers.
 */
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// <see cref="申告書BTochiTatePage2"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 申告書BTochiTatePage2DownCastExtension
    {
        /// <summary>
        /// <see cref="申告書BTochiTatePage2_V2_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BTochiTatePage2_V2_0 AsV20(this 申告書BTochiTatePage2 target)
        {
            // Nothing here inspects the instance to choose a version; choosing between AsV20 and
            // AsV130 is left to the caller.
            return DownCastUtil.As<申告書BTochiTatePage2_V2_0>(target);
        }

        /// <summary>
        /// <see cref="申告書BTochiTatePage2_V13"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BTochiTatePage2_V13 AsV130(this 申告書BTochiTatePage2 target)
        {
            // AsV130 maps to the _V13 subclass, so the method name's digits and the type suffix
            // differ; match on the return type when adding another version.
            return DownCastUtil.As<申告書BTochiTatePage2_V13>(target);
        }
    }

    /// <summary>
    /// <see cref="退職所得金額の計算"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 退職所得金額の計算DownCastExtension
    {
        /// <summary>
        /// <see cref="退職所得金額の計算_V4_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 退職所得金額の計算_V4_0 AsV40(this 退職所得金額の計算 target)
        {
            // 退職所得金額の計算 likewise has two targets, and picking AsV40 or AsV110 is up to the caller.
            return DownCastUtil.As<退職所得金額の計算_V4_0>(target);
        }

        /// <summary>
        /// <see cref="退職所得金額の計算_V11"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 退職所得金額の計算_V11 AsV110(this 退職所得金額の計算 target)
        {
            // As with AsV130 above, the name AsV110 corresponds to the type suffix _V11.
            return DownCastUtil.As<退職所得金額の計算_V11>(target);
        }
    }

    /// <summary>
    /// <see cref="申告設定.表示設定"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 表示設定DownCastExtension
    {
        /// <summary>
        /// <see cref="申告設定.表示設定_V2_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告設定.表示設定_V2_0 AsV20(this 申告設定.表示設定 target)
        {
            // Both the extended and the returned type are nested in 申告設定, so both are written with
            // that qualifier.
            return DownCastUtil.As<申告設定.表示設定_V2_0>(target);
        }
    }
    /// <summary>
    /// <see cref="申告書BFuhyoPage2"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 申告書BFuhyoPage2DownCastExtension
    {
        /// <summary>
        /// <see cref="申告書BFuhyoPage2_V2_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BFuhyoPage2_V2_0 AsV20(this 申告書BFuhyoPage2 target)
        {
            return DownCastUtil.As<申告書BFuhyoPage2_V2_0>(target);
        }
    }

    /// <summary>
    /// <see cref="申告書BTochiTatePage3譲渡所得金額の計算等"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 申告書BTochiTatePage3譲渡所得金額の計算等DownCastExtension
    {
        /// <summary>
        /// <see cref="申告書BTochiTatePage3譲渡所得金額の計算等_V13"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BTochiTatePage3譲渡所得金額の計算等_V13 AsV130(this 申告書BTochiTatePage3譲渡所得金額の計算等 target)
        {
            return DownCastUtil.As<申告書BTochiTatePage3譲渡所得金額の計算等_V13>(target);
        }
    }

    /// <summary>
    /// <see cref="申告所BTochiTate"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 申告所BTochiTateDownCastExtension
    {
        /// <summary>
        /// <see cref="申告書BTochiTate_V2_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BTochiTate_V2_0 AsV20(this 申告所BTochiTate target)
        {
            // This extends 申告所BTochiTate but returns 申告書BTochiTate_V2_0, so the method appears
            // only on references typed as 申告所BTochiTate.
            return DownCastUtil.As<申告書BTochiTate_V2_0>(target);
        }
    }

    /// <summary>
    /// <see cref="申告書BTochiTatePage1"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 申告書BTochiTatePage1DownCastExtension
    {
        /// <summary>
        /// <see cref="申告書BTochiTatePage1_V2_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BTochiTatePage1_V2_0 AsV20(this 申告書BTochiTatePage1 target)
        {
            return DownCastUtil.As<申告書BTochiTatePage1_V2_0>(target);
        }
    }

    /// <summary>
    /// <see cref="申告書BFuhyoPage2明細"/>のダウンキャスト用拡張メソッドクラスです。
    /// </summary>
    public static class 申告書BFuhyoPage2明細DownCastExtension
    {
        /// <summary>
        /// <see cref="申告書BFuhyoPage2明細_V2_0"/>にダウンキャストします。
        /// </summary>
        /// <returns>ダウンキャストしたクラスを返します。</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static 申告書BFuhyoPage2明細_V2_0 AsV20(this 申告書BFuhyoPage2明細 target)
        {
            // Like the other methods here, this adds no checks of its own, so handling a
            // non-matching instance rests with the caller or with DownCastUtil.As.
            return DownCastUtil.As<申告書BFuhyoPage2明細_V2_0>(target);
        }
    }
}
