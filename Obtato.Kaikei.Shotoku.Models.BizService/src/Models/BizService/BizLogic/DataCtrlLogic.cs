/*
 * Reports flags about the current business and its filing kind by reading jigyoshoAdater on every
 * call, and disposes that adapter and dataCtrlAdapter. Nothing is cached, so each flag reflects
 * the adapter's state at the moment of the read. The blue and white flags pair a business kind
 * with ShinkokuKind, while the common flags return the business kind alone. Dispose releases both
 * adapters once and sets them to null, so any flag read afterwards throws NullReferenceException.
 */
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;

    public class DataCtrlLogic : DisposableBase, IDataCtrlLogic
    {
        private IInstanceContainer container;

        /// <summary>
        /// The container goes to the base constructor and is also kept in the field.
        /// </summary>
        public DataCtrlLogic(IInstanceContainer container)
            : base(container)
        {
            this.container = container;
        }

        public bool IsOpenDatabase
        {
            get
            {
                // True only for an individual business with an open database; both adapters must
                // be set, or this throws NullReferenceException.
                return jigyoshoAdater.IsKojin && dataCtrlAdapter.IsOpenDatabase;
            }
        }

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            // Guarded by _disposed so the adapters are disposed at most once.
            if (!this._disposed)
            {
                // When disposing is false, only the flag is set and the adapters are left
                // untouched.
                if (disposing)
                {
                    if (this.dataCtrlAdapter != null)
                    {
                        dataCtrlAdapter.Dispose();
                        // After this, property reads fail with NullReferenceException instead of
                        // using a disposed adapter.
                        dataCtrlAdapter = null;
                    }
                    if (this.jigyoshoAdater != null)
                    {
                        jigyoshoAdater.Dispose();
                        jigyoshoAdater = null;
                    }
                }
                this._disposed = true;
            }
        }

        #endregion

        #region 青色申告のフラグを判定する処理（レイヤー０）

        /// <summary>
        /// Blue-return flags pair a business kind with the 青色申告 filing kind; white-return flags
        /// below use 白色申告.
        /// </summary>
        public bool IsBIppan
        {
            get
            {
                return jigyoshoAdater.IsIppan && jigyoshoAdater.ShinkokuKind == ShinkokuKind.青色申告;
            }
        }

        public bool IsBFudosan
        {
            get
            {
                return jigyoshoAdater.IsFudosan && jigyoshoAdater.ShinkokuKind == ShinkokuKind.青色申告;
            }
        }

        public bool IsBKengyo
        {
            get
            {
                // Kengyo flags read IsFudosanKengyo rather than IsFudosan.
                return jigyoshoAdater.IsFudosanKengyo && jigyoshoAdater.ShinkokuKind == ShinkokuKind.青色申告;
            }
        }

        #endregion

        #region 白色申告のフラグを判定する処理（レイヤー０）

        /// <summary>
        /// If the adapter reports IsIppan true and ShinkokuKind 白色申告, IsWIppan is true and IsBIppan
        /// is false. A filing kind that matches neither value makes both flags false.
        /// </summary>
        public bool IsWIppan
        {
            get
            {
                return jigyoshoAdater.IsIppan && jigyoshoAdater.ShinkokuKind == ShinkokuKind.白色申告;
            }
        }

        public bool IsWFudosan
        {
            get
            {
                return jigyoshoAdater.IsFudosan && jigyoshoAdater.ShinkokuKind == ShinkokuKind.白色申告;
            }
        }

        public bool IsWKengyo
        {
            get
            {
                return jigyoshoAdater.IsFudosanKengyo && jigyoshoAdater.ShinkokuKind == ShinkokuKind.白色申告;
            }
        }

        #endregion

        #region 共通フラグを判定する処理（レイヤー０）

        /// <summary>
        /// These common flags ignore the filing kind and report the business kind alone.
        /// </summary>
        public bool IsIppan
        {
            get
            {
                return jigyoshoAdater.IsIppan;
            }
        }

        /// <summary>
        /// This business kind has no blue or white counterpart here.
        /// </summary>
        public bool IsNogyo
        {
            get
            {
                return jigyoshoAdater.IsNogyo;
            }
        }

        public bool IsFudosan
        {
            get
            {
                return jigyoshoAdater.IsFudosan;
            }
        }

        /// <summary>
        /// Same source as IsBKengyo and IsWKengyo, but without the filing-kind check.
        /// </summary>
        public bool IsKengyo
        {
            get
            {
                return jigyoshoAdater.IsFudosanKengyo;
            }
        }

        #endregion
    }
}
