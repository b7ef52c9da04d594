/*
 * Tiered income-tax formulas and table lookups turn amounts from a tax return into taxable income,
 * deduction and tax figures, each computed by a static method from its arguments alone. Two
 * private searches read the readonly arrays at the end of the class. One scans rows in order for
 * the first match; the other crosses a header row with a header column. 年齢計算 turns a birth date
 * into an age against 対応年度.年齢計算用対象年度, and that age picks which pension or spouse table is
 * searched. No instance state exists, so the methods can be called in any order.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 所得税確定申告書Ｂ税額計算ツールビジネスロジッククラス。
    /// </summary>
    public class 計算ツール_Model
    {
        /// <summary>給与所得テーブル。</summary>
        /// <param name="value">給与所得の金額入力欄。</param>
        /// <returns>差引額。</returns>
        public static Amount 給与所得テーブル(Amount value)
        {
            // Placeholder only; every branch of the chain below assigns result.
            Amount result = (Amount)0.0m;

            // Branches test rising upper bounds, so the first true one wins and the bands meet at
            // their edges. For example, 1,618,999 gives 1,068,999 in the second branch, and the
            // fixed steps resume at 1,069,000. Another example: 2,000,000 has a quarter of
            // 500,000, so 500,000 × 2.8 − 80,000 = 1,320,000.
            if (value < (Amount)551000.0m)
                result = (Amount)0.0m;
            else if (value < (Amount)1619000.0m)
                result = value - (Amount)550000.0m;
            else if (value < (Amount)1620000.0m)
                result = (Amount)1069000.0m;
            else if (value < (Amount)1622000.0m)
                result = (Amount)1070000.0m;
            else if (value < (Amount)1624000.0m)
                result = (Amount)1072000.0m;
            else if (value < (Amount)1628000.0m)
                result = (Amount)1074000.0m;
            else if (value < (Amount)1800000.0m)
                result = 計算ツール_Model.calcKyoyoShotoku_B(value) * (Amount)2.4m + 100000m;
            else if (value < (Amount)3600000.0m)
                result = 計算ツール_Model.calcKyoyoShotoku_B(value) * (Amount)2.8m - 80000.0m;
            else if (value < (Amount)6600000.0m)
                result = 計算ツール_Model.calcKyoyoShotoku_B(value) * (Amount)3.2m - 440000.0m;
            else if (value < (Amount)8500000.0m)
                result = value * (Amount)0.9m - 1100000.0m;
            else
                result = value - (Amount)1950000.0m;

            // Every band passes through RoundDown before returning, including fractions from the
            // 0.9 band. That band and the last one agree at 8,500,000, where both give 6,550,000.
            return result.RoundDown();
        }

        /// <summary>給与所得計算用に収入金額を 4 で割り、千円未満を切り捨てる。</summary>
        /// <param name="value">給与の収入金額。</param>
        /// <returns>算出結果。</returns>
        private static Amount calcKyoyoShotoku_B(Amount value)
        {
            // RoundDown1000 is applied to the quotient, so the multipliers in 給与所得テーブル act on a
            // stepped quarter. For example, 1,700,000 / 4 = 425,000, which becomes 425,000 × 2.4 +
            // 100,000 = 1,120,000 there.
            return (value / (Amount)4.0m).RoundDown1000();
        }

        /// <summary>所得金額調整控除（子ども等）テーブル。</summary>
        /// <param name="value">算出されているもの。</param>
        /// <returns>所得金額調整控除額。</returns>
        public static Amount 所得金額調整控除_子ども等テーブル(Amount value)
        {
            Amount amount = (Amount)0.0m;
            // Only the part of value between 8,500,000 and 10,000,000 counts, so the result runs
            // from 0 to 150,000. For example, 9,000,000 gives (9,000,000 − 8,500,000) × 0.1 =
            // 50,000, and 12,000,000 gives 150,000.
            if (value > (Amount)8500000.0m)
                amount = (Amount)((System.Math.Min(10000000.0m, (decimal)value) - 8500000.0m) * 0.1m);

            return amount.RoundUp();
        }

        /// <summary>
        ///     所得金額調整控除（年金等）テーブル。
        /// </summary>
        /// <returns>所得金額調整控除額。</returns>
        public static Amount 所得金額調整控除_年金等テーブル(
            Amount kyuyoValue,
            Amount zatsuValue)
        {
            // Each input counts at most 100,000 and 100,000 is then subtracted, so the result
            // never exceeds 100,000. For example, kyuyoValue 80,000 and zatsuValue 150,000 give
            // 80,000 + 100,000 − 100,000 = 80,000. No rounding is applied here.
            return (Amount)((System.Math.Min((decimal)kyuyoValue, 100000.0m)
                   + System.Math.Min((decimal)zatsuValue, 100000m) - 100000m));
        }

        /// <summary>
        ///     公的年金等雑所得一覧表検索。
        /// </summary>
        /// <param name="一覧表">テーブル名。</param>
        /// <param name="収入金額">年金収入額。</param>
        /// <param name="以外の合計所得金額">本人の年金額以外の合計所得金額。</param>
        /// <returns>算出結果。</returns>
        private static Amount 公的年金等雑所得の金額(
            Amount[,] 一覧表,
            Amount 収入金額,
            Amount 以外の合計所得金額)
        {
            // Rows are tried top to bottom and the first row whose conditions hold decides the
            // result. Each table therefore lists higher other-income thresholds first, and within
            // each group higher pension-income thresholds first.
            for (int i = 0; i < 一覧表.GetLength(0); ++i)
            {
                // Column 0 is a lower bound on 以外の合計所得金額 and column 1 a lower bound on 収入金額. A
                // null cell counts as no condition, so a row with both cells null matches any
                // input.
                if (!((一覧表[i, 0] == (Amount)(decimal?)null || 一覧表[i, 0] <= 以外の合計所得金額)
                    && (一覧表[i, 1] == (Amount)(decimal?)null || 一覧表[i, 1] <= 収入金額)))
                    continue;
                // Columns 2 and 3 hold a rate and an amount to subtract. For example, under 65
                // with other income 0 and pension income 1,000,000, the first matching row is
                // {null, 600,001, 1.0, 600,000}, giving 1,000,000 − 600,000 = 400,000.
                return ((収入金額 * 一覧表[i, 2]) - 一覧表[i, 3]).RoundDown();
            }

            // Both tables shown end with a row whose conditions are both null and whose rate is 0,
            // so for them the loop always returns a value. This line is reached only for a table
            // without such a row.
            return (Amount)0.0m;
        }

        /// <summary>
        ///     公的年金等雑所得テーブル。
        /// </summary>
        /// <param name="収入金額">年金収入額。</param>
        /// <param name="birthDay">本人の生年月日。</param>
        /// <param name="以外の合計所得金額">本人の年金額以外の合計所得金額。</param>
        /// <returns>算出結果。</returns>
        public static Amount 公的年金テーブル(
            Amount 収入金額,
            System.DateTime? birthDay,
            Amount 以外の合計所得金額)
        {
            // The age from 年齢計算 is compared with 65, and a null birthDay gives age 0, so a missing
            // birth date selects the under-65 table. For example, at 65 or older with other income
            // 0 and pension income 2,000,000, the row {null, 1,100,001, 1.0, 1,100,000} yields
            // 900,000.
            return 計算ツール_Model.公的年金等雑所得の金額(
                (計算ツール_Model.年齢計算(birthDay) < 65)
                    ? 計算ツール_Model.公的年金等雑所得一覧表_65歳未満
                    : 計算ツール_Model.公的年金等雑所得一覧表_65歳以上,
                収入金額,
                以外の合計所得金額);
        }

        /// <summary>
        ///     生命保険料控除額テーブル
        /// </summary>
        /// <param name="A">支払金額(新制度)。</param>
        /// <param name="B">支払金額(個人年金保険料用・新制度)。</param>
        /// <param name="C">控除額(新制度)。</param>
        /// <param name="D">控除額(個人年金保険料用・新制度)。</param>
        /// <param name="E">支払金額(介護医療保険料・新制度)。</param>
        /// <param name="F">支払金額(新個人年金保険料・新制度)。</param>
        /// <param name="G">支払金額(旧制度生命保険料・新制度)。</param>
        /// <param name="H">控除額(介護医療保険料・新制度)。</param>
        /// <param name="I">控除額(新個人年金保険料・新制度)。</param>
        /// <param name="J">控除額(旧制度生命保険料・新制度)。</param>
        /// <param name="K">控除額(一般生命保険)。</param>
        /// <param name="L">控除額(個人年金保険料)。</param>
        /// <param name="M">控除額(介護医療保険料)。</param>
        /// <returns>生命保険料控除額(計算結果)。</returns>
        public static Amount 生命保険料控除額テーブル(
            Amount A,
            Amount B,
            Amount E,
            Amount F,
            Amount G,
            out Amount C,
            out Amount D,
            out Amount H,
            out Amount I,
            out Amount J,
            out Amount K,
            out Amount L,
            out Amount M)
        {
            // All eight out parameters are assigned on every path before the return, as C#
            // requires, and amount is overwritten by the sum below.
            Amount amount = (Amount)0.0m;

            // A has three tiers: up to 25,000 it passes through, up to 50,000 it becomes half plus
            // 12,500, and above that a quarter plus 25,000. The tiers meet at their edges: 25,000
            // gives 25,000, and 50,000 gives 37,500 from either neighbouring formula.
            if (A < (Amount)25001.0m)
                C = A;
            else if (A < (Amount)50001.0m)
                C = (A * (Amount)0.5m) + 12500.0m;
            else
            {
                // The quarter formula reaches 50,000 at a payment of 100,000, and 120,000 would
                // give 55,000, so LimitUpper is given 50,000 as this tier's ceiling.
                C = (A * (Amount)0.25m) + 25000.0m;
                C.LimitUpper(50000.0m);
            }

            // B is tiered with the same bounds and rates as A, producing D.
            if (B < (Amount)25001.0m)
                D = B;
            else if (B < (Amount)50001.0m)
                D = (B * (Amount)0.5m) + 12500.0m;
            else
            {
                D = (B * (Amount)0.25m) + 25000.0m;
                D.LimitUpper(50000.0m);
            }

            // E, F and G share a smaller scale: pass-through up to 20,000, half plus 10,000 up to
            // 40,000, and a quarter plus 20,000 above that. The tiers meet at 20,000 and 30,000 on
            // their edges.
            if (E < (Amount)20001.0m)
                H = E;
            else if (E < (Amount)40001.0m)
                H = (E * (Amount)0.5m) + 10000.0m;
            else
            {
                H = (E * (Amount)0.25m) + 20000.0m;
                H.LimitUpper(40000.0m);
            }

            if (F < (Amount)20001.0m)
                I = F;
            else if (F < (Amount)40001.0m)
                I = (F * (Amount)0.5m) + 10000.0m;
            else
            {
                I = (F * (Amount)0.25m) + 20000.0m;
                I.LimitUpper(40000.0m);
            }

            if (G < (Amount)20001.0m)
                J = G;
            else if (G < (Amount)40001.0m)
                J = (G * (Amount)0.5m) + 10000.0m;
            else
            {
                J = (G * (Amount)0.25m) + 20000.0m;
                J.LimitUpper(40000.0m);
            }

            // Each figure is rounded once, after all tiers are set and before they are combined
            // into K, L and M.
            C.RoundUp();
            D.RoundUp();
            H.RoundUp();
            I.RoundUp();
            J.RoundUp();

            // H is added to C only while C stays under 40,000. For example, C 30,000 and H 20,000
            // give 50,000, which is passed to LimitUpper with 40,000. If C is 45,000, K equals
            // 45,000 and H is ignored.
            if (C < (Amount)40000.0m)
            {
                K = C + H;
                K.LimitUpper(40000.0m);
            }
            else
                K = C;

            if (D < (Amount)40000.0m)
            {
                L = D + I;
                L.LimitUpper(40000.0m);
            }
            else
                L = D;

            // J alone becomes M, with no pairing.
            M = J;

            // K and L can each reach 50,000 and M 40,000, so the sum can reach 140,000 and is
            // given a 120,000 ceiling.
            amount = (K + L) + M;
            amount.LimitUpper(120000.0m);

            return amount;
        }

        /// <summary>
        ///     地震保険料控除額テーブル
        /// </summary>
        /// <param name="A">支払金額(新地震保険料)。</param>
        /// <param name="B">支払金額(旧長期損害保険料)。</param>
        /// <param name="C">控除額(新地震保険料)。</param>
        /// <param name="D">控除額(旧長期損害保険料)。</param>
        /// <returns>地震保険料控除額(計算結果)。</returns>
        public static Amount 地震保険料控除額テーブル(
            Amount A,
            Amount B,
            Amount C,
            Amount D,
            ref bool isJishin)
        {
            // Two candidates are built and the larger is returned: j1 from A + B plus a tiered D,
            // and j2 from A plus a tiered C + D.
            Amount amount = (Amount)0.0m;

            Amount a1 = A + B;
            Amount a2 = C + D;

            Amount m1 = (Amount)0.0m;

            Amount j1 = (Amount)0.0m;
            Amount j1m = (Amount)0.0m;
            Amount j2 = (Amount)0.0m;

            // The incoming value of isJishin is never read; it is cleared here and set again by
            // the final comparison.
            isJishin = false;

            // D up to 10,000 passes through; above that it becomes half plus 5,000, which reaches
            // 15,000 at D = 20,000, hence the 15,000 ceiling. For example, D 14,000 gives 12,000.
            if (D < (Amount)10001.0m)
                m1 = D;
            else
            {
                m1 = (D * (Amount)0.5m) + 5000.0m;
                m1.LimitUpper(15000.0m);
            }

            a1.RoundUp();
            m1.RoundUp();

            // For example, A 30,000, B 10,000 and D 14,000 give 40,000 + 12,000 = 52,000, which is
            // passed to LimitUpper with 50,000.
            j1 = a1 + m1;
            j1.LimitUpper(50000.0m);

            // The same 10,000 / 15,000 tiering is applied to the combined C + D, forming j1m.
            if (a2 < (Amount)10001.0m)
                j1m = a2;
            else
            {
                j1m = (a2 * (Amount)0.5m) + 5000.0m;
                j1m.LimitUpper(15000.0m);
            }

            A.RoundUp();
            j1m.RoundUp();
            // j2 pairs A alone with j1m, so B counts only toward j1.
            j2 = A + j1m;
            j2.LimitUpper(50000.0m);

            // Ties go to j1, so isJishin is true exactly when j1 is the returned candidate.
            if (j1 >= j2)
            {
                amount = j1;
                isJishin = true;
            }
            else
            {
                amount = j2;
                isJishin = false;
            }

            return amount;
        }

        /// <summary>
        /// 配偶者控除額一覧表検索
        /// </summary>
        /// <param name="一覧表">テーブル名。</param>
        /// <param name="本人_合計所得金額">本人の合計所得金額。</param>
        /// <param name="配偶者_合計所得金額">配偶者の合計所得金額。</param>
        /// <returns>配偶者控除額。</returns>
        public static Amount 配偶者控除額一覧表検索(Amount[,] 一覧表, Amount 本人_合計所得金額, Amount 配偶者_合計所得金額)
        {
            // x stays 0 if no column fits. 0 works as the not-found marker because column 0 of row
            // 0 is a header cell holding no limit.
            int x = 0;
            int Length = 一覧表.GetLength(1);

            // Row 0 lists rising upper limits on 本人_合計所得金額 from column 1 on, and the first limit
            // at or above the income picks the column. For example, 9,200,000 passes 9,000,000 and
            // stops at 9,500,000, which is column 2.
            for (int i = 1; i < Length; ++i)
            {
                if (本人_合計所得金額 <= 一覧表[0, i])
                {
                    x = i;
                    break;
                }
            }

            // Own income above the last limit in row 0 yields 0 without checking the spouse
            // column.
            if (x == 0)
                return (Amount)0.0m;

            int y = 0;
            int Length2 = 一覧表.GetLength(0);

            // Column 0 lists rising upper limits on 配偶者_合計所得金額 from row 1 on. For example, in
            // 配偶者特別控除額一覧表, 1,020,000 passes 480,000, 950,000 and 1,000,000 and stops at 1,050,000,
            // which is row 4.
            for (int i = 1; i < Length2; ++i)
            {
                if (配偶者_合計所得金額 <= 一覧表[i, 0])
                {
                    y = i;
                    break;
                }
            }

            if (y == 0)
                return (Amount)0.0m;

            // The cell at that row and column is the deduction; the two examples above give
            // 210,000.
            return 一覧表[y, x];
        }

        /// <summary>
        /// 配偶者控除額テーブル
        /// </summary>
        /// <param name="本人_合計所得金額">本人の合計所得金額。</param>
        /// <param name="配偶者_合計所得金額">配偶者の合計所得金額。</param>
        /// <returns>配偶者控除額。</returns>
        public static Amount 配偶者控除額テーブル(Amount 本人_合計所得金額, System.DateTime? 配偶者_生年月日, Amount 配偶者_合計所得金額)
        {
            // A null birth date gives age 0, so it falls through to the non-elderly table. Both
            // spouse tables have one income row, so spouse income above 480,000 gives 0. For
            // example, own income 8,000,000 gives 480,000 at 70 or older and 380,000 otherwise.
            if (計算ツール_Model.年齢計算(配偶者_生年月日) >= 70)
                return 計算ツール_Model.配偶者控除額一覧表検索(
                    計算ツール_Model.配偶者控除額一覧表_老人控除対象配偶者,
                    本人_合計所得金額,
                    配偶者_合計所得金額);

            return 計算ツール_Model.配偶者控除額一覧表検索(
                    計算ツール_Model.配偶者控除額一覧表_控除対象配偶者,
                    本人_合計所得金額,
                    配偶者_合計所得金額);
        }

        /// <summary>
        /// 配偶者特別控除額テーブル
        /// </summary>
        /// <param name="本人_合計所得金額">本人の合計所得金額。</param>
        /// <param name="配偶者_合計所得金額">配偶者の合計所得金額。</param>
        /// <returns>配偶者特別控除額。</returns>
        public static Amount 配偶者特別控除額テーブル(Amount 本人_合計所得金額, Amount 配偶者_合計所得金額)
        {
            // Same search as 配偶者控除額テーブル, but over ten spouse-income rows. The 480,000 row holds
            // zeros, so spouse incomes up to 480,000 get nothing here. Spouse income above
            // 1,330,000 or own income above 10,000,000 also returns 0.
            return 計算ツール_Model.配偶者控除額一覧表検索(計算ツール_Model.配偶者特別控除額一覧表, 本人_合計所得金額, 配偶者_合計所得金額);
        }

        /// <summary>
        /// 所得税額計算テーブル。
        /// </summary>
        /// <param name="C">課税総所得金額。</param>
        /// <returns>所得税額の元。</returns>
        public static Amount 所得税額計算テーブル(Amount C)
        {
            Amount result = (Amount)0.0m;

            // Brackets rise by upper bound, and each subtraction keeps the tax continuous:
            // 1,950,000 gives 97,500 from both the 5% and the 10% formula. As another example,
            // 5,000,000 gives 1,000,000 − 427,500 = 572,500. Amounts under 1,000 yield 0.
            if (C < (Amount)1000.0m)
                result = (Amount)0.0m;
            else if (C < (Amount)1950000.0m)
                result = C * (Amount)0.05m;
            else if (C < (Amount)3300000.0m)
                result = C * (Amount)0.1m - 97500.0m;
            else if (C < (Amount)6950000.0m)
                result = C * (Amount)0.2m - 427500.0m;
            else if (C < (Amount)9000000.0m)
                result = C * (Amount)0.23m - 636000.0m;
            else if (C < (Amount)18000000.0m)
                result = C * (Amount)0.33m - 1536000.0m;
            else if (C < (Amount)40000000.0m)
                result = C * (Amount)0.4m - 2796000.0m;
            else
                result = C * (Amount)0.45m - 4796000.0m;

            // Fractions left by the rates pass through RoundDown.
            return result.RoundDown();
        }

        /// <summary>
        /// 配当控除テーブル。
        /// </summary>
        /// <param name="A">配当所得の金額。</param>
        /// <param name="B">課税総所得金額。</param>
        /// <returns>差引額。</returns>
        public static Amount 配当控除テーブル(Amount A, Amount B)
        {
            // amount is the part of B above 10,000,000. It is negative when B is at or below that
            // line, but then the first branch applies and amount is unused.
            Amount amount = B - (Amount)10000000.0m;
            Amount result = (Amount)0.0m;

            // When B is at most 10,000,000 the result is 10% of A. Above that, A up to the excess
            // gets 5% and any A beyond the excess gets 10%. For example, B 12,000,000 and A
            // 3,000,000 leave an excess of 2,000,000, giving 1,000,000 × 0.1 + 2,000,000 × 0.05 =
            // 200,000.
            if (B <= (Amount)10000000.0m)
                result = A * (Amount)0.1m;
            else if (B > (Amount)10000000.0m && A <= amount)
                result = A * (Amount)0.05m;
            else if (A > amount)
                result = (A - amount) * 0.1m + amount * (Amount)0.05m;

            return result.RoundUp();
        }

        /// <summary>
        /// 災害減免額テーブル。
        /// </summary>
        /// <param name="合計所得金額">合計所得金額。</param>
        /// <param name="差引所得税額">差引所得税額。</param>
        /// <returns>災害減免額。</returns>
        public static Amount 災害減免額テーブル(Amount 合計所得金額, Amount 差引所得税額)
        {
            Amount amount = (Amount)0.0m;

            // Bounds are written one above the last included amount, so 5,000,000 still gets the
            // full 差引所得税額, 7,500,000 half and 10,000,000 a quarter. For example, 6,000,000 with
            // tax 101,000 gives 50,500. Above 10,000,000 the result is 0.
            if (合計所得金額 < (Amount)5000001.0m)
                amount = 差引所得税額;
            else if (合計所得金額 < (Amount)7500001.0m)
                amount = 差引所得税額 * (Amount)0.5m;
            else if (合計所得金額 < (Amount)10000001.0m)
                amount = 差引所得税額 * (Amount)0.25m;
            else
                amount = (Amount)0.0m;
            amount.RoundUp();

            return (Amount)amount.CalcValue;
        }

        /// <summary>
        /// 年齢計算。
        /// </summary>
        /// <param name="誕生日">誕生日。</param>
        /// <returns>年齢。</returns>
        public static int 年齢計算(System.DateTime? 誕生日)
        {
            // A null birth date gives 0, which the callers here treat as under 65 and under 70.
            if (誕生日 == null)
                return 0;

            var birthDay = (System.DateTime)誕生日;

            // The age starts as the target year from 対応年度.年齢計算用対象年度 minus the birth year.
            var result = 対応年度.年齢計算用対象年度 - birthDay.Year;

            // Anyone born on or after the second day of their birth year counts one year younger;
            // only a first-day birth keeps the full difference. For example, a difference of 65
            // yields 65 for a first-day birth and 64 otherwise.
            var year = new System.DateTime(birthDay.Year, 1, 2);
            if (birthDay >= year)
                --result;

            // A birth year after the target year would give a negative age, so it is raised to 0.
            if (result < 0)
                result = 0;

            return result;
        }

        /// <summary>
        /// 宣誓書B特定と軽課のチェック処理
        /// </summary>
        /// <param name="軽課">軽課</param>
        /// <param name="特定">特定</param>
        /// <returns>判定結果</returns>
        public static bool Is軽課to特定(decimal? 軽課, decimal? 特定)
        {
            // Null values count as 0 through GetValueOrDefault. The result is true only when 軽課 is
            // over 60,000,000 and 特定 is at most 20,000,000.
            return (軽課.GetValueOrDefault() > 計算ツール_Model.軽課_閾値) && (特定.GetValueOrDefault() <= 特定_閾値);
        }

        /// <summary>
        /// 宣誓書B 軽課項目の税額計算処理
        /// </summary>
        /// <param name="所得金額">所得金額</param>
        /// <returns>税額</returns>
        public static decimal? Get税額軽課(decimal? 所得金額)
        {
            var 所得金額_ = (Amount)所得金額;

            // Up to 60,000,000 the tax is a flat 10%.
            if (所得金額_ <= (Amount)軽課_閾値)
                return 所得金額_ * (Amount)0.1m;

            // Above the threshold the excess is taxed at 15% and the 6,000,000 due on the first
            // 60,000,000 is added. For example, 80,000,000 gives 20,000,000 × 0.15 + 6,000,000 =
            // 9,000,000.
            return ShinkokushoBSumUpModelBase.Sum(
                                    ShinkokushoBSumUpModelBase.Sub((decimal?)所得金額_, 軽課_閾値) * 0.15m,
                                    軽課_税額固定値);
        }

        /// <summary>
        /// 宣誓書B 特定項目の税額計算処理
        /// </summary>
        /// <param name="所得金額">所得金額</param>
        /// <returns>税額</returns>
        public static decimal? Get税額特定(decimal? 所得金額)
        {
            var 所得金額_ = (Amount)所得金額;

            // Up to 20,000,000 the tax is a flat 10%.
            if (所得金額_ <= (Amount)特定_閾値)
                return 所得金額_ * (Amount)0.1m;

            // Same shape as Get税額軽課, using 20,000,000 and 2,000,000. For example, 30,000,000 gives
            // 10,000,000 × 0.15 + 2,000,000 = 3,500,000.
            return ShinkokushoBSumUpModelBase.Sum(
                                    ShinkokushoBSumUpModelBase.Sub((decimal?)所得金額_, 特定_閾値) * 0.15m,
                                    特定_税額固定値);
        }

        /// <summary>
        /// 公的年金等収入金額テーブル:65歳未満の者。
        /// </summary>
        private static readonly Amount[,] 公的年金等雑所得一覧表_65歳未満 =
            {
                {(Amount)20000001.0m, (Amount)10000000.0m, (Amount)1.0m, (Amount)1755000.0m},
                {(Amount)20000001.0m, (Amount)7700000.0m, (Amount)0.95m, (Amount)1255000.0m},
                {(Amount)20000001.0m, (Amount)4100000.0m, (Amount)0.85m, (Amount)485000.0m},
                {(Amount)20000001.0m, (Amount)1300000.0m, (Amount)0.75m, (Amount)75000.0m},
                {(Amount)20000001.0m, (Amount)400001.0m, (Amount)1.0m, (Amount)400000.0m},
                {(Amount)20000001.0m, (Amount)(decimal?)null, (Amount)0.0m, (Amount)0.0m},
                {(Amount)10000001.0m, (Amount)10000000.0m, (Amount)1.0m, (Amount)1855000.0m},
                {(Amount)10000001.0m, (Amount)7700000.0m, (Amount)0.95m, (Amount)1355000.0m},
                {(Amount)10000001.0m, (Amount)4100000.0m, (Amount)0.85m, (Amount)585000.0m},
                {(Amount)10000001.0m, (Amount)1300000.0m, (Amount)0.75m, (Amount)175000.0m},
                {(Amount)10000001.0m, (Amount)500001.0m, (Amount)1.0m, (Amount)500000.0m},
                {(Amount)10000001.0m, (Amount)(decimal?)null, (Amount)0.0m, (Amount)0.0m},
                {(Amount)(decimal?)null, (Amount)10000000.0m, (Amount)1.0m, (Amount)1955000.0m},
                {(Amount)(decimal?)null, (Amount)7700000.0m, (Amount)0.95m, (Amount)1455000.0m},
                {(Amount)(decimal?)null, (Amount)4100000.0m, (Amount)0.85m, (Amount)685000.0m},
                {(Amount)(decimal?)null, (Amount)1300000.0m, (Amount)0.75m, (Amount)275000.0m},
                {(Amount)(decimal?)null, (Amount)600001.0m, (Amount)1.0m, (Amount)600000.0m},
                {(Amount)(decimal?)null, (Amount)(decimal?)null, (Amount)0.0m, (Amount)0.0m},
            };
        /// <summary>
        /// 公的年金等収入金額テーブル:65歳以上の者。
        /// </summary>
        private static readonly Amount[,] 公的年金等雑所得一覧表_65歳以上 =
            {
                {(Amount)20000001.0m, (Amount)10000000.0m, (Amount)1.0m, (Amount)1755000.0m},
                {(Amount)20000001.0m, (Amount)7700000.0m, (Amount)0.95m, (Amount)1255000.0m},
                {(Amount)20000001.0m, (Amount)4100000.0m, (Amount)0.85m, (Amount)485000.0m},
                {(Amount)20000001.0m, (Amount)3300000.0m, (Amount)0.75m, (Amount)75000.0m},
                {(Amount)20000001.0m, (Amount)900001.0m, (Amount)1.0m, (Amount)900000.0m},
                {(Amount)20000001.0m, (Amount)(decimal?)null, (Amount)0.0m, (Amount)0.0m},
                {(Amount)10000001.0m, (Amount)10000000.0m, (Amount)1.0m, (Amount)1855000.0m},
                {(Amount)10000001.0m, (Amount)7700000.0m, (Amount)0.95m, (Amount)1355000.0m},
                {(Amount)10000001.0m, (Amount)4100000.0m, (Amount)0.85m, (Amount)585000.0m},
                {(Amount)10000001.0m, (Amount)3300000.0m, (Amount)0.75m, (Amount)175000.0m},
                {(Amount)10000001.0m, (Amount)1000001.0m, (Amount)1.0m, (Amount)1000000.0m},
                {(Amount)10000001.0m, (Amount)(decimal?)null, (Amount)0.0m, (Amount)0.0m},
                {(Amount)(decimal?)null, (Amount)10000000.0m, (Amount)1.0m, (Amount)1955000.0m},
                {(Amount)(decimal?)null, (Amount)7700000.0m, (Amount)0.95m, (Amount)1455000.0m},
                {(Amount)(decimal?)null, (Amount)4100000.0m, (Amount)0.85m, (Amount)685000.0m},
                {(Amount)(decimal?)null, (Amount)3300000.0m, (Amount)0.75m, (Amount)275000.0m},
                {(Amount)(decimal?)null, (Amount)1100001.0m, (Amount)1.0m, (Amount)1100000.0m},
                {(Amount)(decimal?)null, (Amount)(decimal?)null, (Amount)0.0m, (Amount)0.0m},
            };
        /// <summary>
        /// 配偶者控除額テーブル:控除対象配偶者。
        /// </summary>
        private static readonly Amount[,] 配偶者控除額一覧表_控除対象配偶者 =
            {
                {(Amount)(decimal?)null, (Amount)9000000.0m, (Amount)9500000.0m, (Amount)10000000.0m},
                {(Amount)480000.0m, (Amount)380000.0m, (Amount)260000.0m, (Amount)130000.0m}
            };
        /// <summary>
        /// 配偶者控除額テーブル:老人控除対象配偶者。
        /// </summary>
        private static readonly Amount[,] 配偶者控除額一覧表_老人控除対象配偶者 =
            {
                {(Amount)(decimal?)null, (Amount)9000000.0m, (Amount)9500000.0m, (Amount)10000000.0m},
                {(Amount)480000.0m, (Amount)480000.0m, (Amount)320000.0m, (Amount)160000.0m}
            };

        /// <summary>
        /// 配偶者特別控除額一覧表。
        /// </summary>
        private static readonly Amount[,] 配偶者特別控除額一覧表 =
            {
                {(Amount)(decimal?)null, (Amount)9000000.0m, (Amount)9500000.0m, (Amount)10000000.0m},
                {(Amount)480000.0m, (Amount)0.0m, (Amount)0.0m, (Amount)0.0m},
                {(Amount)950000.0m, (Amount)380000.0m, (Amount)260000.0m, (Amount)130000.0m},
                {(Amount)1000000.0m, (Amount)360000.0m, (Amount)240000.0m, (Amount)120000.0m},
                {(Amount)1050000.0m, (Amount)310000.0m, (Amount)210000.0m, (Amount)110000.0m},
                {(Amount)1100000.0m, (Amount)260000.0m, (Amount)180000.0m, (Amount)90000.0m},
                {(Amount)1150000.0m, (Amount)210000.0m, (Amount)140000.0m, (Amount)70000.0m},
                {(Amount)1200000.0m, (Amount)160000.0m, (Amount)110000.0m, (Amount)60000.0m},
                {(Amount)1250000.0m, (Amount)110000.0m, (Amount)80000.0m, (Amount)40000.0m},
                {(Amount)1300000.0m, (Amount)60000.0m, (Amount)40000.0m, (Amount)20000.0m},
                {(Amount)1330000.0m, (Amount)30000.0m, (Amount)20000.0m, (Amount)10000.0m},
            };
        /// <summary>
        /// 軽課閾値 (60,000,000)
        /// </summary>
        readonly static decimal 軽課_閾値 = 60000000m;
        /// <summary>
        /// 軽課税額固定値 (6,000,000)
        /// </summary>
        readonly static decimal 軽課_税額固定値 = 6000000m;
        /// <summary>
        /// 特定閾値 (20,000,000)
        /// </summary>
        readonly static decimal 特定_閾値 = 20000000m;
        /// <summary>
        /// 特定税額固定値 (2,000,000)
        /// </summary>
        readonly static decimal 特定_税額固定値 = 2000000m;
    }
}
