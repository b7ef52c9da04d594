/*
 * Holds transmission-sheet settings and omitted-document flags as plain classes with public
 * fields. EtaxSoshinhyo owns one instance of each page, and Etax提出省略書類 owns one instance of each
 * of its three detail classes. Every reference field is created by a field initializer, so a newly
 * constructed object has no null members before anything is assigned.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace Obtato.Kaikei.eTax {
    /// <summary>
    /// Each int field corresponds to one listed document and starts at 0 until it is set.
    /// </summary>
    public class EtaxSoshinhyo1Men {
        public int 申告書_第一表_第二表;
        public int 申告書_第三表_分離課税用;
        public int 申告書_第四表_損失申告用;

        public int 決算書_収支内訳書_一般用;
        public int 決算書_収支内訳書_農業所得用;
        public int 決算書_収支内訳書_不動産所得用;
        public int 所得の内訳書;
        public int 確定申告書付表_譲渡所得の内訳書_土地建物用;
        public int 確定申告書付表_譲渡所得の内訳書_総合譲渡用;
        public int 株式等に係る譲渡所得等の計算明細書;
        public int 居住用財産の譲渡損失等に関する明細書等;
        public int 医療費控除の明細書_セルフメディケーション税制の明細書_医療費通知;
        public int 医療費控除を受けるために必要な医師等が発行した証明書等;
        public int セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類;
        public int 社会保険料の支払額を証する書類;
        public int 小規模企業共済等掛金の支払額を証する書類;
        public int 生命保険料_地震保険料等の支払額を証する書類;
        public int 寄附金の受領証等_寄附金_政党等寄附金特別_控除に関する書類;
        public int 特定増改築等_住宅借入金等特別控除に関する書類等;
        public int 不動産登記簿謄本_抄本_登記事項証明書;
        public int 特例適用のための証明書等;

        public int 収支内訳書_業務に係る雑所得用;
        /// <summary>
        /// Extra documents are kept in a collection that raises change notifications on add and
        /// remove. It starts empty, so items can be added at once.
        /// </summary>
        public ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_その他の書類> その他の書類 = new ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_その他の書類>();

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string 特記事項 = "";
    }

    public class EtaxSoshinhyo2Men {
        public ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_その他の書類> その他の書類 = new ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_その他の書類>();
    }

    /// <summary>
    /// Output is a separate flag; both pages exist whether or not it is set.
    /// </summary>
    public class EtaxSoshinhyo {
        public bool Output;

        public EtaxSoshinhyo1Men 一面 = new EtaxSoshinhyo1Men();
        public EtaxSoshinhyo2Men 二面 = new EtaxSoshinhyo2Men();
    }

    public class Etax提出省略書類 {
        public Etax社会保険料等に係る控除証明書等の記載事項 社会保険料等に係る控除証明書等の記載事項 = new Etax社会保険料等に係る控除証明書等の記載事項();
        public Etax医療費に係る使用証明書等の記載事項 医療費に係る使用証明書等の記載事項 = new Etax医療費に係る使用証明書等の記載事項();
        public Etax寄附金の受領証等の記載事項 寄附金の受領証等の記載事項 = new Etax寄附金の受領証等の記載事項();
    }
    /// <summary>
    /// Output sits beside four per-category flags, and all five start false.
    /// </summary>
    public class Etax社会保険料等に係る控除証明書等の記載事項 {
        public bool Output;

        public bool Output社会保険料;
        public bool Output生命保険料;
        public bool Output地震保険料;
        public bool Output小規模企業共済等;
    }
    public class Etax医療費に係る使用証明書等の記載事項 {
        public bool Output;
    }
    public class Etax寄附金の受領証等の記載事項 {
        public bool Output;
    }
}
