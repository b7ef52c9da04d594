namespace Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P
{
    /// <summary>
    /// The name of the screen a form page (PageView) belongs to, matched against NewView of the screen switch (UpdateDataEvent).
    /// </summary>
    public static class NameOfModule_Report
    {
        /// <summary>
        /// The final return, form B.
        /// </summary>
        public const string KakuteiB = "KakuteiB";
    }
}
