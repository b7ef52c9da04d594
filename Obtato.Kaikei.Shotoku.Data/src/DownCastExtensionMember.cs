using System.Diagnostics;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 所得税申告書―所得税申告書 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 所得税申告書DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 所得税申告書_V2_0 AsV20(this 所得税申告書 target)
        {
            // A null target does not throw; the extension call simply returns null.
            return DownCastUtil.As<所得税申告書_V2_0>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_一般用―借入金等の内訳書 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_一般用DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_一般用_V3_0 AsV30(this 青色申告決算書_一般用 target)
        {
            // Returns null unless target was created as 青色申告決算書_一般用_V3_0 or a derived type.
            return DownCastUtil.As<青色申告決算書_一般用_V3_0>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_一般用Page2―青色申告決算書（４枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_一般用Page2DownCastExtension
    {
        /// <summary>
        /// V80に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V80型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_一般用Page2_V8_0 AsV80(this 青色申告決算書_一般用Page2 target)
        {
            // The result is the same reference as target, so edits through it change target.
            return DownCastUtil.As<青色申告決算書_一般用Page2_V8_0>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_一般用Page3―青色申告決算書（５枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_一般用Page3DownCastExtension
    {
        /// <summary>
        /// V12に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V12型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_一般用Page3_V12 AsV12(this 青色申告決算書_一般用Page3 target)
        {
            // Callers must null-check, because a type mismatch yields null instead of
            // InvalidCastException.
            return DownCastUtil.As<青色申告決算書_一般用Page3_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_不動産所得用―事業所得等の内訳書（３枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_不動産所得用DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_不動産所得用_V3_0 AsV30(this 青色申告決算書_不動産所得用 target)
        {
            // Succeeds only when target's runtime type is 青色申告決算書_不動産所得用_V3_0 or derives from it.
            return DownCastUtil.As<青色申告決算書_不動産所得用_V3_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_不動産所得用_V4_0 AsV40(this 青色申告決算書_不動産所得用 target)
        {
            // Checked on its own, so a non-null AsV30 result does not guarantee AsV40 succeeds.
            return DownCastUtil.As<青色申告決算書_不動産所得用_V4_0>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_不動産所得用Page2_不動産所得収入内訳―事業所得等の内訳書（４枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_不動産所得用Page2不動産所得収入内訳DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12 AsV120(this 青色申告決算書_不動産所得用Page2不動産所得収入内訳 target)
        {
            // Null when target's runtime type is neither the _V12 type nor derived from it.
            return DownCastUtil.As<青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用―事業所得等の内訳書（１枚目 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_農業所得用DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_農業所得用_V12 AsV120(this 青色申告決算書_農業所得用 target)
        {
            // The cast inspects the runtime type only; no fields are converted or filled in.
            return DownCastUtil.As<青色申告決算書_農業所得用_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用Page2_収入金額内訳_田畑―事業所得等の内訳書（２枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_農業所得用Page2収入金額内訳_田畑DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12 AsV120(this 青色申告決算書_農業所得用Page2収入金額内訳_田畑 target)
        {
            // A null target or another runtime type gives null; this never throws.
            return DownCastUtil.As<青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用Page2_収入金額内訳_果樹―事業所得等の内訳書
    /// </summary>
    public static class 青色申告決算書_農業所得用Page2収入金額内訳_果樹DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12 AsV120(this 青色申告決算書_農業所得用Page2収入金額内訳_果樹 target)
        {
            // Returns the same object viewed as the _V12 type; no copy is made.
            return DownCastUtil.As<青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用Page3_収入金額内訳_特殊施設―薪炭、しいたけ、うるし、温室 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12 AsV120(this 青色申告決算書_農業所得用Page2収入金額内訳_特殊施設 target)
        {
            // Returns null unless target's runtime type is the _V12 type or a subclass of it.
            return DownCastUtil.As<青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用Page3_収入金額内訳_畜産物その他―畜産物、加工品、その他 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12 AsV120(this 青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他 target)
        {
            // Mismatched records come back as null, so guard before reading _V12 members.
            return DownCastUtil.As<青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12>(target);
        }
    }

    /// <summary>
    /// 青色申告決算書_農業所得用Page3_地代賃借―地代・賃借料 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 青色申告決算書_農業所得用Page3地代賃借DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 青色申告決算書_農業所得用Page3地代賃借_V12 AsV120(this 青色申告決算書_農業所得用Page3地代賃借 target)
        {
            // No conversion happens, so a record created as the base type never passes as _V12.
            return DownCastUtil.As<青色申告決算書_農業所得用Page3地代賃借_V12>(target);
        }
    }

    /// <summary>
    /// 収支内訳書_一般用Page2―収支内訳書（２枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 収支内訳書_一般用Page2DownCastExtension
    {
        /// <summary>
        /// V80に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V80型</returns>
        [DebuggerStepThrough]
        public static 収支内訳書_一般用Page2_V8_0 AsV80(this 収支内訳書_一般用Page2 target)
        {
            // Returns null unless target is a 収支内訳書_一般用Page2_V8_0 or derived from it.
            return DownCastUtil.As<収支内訳書_一般用Page2_V8_0>(target);
        }

        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 収支内訳書_一般用Page2_V12 AsV12(this 収支内訳書_一般用Page2 target)
        {
            // Independent of AsV80, since each method tests its own target type.
            return DownCastUtil.As<収支内訳書_一般用Page2_V12>(target);
        }
    }

    /// <summary>
    /// 収支内訳書_一般用Page2売上金額―売上（収入）金額の明細 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 収支内訳書_一般用Page2売上金額DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 収支内訳書_一般用Page2売上金額_V12 AsV12(this 収支内訳書_一般用Page2売上金額 target)
        {
            // Null on a type mismatch or a null target, with no exception.
            return DownCastUtil.As<収支内訳書_一般用Page2売上金額_V12>(target);
        }
    }

    /// <summary>
    /// 収支内訳書_一般用Page2仕入金額―仕入金額の明細（製造原価の明細） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 収支内訳書_一般用Page2仕入金額DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 収支内訳書_一般用Page2仕入金額_V12 AsV12(this 収支内訳書_一般用Page2仕入金額 target)
        {
            // The returned reference is target itself, typed as the _V12 record.
            return DownCastUtil.As<収支内訳書_一般用Page2仕入金額_V12>(target);
        }
    }

    /// <summary>
    /// 収支内訳書_不動産所得用―収支内訳書（３枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 収支内訳書_不動産所得用DownCastExtension
    {
        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 収支内訳書_不動産所得用_V4_0 AsV40(this 収支内訳書_不動産所得用 target)
        {
            // Null unless the runtime type is 収支内訳書_不動産所得用_V4_0 or a subclass.
            return DownCastUtil.As<収支内訳書_不動産所得用_V4_0>(target);
        }
    }

    /// <summary>
    /// 収支内訳書_不動産所得用Page_不動産所得収入内訳―収支内訳書（４枚目） ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 収支内訳書_不動産所得用Page1不動産所得収入内訳DownCastExtension
    {
        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 収支内訳書_不動産所得用Page1不動産所得収入内訳_V12 AsV120(this 収支内訳書_不動産所得用Page1不動産所得収入内訳 target)
        {
            // Guard the result for null, because records that are not of the _V12 type fail this
            // cast.
            return DownCastUtil.As<収支内訳書_不動産所得用Page1不動産所得収入内訳_V12>(target);
        }
    }

    /// <summary>
    /// 申告書B ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BDownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_V2_0 AsV20(this 申告書B target)
        {
            // A null target passes through as null, because extension methods are static calls.
            return DownCastUtil.As<申告書B_V2_0>(target);
        }

        /// <summary>
        /// V80に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V80型</returns>
        [DebuggerStepThrough]
        public static 申告書B_V8 AsV80(this 申告書B target)
        {
            // Succeeds only for 申告書B_V8 or a type derived from it, and gives null otherwise.
            return DownCastUtil.As<申告書B_V8>(target);
        }

        /// <summary>
        /// V100に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V100型</returns>
        [DebuggerStepThrough]
        public static 申告書B_V10 AsV100(this 申告書B target)
        {
            // Each version cast is tested separately, so success at one version says nothing about
            // another.
            return DownCastUtil.As<申告書B_V10>(target);
        }

        /// <summary>
        /// V110に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V110型</returns>
        public static 申告書B_V11 AsV110(this 申告書B target)
        {
            // Returns null when target's runtime type is neither 申告書B_V11 nor derived from it.
            return DownCastUtil.As<申告書B_V11>(target);
        }

        /// <summary>
        /// V130に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V130型</returns>
        public static 申告書B_V13 AsV130(this 申告書B target)
        {
            // Gives the same reference as target on success and null otherwise.
            return DownCastUtil.As<申告書B_V13>(target);
        }
    }

    /// <summary>
    /// 申告書BPage1 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage1DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1_V2_0 AsV20(this 申告書BPage1 target)
        {
            // Null unless target is a 申告書BPage1_V2_0 or a subclass of it.
            return DownCastUtil.As<申告書BPage1_V2_0>(target);
        }

        /// <summary>
        /// V50に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V50型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1_V5_0 AsV50(this 申告書BPage1 target)
        {
            // Inspects the runtime type only; values are neither copied nor converted.
            return DownCastUtil.As<申告書BPage1_V5_0>(target);
        }

        /// <summary>
        /// V60に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V60型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1_V6_0 AsV60(this 申告書BPage1 target)
        {
            // A failed cast yields null rather than an exception, so check before use.
            return DownCastUtil.As<申告書BPage1_V6_0>(target);
        }

        /// <summary>
        /// V100に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V100型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1_V10 AsV100(this 申告書BPage1 target)
        {
            // Returns target itself typed as 申告書BPage1_V10, or null on a mismatch.
            return DownCastUtil.As<申告書BPage1_V10>(target);
        }

        /// <summary>
        /// V110に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V110型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1_V11 AsV110(this 申告書BPage1 target)
        {
            // A null target or another runtime type gives null.
            return DownCastUtil.As<申告書BPage1_V11>(target);
        }
    }

    /// <summary>
    /// 申告書BPage1収入金額等 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage1収入金額等DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1収入金額等_V3_0 AsV30(this 申告書BPage1収入金額等 target)
        {
            // Null unless target is 申告書BPage1収入金額等_V3_0 or derives from it.
            return DownCastUtil.As<申告書BPage1収入金額等_V3_0>(target);
        }

        /// <summary>
        /// V100に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V100型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1収入金額等_V10 AsV100(this 申告書BPage1収入金額等 target)
        {
            // Independent test, so passing AsV30 does not imply this cast succeeds.
            return DownCastUtil.As<申告書BPage1収入金額等_V10>(target);
        }

        /// <summary>
        /// V110に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V110型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1収入金額等_V11 AsV110(this 申告書BPage1収入金額等 target)
        {
            // On success, edits through the result change target itself.
            return DownCastUtil.As<申告書BPage1収入金額等_V11>(target);
        }
    }

    /// <summary>
    /// 申告書BPage1所得金額 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage1所得金額DownCastExtension
    {
        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1所得金額_V4_0 AsV40(this 申告書BPage1所得金額 target)
        {
            // Returns null unless the runtime type is 申告書BPage1所得金額_V4_0 or a subclass.
            return DownCastUtil.As<申告書BPage1所得金額_V4_0>(target);
        }
    }

    /// <summary>
    /// 申告書BPage1差引金額 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage1差引金額DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1差引金額_V2_0 AsV20(this 申告書BPage1差引金額 target)
        {
            // A mismatch gives null rather than InvalidCastException.
            return DownCastUtil.As<申告書BPage1差引金額_V2_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1差引金額_V4_0 AsV40(this 申告書BPage1差引金額 target)
        {
            // Tested on its own, so the AsV20 result does not predict this one.
            return DownCastUtil.As<申告書BPage1差引金額_V4_0>(target);
        }

        /// <summary>
        /// V80に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V80型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1差引金額_V8_0 AsV80(this 申告書BPage1差引金額 target)
        {
            // Gives the same object as target when the cast succeeds, with no copy.
            return DownCastUtil.As<申告書BPage1差引金額_V8_0>(target);
        }
    }

    /// <summary>
    /// 申告書BPage1税金の計算 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage1税金の計算DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1税金の計算_V2_0 AsV20(this 申告書BPage1税金の計算 target)
        {
            // Null unless target is 申告書BPage1税金の計算_V2_0 or derived from it.
            return DownCastUtil.As<申告書BPage1税金の計算_V2_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1税金の計算_V4_0 AsV40(this 申告書BPage1税金の計算 target)
        {
            // A null target returns null, and no exception is raised.
            return DownCastUtil.As<申告書BPage1税金の計算_V4_0>(target);
        }
    }

    /// <summary>
    /// 申告書BPage1OCR印刷オプション ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage1OCR印刷オプションDownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1OCR印刷オプション_V2_0 AsV20(this 申告書BPage1OCR印刷オプション target)
        {
            // Returns null unless the runtime type matches or derives from the _V2_0 type.
            return DownCastUtil.As<申告書BPage1OCR印刷オプション_V2_0>(target);
        }

        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage1OCR印刷オプション_V12 AsV120(this 申告書BPage1OCR印刷オプション target)
        {
            // Each version is checked separately, so guard this result on its own.
            return DownCastUtil.As<申告書BPage1OCR印刷オプション_V12>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V2_0 AsV20(this 申告書BPage2 target)
        {
            // Null unless target is a 申告書BPage2_V2_0 or a subclass.
            return DownCastUtil.As<申告書BPage2_V2_0>(target);
        }

        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V3_0 AsV30(this 申告書BPage2 target)
        {
            // No data conversion takes place; only the runtime type decides the outcome.
            return DownCastUtil.As<申告書BPage2_V3_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V4_0 AsV40(this 申告書BPage2 target)
        {
            // A mismatch yields null, so callers must check before touching V4_0 members.
            return DownCastUtil.As<申告書BPage2_V4_0>(target);
        }

        /// <summary>
        /// V50に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V50型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V5_0 AsV50(this 申告書BPage2 target)
        {
            // Returns target itself when its type fits, and null otherwise.
            return DownCastUtil.As<申告書BPage2_V5_0>(target);
        }

        /// <summary>
        /// V60に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V60型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V6_0 AsV60(this 申告書BPage2 target)
        {
            // Independent of the other version casts in this class.
            return DownCastUtil.As<申告書BPage2_V6_0>(target);
        }

        /// <summary>
        /// V100に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V100型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V10 AsV100(this 申告書BPage2 target)
        {
            // A null target gives null, since the call never dereferences it.
            return DownCastUtil.As<申告書BPage2_V10>(target);
        }

        /// <summary>
        /// V110に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V110型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V11 AsV110(this 申告書BPage2 target)
        {
            // Null unless the runtime type is 申告書BPage2_V11 or derives from it.
            return DownCastUtil.As<申告書BPage2_V11>(target);
        }

        /// <summary>
        /// V120に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V120型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V12 AsV120(this 申告書BPage2 target)
        {
            // On success, edits through the result act on target itself.
            return DownCastUtil.As<申告書BPage2_V12>(target);
        }

        /// <summary>
        /// V130に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V130型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2_V13 AsV130(this 申告書BPage2 target)
        {
            // Returns null rather than throwing on a type mismatch.
            return DownCastUtil.As<申告書BPage2_V13>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2所得内訳 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2所得内訳DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2所得内訳_V3_0 AsV30(this 申告書BPage2所得内訳 target)
        {
            // Null unless target is 申告書BPage2所得内訳_V3_0 or a subclass of it.
            return DownCastUtil.As<申告書BPage2所得内訳_V3_0>(target);
        }

        [DebuggerStepThrough]
        public static 申告書BPage2所得内訳_V9 AsV90(this 申告書BPage2所得内訳 target)
        {
            return DownCastUtil.As<申告書BPage2所得内訳_V9>(target);
        }
    }

    /// <summary>
    /// 申告書B_Page2事業専従者 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2事業専従者DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2事業専従者_V2_0 AsV20(this 申告書BPage2事業専従者 target)
        {
            // Gives the same reference as target on success and null otherwise.
            return DownCastUtil.As<申告書BPage2事業専従者_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2雑所得等 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2雑所得等DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2雑所得等_V2_0 AsV20(this 申告書BPage2雑所得等 target)
        {
            // A mismatch or a null target yields null.
            return DownCastUtil.As<申告書BPage2雑所得等_V2_0>(target);
        }

        [DebuggerStepThrough]
        public static 申告書BPage2譲渡一時所得_V9 AsV90(this 申告書BPage2雑所得等 target)
        {
            return DownCastUtil.As<申告書BPage2譲渡一時所得_V9>(target);
        }

        [DebuggerStepThrough]
        public static 申告書BPage2譲渡一時所得_V11 AsV110(this 申告書BPage2雑所得等 target)
        {
            return DownCastUtil.As<申告書BPage2譲渡一時所得_V11>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2扶養控除 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2扶養控除DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2扶養控除_V2_0 AsV20(this 申告書BPage2扶養控除 target)
        {
            // The runtime type alone decides; no fields are filled in or converted.
            return DownCastUtil.As<申告書BPage2扶養控除_V2_0>(target);
        }

        [DebuggerStepThrough]
        public static 申告書BPage2扶養親族_V9 AsV90(this 申告書BPage2扶養控除 target)
        {
            return DownCastUtil.As<申告書BPage2扶養親族_V9>(target);
        }

        [DebuggerStepThrough]
        public static 申告書BPage2扶養親族_V12 AsV120(this 申告書BPage2扶養控除 target)
        {
            return DownCastUtil.As<申告書BPage2扶養親族_V12>(target);
        }

        [DebuggerStepThrough]
        public static 申告書BPage2扶養親族_V13 AsV130(this 申告書BPage2扶養控除 target)
        {
            return DownCastUtil.As<申告書BPage2扶養親族_V13>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2扶養控除_印刷 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2扶養控除_印刷DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2扶養控除_印刷_V2_0 AsV20(this 申告書BPage2扶養控除_印刷 target)
        {
            // Null unless target's runtime type is the _V2_0 print record or derived from it.
            return DownCastUtil.As<申告書BPage2扶養控除_印刷_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2OCR印刷オプション ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2OCR印刷オプションDownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2OCR印刷オプション_V2_0 AsV20(this 申告書BPage2OCR印刷オプション target)
        {
            // Returns null rather than throwing when the type does not match.
            return DownCastUtil.As<申告書BPage2OCR印刷オプション_V2_0>(target);
        }

        /// <summary>
        /// V110に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V110型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2OCR印刷オプション_V11 AsV110(this 申告書BPage2OCR印刷オプション target)
        {
            // Tested apart from AsV20, so each result needs its own null check.
            return DownCastUtil.As<申告書BPage2OCR印刷オプション_V11>(target);
        }
    }

    /// <summary>
    /// 申告書BPage2住民税_16歳未満の扶養親族 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BPage2住民税_16歳未満の扶養親族DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BPage2住民税_16歳未満の扶養親族_V2_0 AsV20(this 申告書BPage2住民税_16歳未満の扶養親族 target)
        {
            // Null unless target is the _V2_0 type or a subclass of it.
            return DownCastUtil.As<申告書BPage2住民税_16歳未満の扶養親族_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_雑損控除雑損控除額 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ雑損控除雑損控除額DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ雑損控除雑損控除額_V2_0 AsV20(this 申告書B_ダイアログ雑損控除雑損控除額 target)
        {
            // A null target or another runtime type gives null.
            return DownCastUtil.As<申告書B_ダイアログ雑損控除雑損控除額_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ生命保険料控除額 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ生命保険料控除額DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ生命保険料控除額_V3_0 AsV30(this 申告書B_ダイアログ生命保険料控除額 target)
        {
            // Returns the same object, typed as the _V3_0 record, when the type fits.
            return DownCastUtil.As<申告書B_ダイアログ生命保険料控除額_V3_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ生命保険料控除額_生命保険料額 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ生命保険料控除額生命保険料控除額DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0 AsV30(this 申告書B_ダイアログ生命保険料控除額生命保険料控除額 target)
        {
            // Returns null unless the runtime type is the _V3_0 type or derives from it.
            return DownCastUtil.As<申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ寄附金控除額_寄附金控除額 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ寄附金控除額寄附金控除額DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0 AsV20(this 申告書B_ダイアログ寄附金控除額寄附金控除額 target)
        {
            // A mismatch yields null, never an exception.
            return DownCastUtil.As<申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ本人該当事項等 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ本人該当事項等DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ本人該当事項等_V2_0 AsV20(this 申告書B_ダイアログ本人該当事項等 target)
        {
            // Null unless target is 申告書B_ダイアログ本人該当事項等_V2_0 or a subclass.
            return DownCastUtil.As<申告書B_ダイアログ本人該当事項等_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ本人該当事項等_本人該当事項 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ本人該当事項等本人該当事項DownCastExtension
    {
        /// <summary>
        /// V50に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V50型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0 AsV50(this 申告書B_ダイアログ本人該当事項等本人該当事項 target)
        {
            // No copy is made, so changes through the result change target.
            return DownCastUtil.As<申告書B_ダイアログ本人該当事項等本人該当事項_V5_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ本人該当事項等_配偶者 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ本人該当事項等配偶者DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ本人該当事項等配偶者_V2_0 AsV20(this 申告書B_ダイアログ本人該当事項等配偶者 target)
        {
            // Returns null unless target's runtime type fits the _V2_0 type.
            return DownCastUtil.As<申告書B_ダイアログ本人該当事項等配偶者_V2_0>(target);
        }

        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ本人該当事項等配偶者_V3_0 AsV30(this 申告書B_ダイアログ本人該当事項等配偶者 target)
        {
            // Checked separately from AsV20, so guard this result on its own.
            return DownCastUtil.As<申告書B_ダイアログ本人該当事項等配偶者_V3_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ本人該当事項等_扶養親族 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ本人該当事項等扶養親族DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ本人該当事項等扶養親族_V2_0 AsV20(this 申告書B_ダイアログ本人該当事項等扶養親族 target)
        {
            // A null target or a mismatched type gives null.
            return DownCastUtil.As<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>(target);
        }

        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ本人該当事項等扶養親族_V3_0 AsV30(this 申告書B_ダイアログ本人該当事項等扶養親族 target)
        {
            // Independent of AsV20 in this class.
            return DownCastUtil.As<申告書B_ダイアログ本人該当事項等扶養親族_V3_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ所得内訳 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ所得内訳DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ所得内訳_V2_0 AsV20(this 申告書B_ダイアログ所得内訳 target)
        {
            // Null unless the runtime type is the _V2_0 type or derives from it.
            return DownCastUtil.As<申告書B_ダイアログ所得内訳_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ_事業専従者 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ事業専従者DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ事業専従者_V3_0 AsV30(this 申告書B_ダイアログ事業専従者 target)
        {
            // Returns target itself on success and null on a mismatch.
            return DownCastUtil.As<申告書B_ダイアログ事業専従者_V3_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ事業専従者_V4_0 AsV40(this 申告書B_ダイアログ事業専従者 target)
        {
            // Each version cast stands alone, so AsV30 success does not imply this one.
            return DownCastUtil.As<申告書B_ダイアログ事業専従者_V4_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_ダイアログ_事業専従者_専従者給与内訳 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_ダイアログ事業専従者専従者給与内訳DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ事業専従者専従者給与内訳_V3_0 AsV30(this 申告書B_ダイアログ事業専従者専従者給与内訳 target)
        {
            // Null unless target is the _V3_0 record or a subclass.
            return DownCastUtil.As<申告書B_ダイアログ事業専従者専従者給与内訳_V3_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 AsV40(this 申告書B_ダイアログ事業専従者専従者給与内訳 target)
        {
            // A mismatch yields null rather than InvalidCastException.
            return DownCastUtil.As<申告書B_ダイアログ事業専従者専従者給与内訳_V4_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_スライディングボード ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書B_スライディングボードDownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書B_スライディングボード_V3_0 AsV30(this 申告書B_スライディングボード target)
        {
            // A null target returns null, since the call does not dereference target.
            return DownCastUtil.As<申告書B_スライディングボード_V3_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書B_スライディングボード_V4_0 AsV40(this 申告書B_スライディングボード target)
        {
            // Tested on its own, independent of AsV30.
            return DownCastUtil.As<申告書B_スライディングボード_V4_0>(target);
        }

        /// <summary>
        /// V90に変換
        /// </summary>
        [DebuggerStepThrough]
        public static 申告書B_スライディングボード_V9 AsV90(this 申告書B_スライディングボード target)
        {
            return DownCastUtil.As<申告書B_スライディングボード_V9>(target);
        }
    }

    /// <summary>
    /// 申告書BShotoku明細 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BShotoku明細DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書BShotoku明細_V3_0 AsV30(this 申告書BShotoku明細 target)
        {
            // Null unless target's runtime type is 申告書BShotoku明細_V3_0 or derived from it.
            return DownCastUtil.As<申告書BShotoku明細_V3_0>(target);
        }
    }

    /// <summary>
    /// 申告書BIryouhi明細 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BIryouhi明細DownCastExtension
    {
        /// <summary>
        /// V70に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V70型</returns>
        [DebuggerStepThrough]
        public static 申告書BIryouhi明細_V7_0 AsV70(this 申告書BIryouhi明細 target)
        {
            // Returns null unless target is 申告書BIryouhi明細_V7_0 or a subclass of it.
            return DownCastUtil.As<申告書BIryouhi明細_V7_0>(target);
        }
    }

    /// <summary>
    /// 申告書B_第三表 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BShinkoku3DownCastExtension
    {
        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku3_V4_0 AsV40(this 申告書BShinkoku3 target)
        {
            // A mismatch yields null, so check before reading V4_0 members.
            return DownCastUtil.As<申告書BShinkoku3_V4_0>(target);
        }

        /// <summary>
        /// V80に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V80型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku3_V8_0 AsV80(this 申告書BShinkoku3 target)
        {
            // Each version is tested separately from the others in this class.
            return DownCastUtil.As<申告書BShinkoku3_V8_0>(target);
        }

        /// <summary>
        /// V110に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V110型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku3_V11 AsV110(this 申告書BShinkoku3 target)
        {
            // Gives the same reference as target on success, with no copy.
            return DownCastUtil.As<申告書BShinkoku3_V11>(target);
        }
    }

    /// <summary>
    /// 申告書B_第四表Page1 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BShinkoku4Page1DownCastExtension
    {
        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku4Page1_V3_0 AsV30(this 申告書BShinkoku4Page1 target)
        {
            // Null unless target is 申告書BShinkoku4Page1_V3_0 or derives from it.
            return DownCastUtil.As<申告書BShinkoku4Page1_V3_0>(target);
        }

        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku4Page1_V4_0 AsV40(this 申告書BShinkoku4Page1 target)
        {
            // Independent of AsV30, so guard this result separately.
            return DownCastUtil.As<申告書BShinkoku4Page1_V4_0>(target);
        }

        /// <summary>
        /// V90に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V90型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku4Page1_V9 AsV9(this 申告書BShinkoku4Page1 target)
        {
            // Returns null rather than throwing when the runtime type does not fit.
            return DownCastUtil.As<申告書BShinkoku4Page1_V9>(target);
        }
    }

    /// <summary>
    /// 申告書B_第四表Page2 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BShinkoku4Page2DownCastExtension
    {
        /// <summary>
        /// V40に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V40型</returns>
        [DebuggerStepThrough]
        public static 申告書BShinkoku4Page2_V4_0 AsV40(this 申告書BShinkoku4Page2 target)
        {
            // Null unless the runtime type is 申告書BShinkoku4Page2_V4_0 or a subclass.
            return DownCastUtil.As<申告書BShinkoku4Page2_V4_0>(target);
        }
    }

    /// <summary>
    /// 申告書Bジョートシート表 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BJotoPage1DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BJotoPage1_V2_0 AsV20(this 申告書BJotoPage1 target)
        {
            // A null target or another runtime type yields null.
            return DownCastUtil.As<申告書BJotoPage1_V2_0>(target);
        }

        /// <summary>
        /// V30に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V30型</returns>
        [DebuggerStepThrough]
        public static 申告書BJotoPage1_V3_0 AsV30(this 申告書BJotoPage1 target)
        {
            // Checked separately from AsV20 in this class.
            return DownCastUtil.As<申告書BJotoPage1_V3_0>(target);
        }
    }

    /// <summary>
    /// 申告書Bジョートシート裏 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BJotoPage2DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BJotoPage2_V2_0 AsV20(this 申告書BJotoPage2 target)
        {
            // Returns target itself when its type fits, and null otherwise.
            return DownCastUtil.As<申告書BJotoPage2_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書Bジョートシート裏参考 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BJotoPage2参考DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BJotoPage2参考_V2_0 AsV20(this 申告書BJotoPage2参考 target)
        {
            // A mismatch yields null rather than an exception.
            return DownCastUtil.As<申告書BJotoPage2参考_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書BFuhyo1 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BFuhyoPage1DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BFuhyoPage1_V2_0 AsV20(this 申告書BFuhyoPage1 target)
        {
            // Null unless target is 申告書BFuhyoPage1_V2_0 or derived from it.
            return DownCastUtil.As<申告書BFuhyoPage1_V2_0>(target);
        }
    }

    /// <summary>
    /// 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等 ＤｏｗｎＣａｓｔ用
    /// </summary>
    public static class 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等DownCastExtension
    {
        /// <summary>
        /// V20に変換
        /// </summary>
        /// <param name="target">変換元</param>
        /// <returns>V20型</returns>
        [DebuggerStepThrough]
        public static 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0 AsV20(this 申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等 target)
        {
            // Gives the same object on success, so edits through the result change target.
            return DownCastUtil.As<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>(target);
        }
    }
    /// <summary>
    /// 申告書BPage2社会保険料控除の版の変換
    /// </summary>
    public static class 申告書BPage2社会保険料控除DownCastExtension
    {
        [DebuggerStepThrough]
        public static 申告書BPage2社会保険料控除_V9 AsV90(this 申告書BPage2社会保険料控除 target)
        {
            return DownCastUtil.As<申告書BPage2社会保険料控除_V9>(target);
        }
    }
}
