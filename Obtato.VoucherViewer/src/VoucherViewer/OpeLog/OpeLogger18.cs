/*
 * Writes operation log records through CommonProxy. Each call writes a Type field, a Target field
 * and further named fields, then flushes them as one record. The shared Instance creates the
 * logger and initializes CommonProxy for the viewer product on first access, so callers go through
 * Instance before writing. Failures while writing are swallowed, so logging never interrupts the
 * caller.
 */
using Obtato.YmActivateProxy.Managed;
using System.Collections.Generic;
using System.Reflection;

namespace Obtato.VoucherViewer.OpeLog
{
    public sealed class OpeLogger18
    {
        private static OpeLogger18 instance;
        public static OpeLogger18 Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpeLogger18();
                    // Runs only with the first creation, so the proxy is initialized before any
                    // write.
                    CommonProxy.InitializeCommonProxy17(ProductType.PdfVoucherViewer);
                }
                return instance;
            }
        }
        public void WriteOperationLog(string target, string subTarget = null)
        {
            WriteLog("Operation", target, subTarget);
        }
        public void WriteOperationLog<T>(string target, T item)
        {
            WriteLog<T>("Operation", target, item);
        }
        public void WriteLog(string type, string target, string subTarget = null)
        {
            try
            {
                CommonProxy.WriteOpeLogString17("Type", type);
                CommonProxy.WriteOpeLogString17("Target", target);
                CommonProxy.WriteOpeLogString17("SubTarget", subTarget);
                CommonProxy.WriteOpeLogFlush17();
            }
            catch
            {
                // 操作ログを取れない状況でも、処理を止めたくはないので
            }
        }

        public void WriteLog<T>(string type, string target, T item)
        {
            try
            {
                CommonProxy.WriteOpeLogString17("Type", type);
                CommonProxy.WriteOpeLogString17("Target", target);
                // Uses the runtime type of item, so properties a derived type adds are logged too;
                // a null item throws here and the catch skips the flush.
                foreach (PropertyInfo property in item.GetType().GetProperties())
                {
                    // Compares simple names only, and every two-argument Dictionary shares this
                    // name, but the as cast below yields null for other type arguments, so such a
                    // property writes nothing. A matching property such as Extra = {"Page": 3}
                    // yields the field Page = "3", not Extra.
                    if (property.PropertyType.Name == typeof(Dictionary<string, object>).Name)
                    {
                        Dictionary<string, object> dict = property.GetValue(item, null) as Dictionary<string, object>;
                        if (dict != null)
                        {
                            foreach (string key in dict.Keys)
                            {
                                // Each dictionary entry becomes its own field named by its key. A
                                // null value is written as a null field.
                                CommonProxy.WriteOpeLogString17(key, dict[key] == null ? null : dict[key].ToString());
                            }
                        }
                    }
                    else
                    {
                        // A null property value is written as a null field, as WriteLog does for
                        // an omitted SubTarget.
                        object value = property.GetValue(item, null);
                        CommonProxy.WriteOpeLogString17(property.Name, value == null ? null : value.ToString());
                    }
                }
                CommonProxy.WriteOpeLogFlush17();
            }
            catch
            {
            }
        }
    }
}
