/*
 * Builds the display text for a printer paper size in a WPF binding. Convert takes a
 * System.Printing PageMediaSize and looks up a label for its PageMediaSizeName in one switch; most
 * labels are Japanese and some are English. It then appends Width and Height, converted from
 * 1/96-inch units to whole millimetres rounded up, giving "label (WxHmm)". The class has no
 * fields, so each call depends only on its arguments and one instance can serve many bindings.
 * ConvertBack raises NotSupportedException whenever it is called, so only the source-to-target
 * direction works.
 */
using System;
using System.Globalization;
using System.Printing;
using System.Windows.Data;

namespace Obtato.VoucherViewer.UI.Converter
{
    /// <summary>
    /// Turns a PageMediaSize into a label of the form "name (WxHmm)" for display. One-way only,
    /// because ConvertBack throws.
    /// </summary>
    public class PageMediaSizeNameToStringConverter : IValueConverter
    {
        /// <summary>
        /// ValueからConvertedValueへ変換
        /// </summary>
        /// <param name="value">Valueに格納されている値</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        /// <remarks>
        /// ValueConverterパターン
        /// </remarks>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as cast gives null instead of throwing InvalidCastException when the bound
            // object has another type. That lets the single null check below handle both an unset
            // value and a value of the wrong type.
            PageMediaSize pageMediaSize = value as PageMediaSize;
            // A null or non-PageMediaSize value gives an empty string, so the bound text stays
            // blank and does not show " (0x0mm)".
            if (pageMediaSize == null)
            {
                // Returning here skips both the switch and the unit arithmetic, so only a real
                // PageMediaSize ever reaches the Width and Height conversion. The result is a
                // string whatever targetType was requested.
                return string.Empty;
            }

            // Stays empty for any size name not matched below, in which case only the dimensions
            // part carries information.
            string paperNameString = string.Empty;

