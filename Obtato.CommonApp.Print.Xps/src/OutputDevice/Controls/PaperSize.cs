namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    /// <summary>
    /// The values are stored as numbers, so they must stay fixed. B4, B5 and their rotated forms
    /// are aliases of the JIS members.
    /// </summary>
    public enum PaperSize
    {
        Custom = 0,
        /// <summary>No paper named: the page takes its size from its content.</summary>
        NotSpecified = Custom,
        A3 = 1,
        A4 = 2,
        A3Rotated = 3,
        A4Rotated = 4,
        B4_JIS = 5,
        B4_JISRotated = 6,
        B5_JIS = 7,
        B5_JISRotated = 8,
        B4 = B4_JIS,
        B4Rotated = B4_JISRotated,
        B5 = B5_JIS,
        B5Rotated = B5_JISRotated,
        // The names part 016 uses, by the sizes it gives them: A4H is A4 upright (793 x 1122 at
        // 1/96 inch), A3H half an A3 sheet, i.e. A4 on its side (1122 x 793).
        A4H = A4,
        A3H = A4Rotated,
        // The name part 031 uses for A4 on its side (1122 x 793).
        A4_LANDSCAPE = A4Rotated,
    }
}
