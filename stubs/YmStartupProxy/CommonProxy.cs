// Stand-in for YmStartupProxy.dll: the operation-log front (CommonProxy) the products call. A product
// names itself once; its key/value items and flushes go to the startup proxy's operation log
// (System.Diagnostics.Trace), each record headed by the product.
namespace Obtato.YmActivateProxy.Managed
{
    /// <summary>The products that write operation logs through CommonProxy.</summary>
    public enum ProductType
    {
        YmCore,
        PdfVoucherViewer
    }

    public static class CommonProxy
    {
        /// <summary>The product named at initialization (null before).</summary>
        public static ProductType? Product { get; private set; }

        public static void InitializeCommonProxy17(ProductType product)
        {
            Product = product;
        }

        public static void WriteOpeLogString17(string key, string value)
        {
            StartupProxy.WriteOpeLogString17(key, value);
        }

        public static void WriteOpeLogFlush17()
        {
            StartupProxy.WriteOpeLogString17("Product", Product.ToString());
            StartupProxy.WriteOpeLogFlush17();
        }
    }
}
