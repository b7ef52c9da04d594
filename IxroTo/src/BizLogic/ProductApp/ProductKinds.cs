namespace Obtato.IxroTo.BizLogic.ProductApp
{
    /// <summary>製品の種類です。</summary>
    public enum Products
    {
        Unknown = 0,
        Kaikei,
        Hanbai,
        Kyuyo,
        Kokyaku,
        Shotoku,
    }

    /// <summary>製品のグレードです。</summary>
    public enum Grades
    {
        Unknown = 0,
        Standard,
        Professional,
        Network,
    }
}
