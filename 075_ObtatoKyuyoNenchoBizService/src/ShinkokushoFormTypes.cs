namespace Obtato.Kyuyo.Nencho.BizService
{
    /// <summary>
    /// A name field of a printed declaration form (保険料控除申告書画面 and the other form screens).
    /// </summary>
    public class 氏名Type
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// An address field of a printed declaration form.
    /// </summary>
    public class 住所Type
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// A reading (furigana) field of a printed declaration form.
    /// </summary>
    public class フリガナType
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// The dependants page of a declaration form; 保険料控除申告書 creates one with each declaration.
    /// </summary>
    public class 扶養親族画面
    {
    }
}
