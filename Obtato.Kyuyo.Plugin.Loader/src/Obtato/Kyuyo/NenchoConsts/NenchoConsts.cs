/*
 * Holds compile-time constants; as const fields they are baked into every use, so changing one
 * needs a rebuild.
 */
namespace Obtato.Kyuyo.NenchoConsts
{
    internal static class NenchoConsts
    {

        public const bool IsR1 = false;
        public const int NenchoYear = 2023; 
        public const int NenchoYearSpLandingPage = 2023; 
        public const int CurrentPayrollNo = 27; 

    }
}
