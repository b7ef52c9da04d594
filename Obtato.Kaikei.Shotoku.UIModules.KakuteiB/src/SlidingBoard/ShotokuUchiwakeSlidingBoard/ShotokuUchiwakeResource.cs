using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    /// <summary>
    ///  所得の内訳書(総括表含む)の定数クラス
    /// </summary>
    public static class ShotokuUchiwakeResource
    {
        #region リソース定義

        /// <summary>
        /// 所得の内訳書
        /// </summary>
        public static readonly string TITLE = "所得の内訳書";

        /// <summary>
        /// 必須項目入力エラー
        /// </summary>
        public static readonly string MSG_SHU_0010 = "必須項目が入力されていません。";

        /// <summary>
        /// 削除確認
        /// </summary>
        public static readonly string MSG_SHU_0020 = "選択した{0}件を削除します。よろしいですか？";

        /// <summary>
        /// 登録超過エラー
        /// </summary>
        public static readonly string MSG_SHU_0030 = "登録できる件数は{0}件までです。";

        /// <summary>
        /// 閉じる
        /// </summary>
        public static readonly string MSG_SHU_0040 = "［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「所得の内訳書」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。";

        #endregion

        #region 所得の種類(区分)

        /// <summary>
        /// 所得の種類：営業等
        /// </summary>
        public const string 所得の種類_営業等 = "営業等";

        /// <summary>
        /// 所得の種類：農業
        /// </summary>
        public const string 所得の種類_農業 = "農業";

        /// <summary>
        /// 所得の種類：不動産
        /// </summary>
        public const string 所得の種類_不動産 = "不動産";

        /// <summary>
        /// 所得の種類：利子
        /// </summary>
        public const string 所得の種類_利子 = "利子";

        /// <summary>
        /// 所得の種類：配当
        /// </summary>
        public const string 所得の種類_配当 = "配当";

        /// <summary>
        /// 所得の種類：利子配当
        /// </summary>
        public const string 所得の種類_利子配当 = "利子・配当";

        /// <summary>
        /// 所得の種類：給与
        /// </summary>
        public const string 所得の種類_給与 = "給与";

        /// <summary>
        /// 所得の種類：雑(公)
        /// </summary>
        public const string 所得の種類_雑_公 = "雑(公)";

        /// <summary>
        /// 所得の種類：雑(他)
        /// </summary>
        public const string 所得の種類_雑_他 = "雑(他)";

        /// <summary>
        /// 所得の種類：退職
        /// </summary>
        public const string 所得の種類_退職 = "退職";

        /// <summary>
        /// 所得の種類：一時
        /// </summary>
        public const string 所得の種類_一時 = "一時";

        /// <summary>
        /// デフォルト定義：所得の種類
        /// </summary>
        public static IEnumerable<string> Def_ShotokuShurui
        {
            // This getter is an iterator, so every enumeration runs it again from the top and
            // yields the same sequence. Callers that need a count or an index should copy it to a
            // list first.
            get
            {
                // The yield order is the order in which the income categories are offered, so
                // moving a line changes that order.
                yield return 所得の種類_営業等;     // 所得の種類(営業等)
                yield return 所得の種類_農業;       // 所得の種類(農業)
                yield return 所得の種類_不動産;     // 所得の種類(不動産)
                // The combined "利子・配当" entry comes before the separate "利子" and "配当" entries. All
                // three are offered side by side as distinct values.
                yield return 所得の種類_利子配当;   // 所得の種類(利子・配当)
                yield return 所得の種類_利子;       // 所得の種類(利子)
                yield return 所得の種類_配当;       // 所得の種類(配当)
                yield return 所得の種類_給与;       // 所得の種類(給与)
                // "雑(公)" and "雑(他)" are separate categories, and each has its own item list below
                // (Def_Kamoku_Zatsu_Kou and Def_Kamoku_Zatsu_Hoka).
                yield return 所得の種類_雑_公;      // 所得の種類(雑(公))
                yield return 所得の種類_雑_他;      // 所得の種類(雑(他))
                // Of the eleven categories listed here, only nine have an item list in this class.
                // "農業" and "一時" have no Def_Kamoku_ property.
                yield return 所得の種類_退職;       // 所得の種類(退職)
                yield return 所得の種類_一時;       // 所得の種類(一時)
            }
        }

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_原稿料 = "原稿料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_印税 = "印税";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_弁護士 = "弁護士";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_医師 = "医師";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_税理士 = "税理士";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_公認会計士 = "公認会計士";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_映画_演劇の俳優 = "映画・演劇の俳優";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_映画監督 = "映画監督";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_職業野球選手 = "職業野球選手";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_競馬の騎手 = "競馬の騎手";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_競輪選手 = "競輪選手";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_営業等_外交員の報酬 = "外交員の報酬";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_地代 = "地代";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_家賃 = "家賃";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_貸間代 = "貸間代";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_小作料 = "小作料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_土地_家賃の権利金 = "土地・家賃の権利金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_船舶 = "船舶";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_不動産_航空機の貸付料 = "航空機の貸付料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_利子_公社債の利子 = "公社債の利子";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_配当_株式の配当 = "株式の配当";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_配当_出資の配当 = "出資の配当";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_配当_剰余金の分配 = "剰余金の分配";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_給与_給料 = "給料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_給与_俸給 = "俸給";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_給与_賞与 = "賞与";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_給与_歳費 = "歳費";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_国民年金 = "国民年金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_厚生年金 = "厚生年金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_共済年金 = "共済年金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_確定給付企業年金 = "確定給付企業年金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_確定拠出年金 = "確定拠出年金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_恩給 = "恩給";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_原稿料 = "原稿料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_印税 = "印税";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_講演料 = "講演料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_貸金の利子 = "貸金の利子";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_放送出演料 = "放送出演料";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_個人年金 = "個人年金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_雑_暗号資産 = "暗号資産";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_退職_退職金 = "退職金";

        /// <summary>
        /// 科目(種目)
        /// </summary>
        public const string 種目_退職_一時恩給 = "一時恩給";

        /// <summary>
        /// デフォルト定義：所得の科目(営業等)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Eigyou
        {
            // This getter is an iterator like the others, and it yields twelve item names for the
            // "営業等" category. The yield order is the order in which they are offered.
            get
            {
                // "原稿料" and "印税" have the same text as 種目_雑_原稿料 and 種目_雑_印税. Comparing the strings
                // alone cannot tell which category an item came from.
                yield return 種目_営業等_原稿料;       // 営業等の種目(原稿料)
                yield return 種目_営業等_印税;         // 営業等の種目(印税)
                yield return 種目_営業等_弁護士;       // 営業等の種目(弁護士)
                yield return 種目_営業等_医師;         // 営業等の種目(医師)
                yield return 種目_営業等_税理士;       // 営業等の種目(税理士)
                yield return 種目_営業等_公認会計士;   // 営業等の種目(公認会計士)
                yield return 種目_営業等_映画_演劇の俳優;     // 営業等の種目(映画・演劇の俳優)
                yield return 種目_営業等_映画監督;     // 営業等の種目(映画監督)
                yield return 種目_営業等_職業野球選手; // 営業等の種目(職業野球選手)
                yield return 種目_営業等_競馬の騎手;   // 営業等の種目(競馬の騎手)
                yield return 種目_営業等_競輪選手;     // 営業等の種目(競輪選手)
                yield return 種目_営業等_外交員の報酬; // 営業等の種目(外交員の報酬)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(不動産)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Fudosan
        {
            // This getter yields the seven default item names for the "不動産" category, in the order
            // in which they are offered.
            get
            {
                yield return 種目_不動産_地代;             // 不動産の種目(地代)
                yield return 種目_不動産_家賃;             // 不動産の種目(家賃)
                yield return 種目_不動産_貸間代;           // 不動産の種目(貸間代)
                yield return 種目_不動産_小作料;           // 不動産の種目(小作料)
                yield return 種目_不動産_土地_家賃の権利金; // 不動産の種目(土地・家賃の権利金)
                yield return 種目_不動産_船舶;             // 不動産の種目(船舶)
                yield return 種目_不動産_航空機の貸付料;   // 不動産の種目(航空機の貸付料)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(利子・配当)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_RishiHaitou
        {
            // This list is exactly Def_Kamoku_Rishi followed by Def_Kamoku_Haitou, in the same
            // order and with the same constants. Adding an item to either of those lists does not
            // add it here, so the two sides must be kept in step by hand.
            get
            {
                // This is the only interest item, and it is the same constant that
                // Def_Kamoku_Rishi yields.
                yield return 種目_利子_公社債の利子;       // 利子の種目(公社債の利子)
                yield return 種目_配当_株式の配当;         // 配当の種目(株式の配当)
                yield return 種目_配当_出資の配当;         // 配当の種目(出資の配当)
                yield return 種目_配当_剰余金の分配;       // 配当の種目(剰余金の分配)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(利子)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Rishi
        {
            // This getter yields a single item, so a list built from it has a length of one.
            get
            {
                yield return 種目_利子_公社債の利子;       // 利子の種目(公社債の利子)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(配当)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Haitou
        {
            // This getter yields the three dividend items, in the same order as the second half of
            // Def_Kamoku_RishiHaitou.
            get
            {
                yield return 種目_配当_株式の配当;         // 配当の種目(株式の配当)
                yield return 種目_配当_出資の配当;         // 配当の種目(出資の配当)
                yield return 種目_配当_剰余金の分配;       // 配当の種目(剰余金の分配)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(給与)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Kyuyo
        {
            // This getter yields the four default item names for the "給与" category.
            get
            {
                yield return 種目_給与_給料;               // 給与の種目(給料)
                yield return 種目_給与_俸給;               // 給与の種目(俸給)
                yield return 種目_給与_賞与;               // 給与の種目(賞与)
                yield return 種目_給与_歳費;               // 給与の種目(歳費)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(雑(公))
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Zatsu_Kou
        {
            // This getter yields the six public-pension items for "雑(公)". The items for "雑(他)" are
            // kept in a separate list.
            get
            {
                yield return 種目_雑_国民年金;             // 雑の種目(国民年金)
                yield return 種目_雑_厚生年金;             // 雑の種目(厚生年金)
                yield return 種目_雑_共済年金;             // 雑の種目(共済年金)
                yield return 種目_雑_確定給付企業年金;     // 雑の種目(確定給付企業年金)
                yield return 種目_雑_確定拠出年金;         // 雑の種目(確定拠出年金)
                yield return 種目_雑_恩給;                 // 雑の種目(恩給)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(雑(他))
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Zatsu_Hoka
        {
            // This getter yields the seven items for "雑(他)". Two of them share their text with
            // items in the "営業等" list.
            get
            {
                yield return 種目_雑_原稿料;               // 雑の種目(原稿料)
                yield return 種目_雑_印税;                 // 雑の種目(印税)
                yield return 種目_雑_講演料;               // 雑の種目(講演料)
                yield return 種目_雑_貸金の利子;           // 雑の種目(貸金の利子)
                yield return 種目_雑_放送出演料;           // 雑の種目(放送出演料)
                yield return 種目_雑_個人年金;             // 雑の種目(個人年金)
                // The inline note on this line marks "暗号資産" with ※, but the yielded constant is
                // plain "暗号資産" with no mark.
                yield return 種目_雑_暗号資産;             // 雑の種目(※暗号資産)
            }
        }

        /// <summary>
        /// デフォルト定義：所得の科目(退職)
        /// </summary>
        public static IEnumerable<string> Def_Kamoku_Taishoku
        {
            // This getter yields the two default item names for the "退職" category.
            get
            {
                yield return 種目_退職_退職金;             // 退職の種目(退職金)
                yield return 種目_退職_一時恩給;           // 退職の種目(一時恩給)
            }
        }

        #endregion // 所得の種類(区分)
    }
}