            // Each case maps one PageMediaSizeName member to its Japanese display label. Adding a
            // label means adding a case here; enum members without a case fall to default.
            switch (pageMediaSize.PageMediaSizeName)
            {
                // A switch on an enum matches by value, not by position. The listing order has no
                // effect on results, which is why the A series can run A0, A1, A10, A2 without
                // changing any label.
                case PageMediaSizeName.ISOA0:
                    // The label holds only the paper name, and the dimensions are appended after
                    // the switch. If Width and Height convert to 841 and 1189 mm, the final text
                    // is "A0 (841x1189mm)".
                    paperNameString = "A0";
                    break;

                case PageMediaSizeName.ISOA1:
                    paperNameString = "A1";
                    break;

                case PageMediaSizeName.ISOA10:
                    paperNameString = "A10";
                    break;

                case PageMediaSizeName.ISOA2:
                    paperNameString = "A2";
                    break;

                case PageMediaSizeName.ISOA3:
                    paperNameString = "A3";
                    break;

                // "横" marks the rotated (landscape) variant of the same paper. The Rotated cases
                // below follow the same convention.
                case PageMediaSizeName.ISOA3Rotated:
                    paperNameString = "A3 横";
                    break;

                // "上質紙" is the label used for the Extra variants throughout this switch.
                case PageMediaSizeName.ISOA3Extra:
                    paperNameString = "A3 上質紙";
                    break;

                // A4 has three separate enum members here (plain, Rotated, Extra), and
                // OtherMetricA4Plus adds a fourth further down. Each has its own case and label,
                // so changing one of them leaves the others as they are.
                case PageMediaSizeName.ISOA4:
                    paperNameString = "A4";
                    break;

                case PageMediaSizeName.ISOA4Rotated:
                    paperNameString = "A4 横";
                    break;

                // The Extra member and plain ISOA4 get independent labels, and their dimension
                // figures come from their own Width and Height. So "A4 上質紙" is followed by
                // whatever size that object reports, not by A4's 210x297.
                case PageMediaSizeName.ISOA4Extra:
                    paperNameString = "A4 上質紙";
                    break;

                case PageMediaSizeName.ISOA5:
                    paperNameString = "A5";
                    break;

                case PageMediaSizeName.ISOA5Rotated:
                    paperNameString = "A5 横";
                    break;

                case PageMediaSizeName.ISOA5Extra:
                    paperNameString = "A5 上質紙";
                    break;

                // Only the first sheet size of the A series from A3 to A6 has Rotated and Extra
                // members listed. A7 to A10 each appear once, so they only ever get the plain
                // label.
                case PageMediaSizeName.ISOA6:
                    paperNameString = "A6";
                    break;

                case PageMediaSizeName.ISOA6Rotated:
                    paperNameString = "A6 横";
                    break;

                case PageMediaSizeName.ISOA7:
                    paperNameString = "A7";
                    break;

                case PageMediaSizeName.ISOA8:
                    paperNameString = "A8";
                    break;

                case PageMediaSizeName.ISOA9:
                    paperNameString = "A9";
                    break;

                case PageMediaSizeName.ISOB0:
                    paperNameString = "B0";
                    break;

                case PageMediaSizeName.ISOB1:
                    paperNameString = "B1";
                    break;

                case PageMediaSizeName.ISOB10:
                    paperNameString = "B10";
                    break;

                case PageMediaSizeName.ISOB2:
                    paperNameString = "B2";
                    break;

                case PageMediaSizeName.ISOB3:
                    paperNameString = "B3";
                    break;

                case PageMediaSizeName.ISOB4:
                    paperNameString = "B4";
                    break;
                
                // "封筒" marks an envelope size. The ISO B envelopes are separate members from the
                // plain ISO B sheets above, so B4 and B4 envelope get different labels even though
                // both start with "B4".
                case PageMediaSizeName.ISOB4Envelope:
                    paperNameString = "B4 封筒";
                    break;

                case PageMediaSizeName.ISOB5Envelope:
                    paperNameString = "B5 封筒";
                    break;

                case PageMediaSizeName.ISOB5Extra:
                    paperNameString = "B5 上質紙";
                    break;

                case PageMediaSizeName.ISOB7:
                    paperNameString = "B7";
                    break;

                case PageMediaSizeName.ISOB8:
                    paperNameString = "B8";
                    break;

                case PageMediaSizeName.ISOB9:
                    paperNameString = "B9";
                    break;

                // The ISO C block mixes plain C sheets (C0 to C10) with C envelopes (C3 to C6).
                // Each is its own enum member, which is why, for example, C4 and "C4 封筒" both
                // appear.
                case PageMediaSizeName.ISOC0:
                    paperNameString = "C0";
                    break;

                case PageMediaSizeName.ISOC1:
                    paperNameString = "C1";
                    break;

                case PageMediaSizeName.ISOC10:
                    paperNameString = "C10";
                    break;

                case PageMediaSizeName.ISOC2:
                    paperNameString = "C2";
                    break;
                
                case PageMediaSizeName.ISOC3:
                    paperNameString = "C3";
                    break;

                case PageMediaSizeName.ISOC3Envelope:
                    paperNameString = "C3 封筒";
                    break;

                case PageMediaSizeName.ISOC4:
                    paperNameString = "C4";
                    break;

                case PageMediaSizeName.ISOC4Envelope:
                    paperNameString = "C4 封筒";
                    break;

                case PageMediaSizeName.ISOC5:
                    paperNameString = "C5";
                    break;
                
                case PageMediaSizeName.ISOC5Envelope:
                    paperNameString = "C5 封筒";
                    break;

                case PageMediaSizeName.ISOC6:
                    paperNameString = "C6";
                    break;

                case PageMediaSizeName.ISOC6Envelope:
                    paperNameString = "C6 封筒";
                    break;

                // The label keeps both size codes, C6 and C5, together as one token followed by
                // the envelope marker.
                case PageMediaSizeName.ISOC6C5Envelope:
                    paperNameString = "C6C5 封筒";
                    break;

                case PageMediaSizeName.ISOC7:
                    paperNameString = "C7";
                    break;

                case PageMediaSizeName.ISOC8:
                    paperNameString = "C8";
                    break;

                case PageMediaSizeName.ISOC9:
                    paperNameString = "C9";
                    break;
                
                // The DL envelope has a rotated member in the next case. The two labels differ
                // only by the trailing "横".
                case PageMediaSizeName.ISODLEnvelope:
                    paperNameString = "DL 封筒";
                    break;

                case PageMediaSizeName.ISODLEnvelopeRotated:
                    paperNameString = "DL 封筒 横";
                    break;

                // The label is "SRA 3" with a space, unlike "A3". The label text is taken as
                // written.
                case PageMediaSizeName.ISOSRA3:
                    paperNameString = "SRA 3";
                    break;

                // Japan-specific sizes use their Japanese names rather than the enum identifiers.
                case PageMediaSizeName.JapanQuadrupleHagakiPostcard:
                    // This case is a Japan-specific postcard member. It has no Rotated counterpart
                    // among the cases shown, so it only ever gets this one label.
                    paperNameString = "四面連刷はがき";
                    break;

                // JIS B sizes are labelled "JIS B…" so that they differ from the ISO B labels
                // above, which are plain "B…".
                case PageMediaSizeName.JISB0:
                    paperNameString = "JIS B0";
                    break;
                
                case PageMediaSizeName.JISB1:
                    paperNameString = "JIS B1";
                    break;

                case PageMediaSizeName.JISB10:
                    paperNameString = "JIS B10";
                    break;

                case PageMediaSizeName.JISB2:
                    paperNameString = "JIS B2";
                    break;

                case PageMediaSizeName.JISB3:
                    paperNameString = "JIS B3";
                    break;

                case PageMediaSizeName.JISB4:
                    paperNameString = "JIS B4";
                    break;

                // Only the label marks the rotation. The figures appended after the switch are
                // this object's own Width and Height in that order, so whether the larger number
                // comes first depends on the values the object holds.
                case PageMediaSizeName.JISB4Rotated:
                    paperNameString = "JIS B4 横";
                    break;
                
                case PageMediaSizeName.JISB5:
                    paperNameString = "JIS B5";
                    break;

                case PageMediaSizeName.JISB5Rotated:
                    paperNameString = "JIS B5 横";
                    break;

                case PageMediaSizeName.JISB6:
                    paperNameString = "JIS B6";
                    break;

                case PageMediaSizeName.JISB6Rotated:
                    paperNameString = "JIS B6 横";
                    break;

                case PageMediaSizeName.JISB7:
                    paperNameString = "JIS B7";
                    break;

                case PageMediaSizeName.JISB8:
                    paperNameString = "JIS B8";
                    break;

                case PageMediaSizeName.JISB9:
                    paperNameString = "JIS B9";
                    break;

                // The Chou and Kaku envelopes use "長形 3 封筒" in the normal form but "長形 3 号 封筒 横"
                // in the rotated form. The two wordings differ as written.
                case PageMediaSizeName.JapanChou3Envelope:
                    paperNameString = "長形 3 封筒";
                    break;

                case PageMediaSizeName.JapanChou3EnvelopeRotated:
                    paperNameString = "長形 3 号 封筒 横";
                    break;

                case PageMediaSizeName.JapanChou4Envelope:
                    paperNameString = "長形 4 封筒";
                    break;

                case PageMediaSizeName.JapanChou4EnvelopeRotated:
                    paperNameString = "長形 4 号 封筒 横";
                    break;
                
                // With Width 378 and Height 560 units, the conversion gives 100.0125 and 148.16
                // mm, which round up to "はがき (101x149mm)". Because of the ceiling, a value only
                // slightly over a whole millimetre gains one.
                case PageMediaSizeName.JapanHagakiPostcard:
                    paperNameString = "はがき";
                    break;
                
                case PageMediaSizeName.JapanHagakiPostcardRotated:
                    paperNameString = "はがき 横";
                    break;

                case PageMediaSizeName.JapanKaku2Envelope:
                    paperNameString = "角形 2 封筒";
                    break;

                case PageMediaSizeName.JapanKaku2EnvelopeRotated:
                    paperNameString = "角形 2 号 封筒 横";
                    break;

                case PageMediaSizeName.JapanKaku3Envelope:
                    paperNameString = "角形 3 封筒";
                    break;

                case PageMediaSizeName.JapanKaku3EnvelopeRotated:
                    paperNameString = "角形 3 号 封筒 横";
                    break;
                
                // The Japanese envelope labels are used exactly as written. Code or tests that
                // compare the produced text must use these exact strings, including their spaces
                // and word order.
                case PageMediaSizeName.JapanYou4Envelope:
                    paperNameString = "洋形 4 封筒";
                    break;

                // North American sizes given in inches keep their "W × H" name. The millimetre
                // figures appended later come from the actual Width and Height, not from this
                // name.
                case PageMediaSizeName.NorthAmerica10x11:
                    paperNameString = "10 × 11";
                    break;

                case PageMediaSizeName.NorthAmerica10x14:
                    paperNameString = "10 × 14";
                    break;

                // NorthAmerica11x17 and NorthAmericaTabloid are separate enum members, each with
                // its own label. If both hold Width 1056 and Height 1632, they show the same
                // figures (279.4 and 431.8 mm, rounded up to 280x432) after different names.
                case PageMediaSizeName.NorthAmerica11x17:
                    paperNameString = "11 × 17";
                    break;

                case PageMediaSizeName.NorthAmerica9x11:
                    paperNameString = "9 × 11";
                    break;

                // The architecture sheet labels keep English text, so a single dropdown can show a
                // mix of English and Japanese labels. The text only has to be a display string.
                case PageMediaSizeName.NorthAmericaArchitectureASheet:
                    paperNameString = "Architecture A Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaArchitectureBSheet:
                    paperNameString = "Architecture B Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaArchitectureCSheet:
                    paperNameString = "Architecture C Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaArchitectureDSheet:
                    paperNameString = "Architecture D Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaArchitectureESheet:
                    paperNameString = "Architecture E Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaCSheet:
                    paperNameString = "C Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaDSheet:
                    paperNameString = "D Sheet";
                    break;

                case PageMediaSizeName.NorthAmericaESheet:
                    paperNameString = "E Sheet";
                    break;

                // This label is Japanese katakana rather than an English name. Either way it only
                // fills the part in front of the parenthesised dimensions.
                case PageMediaSizeName.NorthAmericaExecutive:
                    paperNameString = "エグゼクティブ";
                    break;

                case PageMediaSizeName.NorthAmericaGermanLegalFanfold:
                    paperNameString = "ドイツ リーガル ファンフォールド";
                    break;

                case PageMediaSizeName.NorthAmericaGermanStandardFanfold:
                    paperNameString = "ドイツ標準ファンフォールド";
                    break;

                // Legal shares Letter's width, so with Width 816 and Height 1344 the figures are
                // 215.9 and 355.6 mm, shown as 216x356.
                case PageMediaSizeName.NorthAmericaLegal:
                    paperNameString = "リーガル";
                    break;

                // Here the Extra word is joined to the name without a space, while the ISO Extra
                // labels above have one. The returned text keeps each spacing exactly as written.
                case PageMediaSizeName.NorthAmericaLegalExtra:
                    paperNameString = "リーガル上質紙";
                    break;

                // For a letter-sized object with Width 816 and Height 1056 units, 816 × 25.4 / 96
                // = 215.9 and 1056 × 25.4 / 96 = 279.4. Rounding up gives "レター (216x280mm)".
                case PageMediaSizeName.NorthAmericaLetter:
                    paperNameString = "レター";
                    break;

                case PageMediaSizeName.NorthAmericaLetterRotated:
                    paperNameString = "レター 横";
                    break;
                
                case PageMediaSizeName.NorthAmericaLetterExtra:
                    paperNameString = "レター上質紙";
                    break;

                case PageMediaSizeName.NorthAmericaLetterPlus:
                    paperNameString = "レター プラス";
                    break;

                case PageMediaSizeName.NorthAmericaMonarchEnvelope:
                    paperNameString = "最高級封筒";
                    break;

                case PageMediaSizeName.NorthAmericaNote:
                    paperNameString = "メモ";
                    break;

                case PageMediaSizeName.NorthAmericaNumber10Envelope:
                    paperNameString = "#10 封筒";
                    break;

                case PageMediaSizeName.NorthAmericaNumber10EnvelopeRotated:
                    paperNameString = "#10 封筒 横";
                    break;
                
                case PageMediaSizeName.NorthAmericaNumber9Envelope:
                    paperNameString = "#9 封筒";
                    break;

                case PageMediaSizeName.NorthAmericaNumber11Envelope:
                    paperNameString = "#11 封筒";
                    break;

                case PageMediaSizeName.NorthAmericaNumber12Envelope:
                    paperNameString = "#12 封筒";
                    break;

                case PageMediaSizeName.NorthAmericaNumber14Envelope:
                    paperNameString = "#14 封筒";
                    break;

                // The label uses the fraction text "6 3/4" instead of a number prefix with "#". It
                // is a plain string, so the slash is not interpreted in any way.
                case PageMediaSizeName.NorthAmericaPersonalEnvelope:
                    paperNameString = "6 3/4 封筒";
                    break;

                case PageMediaSizeName.NorthAmericaQuarto:
                    paperNameString = "四つ折り";
                    break;

                case PageMediaSizeName.NorthAmericaStatement:
                    paperNameString = "ステートメント";
                    break;

                case PageMediaSizeName.NorthAmericaSuperA:
                    paperNameString = "Super A";
                    break;

                case PageMediaSizeName.NorthAmericaSuperB:
                    paperNameString = "Super B";
                    break;

                case PageMediaSizeName.NorthAmericaTabloid:
                    paperNameString = "タブロイド紙";
                    break;

                case PageMediaSizeName.NorthAmericaTabloidExtra:
                    paperNameString = "タブロイド上質紙";
                    break;
                
                // Plus members are labelled "プラス" and Extra members "上質紙", so A4 Plus and A4 Extra
                // stay distinguishable in the list.
                case PageMediaSizeName.OtherMetricA4Plus:
                    paperNameString = "A4 プラス";
                    break;
                
                case PageMediaSizeName.OtherMetricA3Plus:
                    paperNameString = "A3 プラス";
                    break;

                case PageMediaSizeName.OtherMetricFolio:
                    paperNameString = "二つ折り";
                    break;

                case PageMediaSizeName.OtherMetricInviteEnvelope:
                    paperNameString = "招待封筒";
                    break;
                
                case PageMediaSizeName.OtherMetricItalianEnvelope:
                    paperNameString = "イタリア封筒";
                    break;

                // Every PRC member carries this shared prefix, so the PRC labels sort together
                // when the list is ordered by text.
                case PageMediaSizeName.PRC1Envelope:
                    paperNameString = "中華人民共和国 #1 封筒";
                    break;

                case PageMediaSizeName.PRC1EnvelopeRotated:
                    paperNameString = "中華人民共和国 #1 横";
                    break;
                
                case PageMediaSizeName.PRC10Envelope:
                    paperNameString = "中華人民共和国 #10 封筒";
                    break;

                case PageMediaSizeName.PRC10EnvelopeRotated:
                    paperNameString = "中華人民共和国 #10 封筒 横";
                    break;

                // The 16K and 32K sizes are sheets, not envelopes, so their labels have no
                // envelope marker. The 32K size has a third member, Big, with the suffix "大".
                case PageMediaSizeName.PRC16K:
                    paperNameString = "中華人民共和国 16K";
                    break;

                case PageMediaSizeName.PRC16KRotated:
                    paperNameString = "中華人民共和国 16K 横";
                    break;

                case PageMediaSizeName.PRC2Envelope:
                    paperNameString = "中華人民共和国 #2 封筒";
                    break;

                case PageMediaSizeName.PRC2EnvelopeRotated:
                    paperNameString = "中華人民共和国 #2 横";
                    break;

                case PageMediaSizeName.PRC32K:
                    paperNameString = "中華人民共和国 32K";
                    break;

                case PageMediaSizeName.PRC32KRotated:
                    paperNameString = "中華人民共和国 32K 横";
                    break;

                case PageMediaSizeName.PRC32KBig:
                    paperNameString = "中華人民共和国 32K 大";
                    break;
                
                case PageMediaSizeName.PRC3Envelope:
                    paperNameString = "中華人民共和国 #3 封筒";
                    break;

                case PageMediaSizeName.PRC3EnvelopeRotated:
                    paperNameString = "中華人民共和国 #3 封筒 横";
                    break;

                case PageMediaSizeName.PRC4Envelope:
                    paperNameString = "中華人民共和国 #4 封筒";
                    break;

                case PageMediaSizeName.PRC4EnvelopeRotated:
                    paperNameString = "中華人民共和国 #4 封筒 横";
                    break;

                case PageMediaSizeName.PRC5Envelope:
                    paperNameString = "中華人民共和国 #5 封筒";
                    break;

                case PageMediaSizeName.PRC5EnvelopeRotated:
                    paperNameString = "中華人民共和国 #5 封筒 横";
                    break;

                case PageMediaSizeName.PRC6Envelope:
                    paperNameString = "中華人民共和国 #6 封筒";
                    break;

                case PageMediaSizeName.PRC6EnvelopeRotated:
                    paperNameString = "中華人民共和国 #6 封筒 横";
                    break;

                case PageMediaSizeName.PRC7Envelope:
                    paperNameString = "中華人民共和国 #7 封筒";
                    break;

                case PageMediaSizeName.PRC7EnvelopeRotated:
                    paperNameString = "中華人民共和国 #7 封筒 横";
                    break;

                case PageMediaSizeName.PRC8Envelope:
                    paperNameString = "中華人民共和国 #8 封筒";
                    break;

                case PageMediaSizeName.PRC8EnvelopeRotated:
                    paperNameString = "中華人民共和国 #8 封筒 横";
                    break;

                case PageMediaSizeName.PRC9Envelope:
                    paperNameString = "中華人民共和国 #9 封筒";
                    break;

                case PageMediaSizeName.PRC9EnvelopeRotated:
                    paperNameString = "中華人民共和国 #9 封筒 横";
                    break;
                
                // Roll sizes name only the roll width. The height shown comes from
                // pageMediaSize.Height, whatever it holds.
                case PageMediaSizeName.Roll04Inch:
                    // With Width 384 units the first figure is 384 × 25.4 / 96 = 101.6, rounded up
                    // to 102. If Height is null, the text becomes "4 インチ幅ロール (102xmm)", because an
                    // empty double? formats as nothing.
                    paperNameString = "4 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll06Inch:
                    paperNameString = "6 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll08Inch:
                    paperNameString = "8 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll12Inch:
                    paperNameString = "12 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll15Inch:
                    paperNameString = "15 インチ幅ロール";
                    break;
                
                case PageMediaSizeName.Roll18Inch:
                    paperNameString = "18 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll22Inch:
                    paperNameString = "22 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll24Inch:
                    paperNameString = "24 インチ幅ロール";
                    break;

                case PageMediaSizeName.Roll30Inch:
                    paperNameString = "30 インチ幅ロール";
                    break;
                
                case PageMediaSizeName.Roll36Inch:
                    paperNameString = "36 インチ幅ロール";
                    break;

                // The widest roll listed is 54 inches. With Width 5184 units that gives 1371.6 mm,
                // shown as 1372.
                case PageMediaSizeName.Roll54Inch:
                    paperNameString = "54 インチ幅ロール";
                    break;

                case PageMediaSizeName.JapanDoubleHagakiPostcard:
                    paperNameString = "往復はがき";
                    break;

                case PageMediaSizeName.JapanDoubleHagakiPostcardRotated:
                    paperNameString = "往復はがき 横";
                    break;

                // The photo sizes are Japan-specific members with labels of their own. Like every
                // other case, their figures are appended from Width and Height after the switch.
                case PageMediaSizeName.JapanLPhoto:
                    paperNameString = "L版 写真";
                    break;

                case PageMediaSizeName.Japan2LPhoto:
                    paperNameString = "2L 版写真";
                    break;
                
                case PageMediaSizeName.JapanYou1Envelope:
                    paperNameString = "封筒 洋形 1 号";
                    break;

                case PageMediaSizeName.JapanYou2Envelope:
                    paperNameString = "封筒 洋形 2 号";
                    break;

                case PageMediaSizeName.JapanYou3Envelope:
                    paperNameString = "封筒 洋形 3 号";
                    break;

                case PageMediaSizeName.JapanYou4EnvelopeRotated:
                    paperNameString = "洋形 4 号 封筒 横";
                    break;
                
                case PageMediaSizeName.JapanYou6Envelope:
                    paperNameString = "洋形 6 号 封筒";
                    break;

                case PageMediaSizeName.JapanYou6EnvelopeRotated:
                    paperNameString = "洋形 6 号 封筒 横";
                    break;

                // The "×" in this label is a different character from the plain "x" between the
                // appended dimensions. With Width 384 and Height 576 units, the text reads "4 × 6
                // (102x153mm)", since 101.6 and 152.4 both round up.
                case PageMediaSizeName.NorthAmerica4x6:
                    paperNameString = "4 × 6";
                    break;

                case PageMediaSizeName.NorthAmerica4x8:
                    paperNameString = "4 × 8";
                    break;

                case PageMediaSizeName.NorthAmerica5x7:
                    paperNameString = "5 × 7";
                    break;

                case PageMediaSizeName.NorthAmerica8x10:
                    paperNameString = "8 × 10";
                    break;
                
                case PageMediaSizeName.NorthAmerica10x12:
                    paperNameString = "10 × 12";
                    break;

                case PageMediaSizeName.NorthAmerica14x17:
                    paperNameString = "14 × 17";
                    break;
                
                // The card sizes also go through the same millimetre conversion. A small size
                // still gets whole-millimetre figures, rounded up.
                case PageMediaSizeName.BusinessCard:
                    paperNameString = "名刺";
                    break;
                
                case PageMediaSizeName.CreditCard:
                    paperNameString = "クレジット カード";
                    break;
                   
                // Unlisted names fall through to an empty label. The result then begins with a
                // space, for example " (210x297mm)".
                default:
                    // Any PageMediaSizeName without a case reaches this branch, including an
                    // integer cast to the enum that matches no named member. The result then
                    // consists only of the dimension part.
                    paperNameString = string.Empty;
                    break;
            }

