namespace Obtato.Kaikei.Shotoku.Interface
{
    using Obtato.CommonApp.Print.Window;

    /// <summary>プリントターゲットファクトリのインタフェース</summary>
    public interface IPrintTargetFactory
    {
        /// <summary>プリントターゲットを作る</summary>
        /// <param name="Id">プリントターゲットの識別ID</param>
        /// <returns>プリントターゲット</returns>
        IPrintTarget CreatePrintTarget(string Id);

        /// <summary>プリントターゲットを作る</summary>
        /// <param name="FudosanKengyo">true - 不動産兼業も有効</param>
        /// <param name="Ippan">true - 一般が有効</param>
        /// <param name="Nogyo">true - 農業が有効</param>
        /// <returns>プリントターゲット</returns>
        IPrintTarget CreatePrintTarget(bool FudosanKengyo, bool Ippan, bool Nogyo);
    }
}
