namespace Obtato.IxroTo.Def
{
    /// <summary>
    /// ライセンス認証 (AL1001) の応答結果コードです。0 は正常です。
    /// </summary>
    public static class SVResultAl1001
    {
        public const int Success = 0;
        public const int AuthError = 1;
        public const int InvalidIdentifer = 2;
        public const int FullOfActivationToken = 3;
        public const int DuplicateProductName = 4;
        public const int NoActivateOld = 5;
        public const int InvalidDB = 6;
        public const int InstallIDMissMatch = 7;
        public const int InvalidSystemDate = 8;
        public const int OldClient = 9;
        public const int Change = 10;
        public const int Unknown = 99;
    }

    /// <summary>
    /// ライセンス認証解除 (DAL1001) の応答結果コードです。0 は正常です。
    /// </summary>
    public static class SVResultDal1001
    {
        public const int Success = 0;
        public const int AuthError = 1;
        public const int InvalidIdentifer = 2;
        public const int NoMatchingProduct = 3;
        public const int MiscalculationCount = 4;
        public const int MiscalculationOld = 5;
        public const int Unknown = 99;
    }
}
