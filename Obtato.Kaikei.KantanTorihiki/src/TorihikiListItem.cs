/*
 * Defines the entries shown in the transaction list: a transaction item, a frequent-transaction
 * variant of it, and a group header, each exposing its kind through ItemType for the shared
 * ITorihikiListItem interface. Transaction items carry the titles and account IDs of a journal
 * entry and derive a subtitle from the transaction type. Equality is by Id together with kind, so
 * a frequent item and a plain item with the same Id stay distinct in collections and lookups.
 */
using System;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// 取引一覧の単品項目
    /// </summary>
    public class TorihikiBinderEntity : ITorihikiListItem
    {
        /// <summary>
        /// 取引IDまたはユーザー定義よく使う取引ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 取引名
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 取引タイプ
        /// </summary>
        public TorihikiType TorihikiType { get; set; }

        /// <summary>
        /// 取引のヒット回数
        /// </summary>
        public int HitCount { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 貸方の勘定科目名
        /// </summary>
        public string CreditKanjoTitle { get; set; }

        /// <summary>
        /// 借方の勘定科目名
        /// </summary>
        public string DebitKanjoTitle { get; set; }

        /// <summary>
        /// 副タイトル
        /// </summary>
        public string SubTitle
        {
            get
            {
                // Income shows the debit account, expense shows the credit account, and a transfer
                // shows both, so credit "A" and debit "B" give "A → B"; any other type throws
                // NotSupportedException wherever SubTitle is read.
                switch (TorihikiType)
                {
                    case TorihikiType.Shunyu:
                        return DebitKanjoTitle;

                    case TorihikiType.Shishutsu:
                        return CreditKanjoTitle;

                    case TorihikiType.Furikae:
                        return CreditKanjoTitle + " → " + DebitKanjoTitle;

                    default:
                        throw new NotSupportedException("");
                }
            }
        }

        /// <summary>
        /// 仕訳の貸方の勘定科目ID
        /// </summary>
        public int CreditKanjoId { get; set; }

        /// <summary>
        /// 仕訳の貸方の補助科目ID
        /// </summary>
        public int? CreditHojoId { get; set; }

        /// <summary>
        /// 仕訳の借方の勘定科目ID
        /// </summary>
        public int DebitKanjoId { get; set; }

        /// <summary>
        /// 仕訳の借方の補助科目ID
        /// </summary>
        public int? DebitHojoId { get; set; }

        /// <summary>
        /// The enum's underlying integer, for consumers that need a number rather than a
        /// TorihikiType.
        /// </summary>
        public int TorihikiTypeValue
        {
            get
            {
                return (int)TorihikiType;
            }
        }

        /// <summary>
        /// Virtual so FrequentTorhikiBinderEntity can report Frequent while sharing every other
        /// member.
        /// </summary>
        public virtual TorihikiItemType ItemType
        {
            get
            {
                return TorihikiItemType.Torihiki;
            }
        }

        /// <summary>
        /// Overwrites an existing instance field by field; the destination's ItemType does not
        /// change, since it comes from the destination's own runtime type.
        /// </summary>
        public void CopyTo(TorihikiBinderEntity destination)
        {
            destination.Id = Id;
            destination.Title = Title;
            destination.TorihikiType = TorihikiType;
            destination.HitCount = HitCount;
            destination.Tekiyo = Tekiyo;
            destination.CreditKanjoTitle = CreditKanjoTitle;
            destination.DebitKanjoTitle = DebitKanjoTitle;
            destination.CreditKanjoId = CreditKanjoId;
            destination.CreditHojoId = CreditHojoId;
            destination.DebitKanjoId = DebitKanjoId;
            destination.DebitHojoId = DebitHojoId;
        }

        /// <summary>
        /// Cases: two frequent items match on Id and ItemType; a frequent item never equals a plain
        /// one, so frequent Id 5 against plain Id 5 gives false; two plain items match on Id and
        /// ItemType; anything that is not a TorihikiBinderEntity, null included, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is TorihikiBinderEntity)
            {
                if (this is FrequentTorhikiBinderEntity && obj is FrequentTorhikiBinderEntity)
                {
                    return Id == (obj as TorihikiBinderEntity).Id && (this as FrequentTorhikiBinderEntity).ItemType == (obj as FrequentTorhikiBinderEntity).ItemType;
                }
                else if (this is FrequentTorhikiBinderEntity || obj is FrequentTorhikiBinderEntity)
                {
                    return false;
                }
                else
                {
                    return Id == (obj as TorihikiBinderEntity).Id && ItemType == (obj as TorihikiBinderEntity).ItemType;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Hashing on Id alone agrees with Equals, since equal items share an Id; a frequent item
        /// and a plain item with the same Id share a hash yet compare unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }

    /// <summary>
    /// Differs from its base only in reporting Frequent as its ItemType, which also changes how
    /// Equals matches it.
    /// </summary>
    public class FrequentTorhikiBinderEntity : TorihikiBinderEntity
    {
        public override TorihikiItemType ItemType
        {
            get
            {
                return TorihikiItemType.Frequent;
            }
        }
    }

    /// <summary>
    /// 取引一覧のグループヘッダ
    /// </summary>
    public class TorihikiBinderGroupHeader : ITorihikiListItem
    {
        /// <summary>
        /// グループヘッダを初期化します。
        /// </summary>
        public TorihikiBinderGroupHeader(string title, int itemCount)
        {
            // Title and count are stored as given, with no checks.
            Title = title;
            ItemCount = itemCount;
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 要素数
        /// </summary>
        public int ItemCount { get; set; }

        /// <summary>
        /// Always GroupHeader, which sets headers apart from transaction items in the list.
        /// </summary>
        public TorihikiItemType ItemType
        {
            get
            {
                return TorihikiItemType.GroupHeader;
            }
        }
    }
}
