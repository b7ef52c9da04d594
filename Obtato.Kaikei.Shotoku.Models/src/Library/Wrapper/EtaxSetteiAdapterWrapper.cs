/*
 * Client for the e-Tax settings service. Each property getter and setter, and the address search,
 * forwards to one Get, Set or Search operation on the channel through the base class's
 * CallService. Nothing is cached locally, so each read or write is a separate remote call. Values
 * read one after another may come from different server states, and reading a property right after
 * setting it costs a second round trip. A failed call aborts the shared proxy and throws out of
 * the property accessor itself, so callers of these plain-looking properties must be ready for
 * exceptions.
 */
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
	/// <summary>
	/// WCF クライアントIF
	/// </summary>
    public class EtaxSetteiAdapterWrapper : AdapterWrapperBase<IEtaxSetteiService>, IEtaxSetteiAdapterWrapper
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EtaxSetteiAdapterWrapper()
            : base(ServiceEndpoint.EtaxSetteiService)
        { }

        /// <summary>
        /// 代表者住所Get/Set
        /// </summary>
        public string addr
        {
            // Each access is one GetAddr round trip, and the string comes back exactly as the
            // service returns it.
            get {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetAddr();
                });
            }
            // The assigned value is sent to SetAddr as is, with no validation or trimming on this
            // side.
            set {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetAddr(value);
                });
            }
        }

        /// <summary>
        /// 代表者フリガナGet/Set
        /// </summary>
        public string furigana
        {
            // furigana follows the same one-call-per-access pattern as addr, for both reading and
            // writing.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetFurigana();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetFurigana(value);
                });
            }
        }

        /// <summary>
        /// JIS地域コードGet/Set
        /// </summary>
        public string jisAreaCode
        {
            // The area code is kept as a string, so any leading zeros survive the trip to and from
            // the service.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetJisAreaCode();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetJisAreaCode(value);
                });
            }
        }

        /// <summary>
        /// 局署コードGet/Set
        /// </summary>
        public string kyokushoCode
        {
            // Also a string code; compare prefCode and zeimushoCode below, which travel as int.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetKyokushoCode();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetKyokushoCode(value);
                });
            }
        }

        /// <summary>
        /// 名前Get/Set
        /// </summary>
        public string name
        {
            // A setter call followed by a getter call here is two separate service operations, not
            // a local read-back.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetName();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetName(value);
                });
            }
        }

        /// <summary>
        /// 都道府県コードGet/Set
        /// </summary>
        public int prefCode
        {
            get
            {
                // Being an int, prefCode carries no formatting, so any zero padding for display is
                // left to the caller.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetPrefCode();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetPrefCode(value);
                });
            }
        }

        /// <summary>
        /// ソフト名称Get/Set
        /// </summary>
        public string softNM
        {
            // softNM is forwarded like the other string settings; the wrapper neither fills it in
            // nor gives it a default.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetSoftNM();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetSoftNM(value);
                });
            }
        }

        /// <summary>
        /// 連絡先電話番号1Get/Set
        /// </summary>
        public string telNo1
        {
            // The phone number is held as three separate parts, so updating a whole number takes
            // three setter calls that are not applied together. If one fails midway, the parts set
            // before it have already been sent.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetTelNo1();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetTelNo1(value);
                });
            }
        }

        /// <summary>
        /// 連絡先電話番号2Get/Set
        /// </summary>
        public string telNo2
        {
            // Second part of the split number, read and written on its own call.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetTelNo2();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetTelNo2(value);
                });
            }
        }

        /// <summary>
        /// 連絡先電話番号3Get/Set
        /// </summary>
        public string telNo3
        {
            // Third part; see telNo1 for why the parts are not updated together.
            get
            {
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetTelNo3();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetTelNo3(value);
                });
            }
        }

        /// <summary>
        /// ユーザーコードGet/Set
        /// </summary>
        public string userCode
        {
            get
            {
                // Pass-through getter; like every member here, it throws once the wrapper has been
                // disposed.
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetUserCode();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetUserCode(value);
                });
            }
        }

        /// <summary>
        /// 税務署コードGet/Set
        /// </summary>
        public int zeimushoCode
        {
            get
            {
                // Kept as int, unlike the string kyokushoCode above, so any text form of it must
                // be produced by the caller.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetZeimushoCode();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetZeimushoCode(value);
                });
            }
        }

        /// <summary>
        /// 郵便番号1Get/Set
        /// </summary>
        public string zipCode1
        {
            get
            {
                // The postal code is split into two string parts, each read and written by its own
                // call. Updates are not applied together, just as with the phone parts.
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetZipCode1();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetZipCode1(value);
                });
            }
        }

        /// <summary>
        /// 郵便番号2Get/Set
        /// </summary>
        public string zipCode2
        {
            get
            {
                // Second postal part, fetched independently of zipCode1.
                return CallService<string>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetZipCode2();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetZipCode2(value);
                });
            }
        }


        /// <summary>
        /// JIS地方公共団体コードを検索する
        /// </summary>
        /// <param name="strAddress"></param>
        /// <returns></returns>
        public string SearchJISAreaCode(string strAddress)
        {
            // The lookup result is only returned, not written to jisAreaCode, so a caller that
            // wants to keep it must assign jisAreaCode itself. strAddress is sent unchanged.
            return CallService<string>(delegate(IEtaxSetteiService channel)
            {
                return channel.SearchJISAreaCode(strAddress);
            });
        }


        /// <summary>
        /// 通知対象金額：消費税「還付額」
        /// </summary>
        public int notifyShohiKanpu
        {
            get
            {
                // The notification amounts are ints on both sides. Each value is forwarded without
                // range checks, so zero or negative amounts reach the service as given.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetNotifyShohiKanpu();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetNotifyShohiKanpu(value);
                });
            }
        }

        /// <summary>
        /// 通知対象金額：消費税「加算額」
        /// </summary>
    	public int notifyShohiKasan{
            get
            {
                // Uses its own Get and Set operations, separate from the refund amount above.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetNotifyShohiKasan();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetNotifyShohiKasan(value);
                });
            }
    	}

        /// <summary>
        /// 通知対象金額：所得税「還付額」
        /// </summary>
    	public int notifvelleVexKanpu{
    		get{
                // Each of the three notifvelleVex amounts has its own pair of channel operations;
                // this wrapper sends only the one value being set.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetNotifvelleVexKanpu();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetNotifvelleVexKanpu(value);
                });
            }
    	}

        /// <summary>
        /// 通知対象金額：所得税「予定額」
        /// </summary>
    	public int notifvelleVexYotei{
    		get{
                // Read and written independently of notifvelleVexKanpu and notifvelleVexKasan.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetNotifvelleVexYotei();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetNotifvelleVexYotei(value);
                });
            }
    	}

        /// <summary>
        /// 通知対象金額：所得税「加算額」
        /// </summary>
    	public int notifvelleVexKasan{
    		get{
                // Last of the amount settings; as with the rest, each read and each write costs
                // one service call.
                return CallService<int>(delegate(IEtaxSetteiService channel)
                {
                    return channel.GetNotifvelleVexKasan();
                });
            }
            set
            {
                CallService(delegate(IEtaxSetteiService channel)
                {
                    channel.SetNotifvelleVexKasan(value);
                });
            }
    	}

    }
}
