/*
 * Read-only client for the business-settings service. Every property getter calls one Get or Is
 * operation on the channel through CallService and returns its result unchanged. No value is
 * cached, so each read is a remote call. Code that tests several flags, such as IsFudosan and
 * IsFudosanKengyo, makes one call per flag, and the answers are not taken from a single snapshot.
 * There are no setters, and a failed call aborts the proxy so that the exception escapes from the
 * property getter.
 */
using System;

using Obtato.Kaikei.Shotoku.ServiceContract;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    /// <summary>
    /// 事業所設定情報テーブルのアダプタ
    /// </summary>
    public class JigyoshoSetteiAdapterWrapper : AdapterWrapperBase<IJigyoshoSetteiService>, IJigyoshoSetteiAdapterWrapper
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JigyoshoSetteiAdapterWrapper()
            : base(ServiceEndpoint.JigyoshosetteiService)
        { }

        /// <summary>
        /// The start date is nullable and a null is passed through, so callers must handle a
        /// missing value.
        /// </summary>
        public DateTime? BOP
        {
            get
            {
                return CallService<DateTime?>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetBOP();
                });
            }
        }

        /// <summary>
        /// End date, also nullable; BOP and EOP are fetched separately, so reading both takes two
        /// calls.
        /// </summary>
        public DateTime? EOP
        {
            get
            {
                return CallService<DateTime?>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetEOP();
                });
            }
        }

        /// <summary>
        /// Returns the service's KessanshoType value as is; this class does not derive the Is*
        /// flags below from it.
        /// </summary>
        public Data.KessanshoType Gyoshu
        {
            get
            {
                return CallService<Data.KessanshoType>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetGyoshu();
                });
            }
        }

        /// <summary>
        /// 不動産所得の場合
        /// </summary>
        public bool IsFudosan
        {
            // Each Is* flag is its own service operation rather than worked out from Gyoshu in
            // this class, so two flags read in a row can reflect different server states.
            get{
                return CallService<bool>(delegate(IJigyoshoSetteiService channel){
                	return channel.IsFudosan();
                });
            }
        }


        /// <summary>
        /// 不動産所得との兼業の場合
        /// </summary>
        public bool IsFudosanKengyo
        {
            get
            {
                return CallService<bool>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.IsFudosanKengyo();
                });
            }
        }


        /// <summary>
        /// 一般の場合
        /// </summary>
        public bool IsIppan
        {
            get
            {
                return CallService<bool>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.IsIppan();
                });
            }
        }

        /// <summary>
        /// 個人の場合
        /// </summary>
        public bool IsKojin
        {
            get
            {
                // Evaluated remotely on every read, like the other flags.
                return CallService<bool>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.IsKojin();
                });
            }
        }

        /// <summary>
        /// 農業の場合
        /// </summary>
        public bool IsNogyo
        {
            get
            {
                return CallService<bool>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.IsNogyo();
                });
            }
        }

        /// <summary>
        /// 会社名・屋号
        /// </summary>
        public string KaishaName
        {
            get
            {
                // Returned unchanged; an empty or null name is not replaced with a default.
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetKaishaName();
                });
            }
        }

        /// <summary>
        /// 科目体系の取得
        /// </summary>
        public int KamokuTaikei
        {
            get
            {
                // KamokuTaikei is a bare int, and its meaning is not interpreted here.
                return CallService<int>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetKamokuTaikei();
                });
            }
        }

        /// <summary>
        /// 申告区分の取得
        /// </summary>
        public Data.ShinkokuKind ShinkokuKind
        {
            get
            {
                // The enum value is passed through with no check that it is a defined member.
                return CallService<Data.ShinkokuKind>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetShinkokuKind();
                });
            }
        }

        /// <summary>
        /// 製造原価を使用するかどうかを判定する
        /// </summary>
        public bool UseSeizoGenka
        {
            get
            {
                // Decided by the service on each read, in the same way as the Is* flags.
                return CallService<bool>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.UseSeizoGenka();
                });
            }
        }

        /// <summary>
        /// 住所１
        /// </summary>
        public string Address1
        {
            get
            {
                // Address and phone are split into parts, each fetched by a separate call, so a
                // caller assembling a full address makes one call per part.
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetAddress1();
                });
            }
        }

        /// <summary>
        /// 住所２
        /// </summary>
        public string Address2
        {
            get
            {
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetAddress2();
                });
            }
        }

        /// <summary>
        /// 電話番号１
        /// </summary>
        public string TelNo1
        {
            get
            {
                // Three phone parts, each read by its own call; unlike the e-Tax settings wrapper,
                // there is no setter here.
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetTelNo1();
                });
            }
        }

        /// <summary>
        /// 電話番号２
        /// </summary>
        public string TelNo2
        {
            get
            {
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetTelNo2();
                });
            }
        }

        /// <summary>
        /// 電話番号３
        /// </summary>
        public string TelNo3
        {
            get
            {
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetTelNo3();
                });
            }
        }

        /// <summary>
        /// 事業主名
        /// </summary>
        public string JigyonushiName
        {
            get
            {
                // The string is returned as the service gives it, null included.
                return CallService<string>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.GetJigyonushiName();
                });
            }
        }

        /// <summary>
        /// 電子帳簿保存オプションの有効・無効の判定
        /// </summary>
        public bool IsDenshiChoboOn
        {
            get
            {
                // Read on every access, so a change on the service side shows up on the next read
                // without recreating the wrapper.
                return CallService<bool>(delegate(IJigyoshoSetteiService channel)
                {
                    return channel.IsDenshiChoboOn();
                });
            }
        }

    }
}
