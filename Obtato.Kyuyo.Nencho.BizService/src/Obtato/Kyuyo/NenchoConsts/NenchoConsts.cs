/*
 * Compile-time constants that are inlined wherever they are used; since IsR1 is a const false,
 * branches guarded by it are unreachable.
 */
namespace Obtato.Kyuyo.NenchoConsts
{
    internal static class NenchoConsts
    {
        /// <summary>
        /// 税制改革があったら true にセットする
        /// </summary>
        public const bool IsR1                    = false;

        // この年調プログラムは、どの年分についてのものか。
        public const int NenchoYear               = 2023;
        /// <summary>
        /// This is a separate constant from NenchoYear, although both now hold 2023.
        /// </summary>
        public const int NenchoYearSpLandingPage = 2023;
    
        public const int CurrentPayrollNo = 27;
    }
}
