/*
 * Works out which module to start from the business settings. Update reads the fiscal start date
 * into 年度, then picks a BOOT_MODULE value for ロード区分 from the filing kind, the business-type flags
 * and whether 年度 equals the 該当年度 resource year. Both properties raise PropertyChanged only when
 * their value changes. The parameterless Update opens and disposes its own adapter, while the
 * internal overload accepts any adapter, so the settings can be supplied from outside.
 */
using System;
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 初回実行モデルロード のデータモデルです。
    /// </summary>
    public class ShellLoadModel : IShellLoadModel, INotifyPropertyChanged
    {
        #region フィールド

        /// <summary>
        /// Both backing fields keep their defaults (null, and the enum's zero value) until Update
        /// runs.
        /// </summary>
        private Decimal? 年度Field;

        private BOOT_MODULE ロード区分Field;

        /// <summary>
        /// 該当年度
        /// </summary>
        private readonly Decimal 該当年度 = Decimal.Parse(Properties.Resources.該当年度);
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ShellLoadModel(IJigyoshoSetteiAdapterWrapper jigyoshoAdp)
        {

        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ShellLoadModel()
        {
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 更新処理を行います。
        /// </summary>
        public void Update()
        {
            // The adapter is disposed as soon as the values have been read, so the model keeps no
            // reference to it.
            using (var jigyoshoAdp = new JigyoshoSetteiAdapterWrapper())
            {
                Update(jigyoshoAdp);
            }
        }

        internal void Update(IJigyoshoSetteiAdapterWrapper jigyoshoAdp)
        {
            // 年度 must be set before ロード区分, because both Get methods read 該当年度か, which compares
            // against 年度. Swapping these lines would classify against the previous year.
            年度 = DateUtility.DateToSeirekiNendo(jigyoshoAdp.BOP);
            // Only Aoiro takes the blue-form rules; every other filing kind takes the white-form
            // rules.
            ロード区分 = (jigyoshoAdp.ShinkokuKind == Data.ShinkokuKind.Aoiro) ?
                Get青色申告系起動区分(jigyoshoAdp) : Get白色申告系起動区分(jigyoshoAdp);
        }
        #endregion



        #region 通知イベント
        /// <summary>プロパティ値が変更されたときに発生します。</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>PropertyChangeイベントを発生させます。</summary>
        private void OnNotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 会計年度を取得または設定します。
        /// </summary>
        public Decimal? 年度
        {
            get
            {
                return this.年度Field;
            }
            set
            {
                // Nullable Equals treats two nulls as equal, so assigning null twice raises no
                // event.
                if ((年度Field.Equals(value) != true))
                {
                    this.年度Field = value;
                    this.OnNotifyPropertyChanged("年度");
                }
            }
        }

        /// <summary>
        /// ロード区分を取得または設定します。
        /// </summary>
        public BOOT_MODULE ロード区分
        {
            get
            {
                return ロード区分Field;
            }
            set
            {
                if ((ロード区分Field != value))
                {
                    this.ロード区分Field = value;
                    this.OnNotifyPropertyChanged("ロード区分");
                }
            }
        }

        /// <summary>
        /// 該当年度か
        /// </summary>
        public bool 該当年度か
        {
            get
            {
                var nendo = 年度;
                // The lifted comparison is false when 年度 is null, so a missing year counts as not
                // the supported year. For example, 年度 2019 against a resource year of 2020 also
                // gives false.
                return nendo == 該当年度;
            }
        }
        #endregion
        #region private メソッド

        /// <summary>
        /// 青色申告 起動区分判定
        /// </summary>
        /// <param name="jigyoshoAdp">事業所設定</param>
        /// <returns>起動区分</returns>
        private BOOT_MODULE Get青色申告系起動区分(IJigyoshoSetteiAdapterWrapper jigyoshoAdp)
        {
            // Flags are tried in the order IsIppan, IsNogyo, IsFudosan, so a business with IsIppan
            // set never reaches the later branches. Within each branch, IsFudosanKengyo and 該当年度か
            // pick one of two members. Example: IsIppan true, IsFudosanKengyo false and 年度 equal
            // to 該当年度 yields 青色法人会社一般該当年度.
            if (jigyoshoAdp.IsIppan)
            {
                if (!jigyoshoAdp.IsFudosanKengyo)
                {
                    if (!該当年度か)
                    {
                        return BOOT_MODULE.青色申告一般;
                    }
                    else
                    {
                        return BOOT_MODULE.青色法人会社一般該当年度;
                    }
                }
                else
                {
                    if (!該当年度か)
                    {
                        return BOOT_MODULE.青色申告不動産一般;
                    }
                    else
                    {
                        return BOOT_MODULE.青色法人会社不動産一般該当年度;
                    }
                }
            }
            else if (jigyoshoAdp.IsNogyo)
            {
                if (!jigyoshoAdp.IsFudosanKengyo)
                {
                    if (!該当年度か)
                    {
                        return BOOT_MODULE.青色申告農業;
                    }
                    else
                    {
                        return BOOT_MODULE.青色法人会社農業該当年度;
                    }
                }
                else
                {
                    if (!該当年度か)
                    {
                        return BOOT_MODULE.青色申告不動産農業;
                    }
                    else
                    {
                        return BOOT_MODULE.青色法人会社不動産農業該当年度;
                    }
                }
            }
            else if (jigyoshoAdp.IsFudosan)
            {
                if (!該当年度か)
                {
                    return BOOT_MODULE.青色申告不動産;
                }
                else
                {
                    return BOOT_MODULE.青色法人会社不動産該当年度;
                }
            }
            // Reached only when none of IsIppan, IsNogyo or IsFudosan is set. 年度 has already been
            // updated by this point, but ロード区分 keeps its old value.
            throw new ArgumentOutOfRangeException(Properties.Resources.ロード区分矛盾);
        }

        /// <summary>
        /// 白色申告 起動区分判定
        /// </summary>
        /// <param name="jigyoshoAdp">事業所設定</param>
        /// <returns>起動区分</returns>
        private BOOT_MODULE Get白色申告系起動区分(IJigyoshoSetteiAdapterWrapper jigyoshoAdp)
        {
            // Same shape as the blue-form rules but with no IsNogyo branch, so a white-form
            // business flagged only IsNogyo falls through to the exception.
            if (jigyoshoAdp.IsIppan)
            {
                if (!jigyoshoAdp.IsFudosanKengyo)
                {
                    if (!該当年度か)
                    {
                        return BOOT_MODULE.白色申告一般;
                    }
                    else
                    {
                        return BOOT_MODULE.白色申告一般該当年度;
                    }
                }
                else
                {
                    if (!該当年度か)
                    {
                        return BOOT_MODULE.白色申告不動産一般;
                    }
                    else
                    {
                        return BOOT_MODULE.白色申告不動産一般該当年度;
                    }
                }
            }
            else if (jigyoshoAdp.IsFudosan)
            {
                if (!該当年度か)
                {
                    return BOOT_MODULE.白色申告不動産;
                }
                else
                {
                    return BOOT_MODULE.白色申告不動産該当年度;
                }
            }
            throw new ArgumentOutOfRangeException(Properties.Resources.ロード区分矛盾);
        }
        #endregion
    }

}