            // Width and Height are in WPF device-independent units of 1/96 inch.
            const int inch = 96;
            // Millimetres per inch, used to turn 1/96-inch units into millimetres.
            const double mm = 25.4;

            // Width is converted to mm and rounded up. For example, 793.7 units × 25.4 / 96 ≈
            // 210.0 gives 210, and a null Width gives an empty double? value, which
            // prints as blank.
            double? width = pageMediaSize.Width.HasValue ? Math.Ceiling((pageMediaSize.Width.Value * mm) / inch) : (double?)null;
            // Height is converted in the same way as width. For example, 1122.5 units gives 297.
            double? height = pageMediaSize.Height.HasValue ? Math.Ceiling((pageMediaSize.Height.Value * mm) / inch) : (double?)null;

            // Gives output such as "A4 (210x297mm)". The numbers are formatted with the current
            // thread culture, not the culture argument.
            return string.Format("{0} ({1}x{2}mm)", paperNameString, width, height);
                
        }

        /// <summary>
        /// ConvertedValueからValueへ変換
        /// </summary>
        /// <param name="value">ConvertedValueに格納されている値</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        /// <remarks>
        /// ValueConverterパターン
        /// </remarks>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Modeは、OneWayを指定しているので使われません
            throw new NotSupportedException();
        }

    }
}
