using Obtato.IxroTo.BizLogic.ProductApp;

namespace Obtato.IxroTo
{
    /// <summary>
    /// 製品ごとの名前付きミューテックスです。同じ処理を同じ製品について二重に動かさないために使います。
    /// </summary>
    public class ProductMutex : NamedGlobalMutex
    {
        /// <param name="name">処理の名前 ("YmUpdateBatch" など)</param>
        /// <param name="product">対象の製品</param>
        public ProductMutex(string name, ProductInfo product)
            : base(name + "_" + product.ModuleDefInfo.ID)
        {
        }
    }
}
