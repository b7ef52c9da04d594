/*
 * Captures the settings an update batch needs from a FireworkContext in data-contract form, and
 * holds a machine-wide named mutex for the lifetime of the batch. Create is the only way to build
 * one: it takes the lock first and throws UpdateWorkingException when the lock cannot be taken.
 * Dispose either releases the mutex object or, when IsDeleteMutex is false, only unlocks it.
 */
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.ProductApp;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.NorviTor.UpdateFireworks
{
    [DataContract]
    public class UpdateBatchContext : EventArgs, IDisposable
    {
        public static UpdateBatchContext Create(FireworkContext context)
        {
            UpdateBatchContext newContext = new UpdateBatchContext(context);
            NamedGlobalMutex mtx = new NamedGlobalMutex("YmUpdateWorking");

            // Only a successful Lock stores the mutex; on failure the mutex is disposed before the
            // throw, so no context is returned without the lock.
            if (mtx.Lock()) newContext.mutex = mtx;
            else
            {
                mtx.Dispose();
                mtx = null;
                throw new UpdateWorkingException();
            }

            return newContext;
        }
        private UpdateBatchContext(FireworkContext context)
        {
            Mode = context.Mode;
            modulePath = context.Product.ModulePath;
            UserSegment = context.UserSegment;
            UrlList = context.GetUrlList(false);
            OnlineVersion = context.OnlineVersion;
            IsDeleteMutex = true;
        }

        [DataMember]
        public FireworkMode Mode { get; private set; }
        [DataMember]
        public Obtato.NorviTor.Services.Update.UrlList UrlList { get; private set; }

        /// <summary>
        /// Only the path is serialized; the ProductInfo is rebuilt from it on first access to
        /// Product.
        /// </summary>
        [DataMember]
        private string modulePath;

        private ProductInfo product;
        public ProductInfo Product
        {
            get
            {
                if (product is null) product = new ProductInfo(modulePath);
                return product;
            }
        }
        [DataMember]
        public Segment UserSegment { get; private set; }
        [DataMember]
        public Version OnlineVersion { get; private set; }
        [DataMember]
        public List<UpdateModuleInfo> UpdateModules { get; set; }

        /// <summary>
        /// Set to true by the constructor.
        /// </summary>
        public bool IsDeleteMutex { get; set; }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The disposing argument is not consulted. A deserialized instance has no mutex, because
        /// the field is not a data member, so Dispose does nothing for it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (mutex != null)
            {
                if (IsDeleteMutex)
                {
                    mutex.Dispose();
                    mutex = null;
                }
                else
                {
                    // With IsDeleteMutex false, the mutex object stays referenced, so a later
                    // Dispose with IsDeleteMutex true can still release it.
                    if (mutex.IsLocked)
                        mutex.Unlock();
                }
            }
        }

        private NamedGlobalMutex mutex;
    }
}
