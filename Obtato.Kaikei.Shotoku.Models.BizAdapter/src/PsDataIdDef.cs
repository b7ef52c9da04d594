/*
 * Assigns fixed integer IDs to named data items and groups them into bands: 100–999 for the Common
 * items, 1000–9999 for Ippan, 10000–19999 for Fudosan and 20000–29999 for Nogyo. Inside the Ippan
 * and Fudosan bands the B_ IDs come first and the W_ IDs begin at 5000 and 15000; the Nogyo band
 * holds only B_ IDs. Items that repeat as numbered rows get runs of consecutive IDs, so most IDs
 * are a block base plus the row's suffix number, and the comments below give that arithmetic block
 * by block. A few small counts and row limits live in the same class but fall outside every band.
 * The three static Is…DataId methods map an ID to its band by plain range tests, holding no state
 * and needing no call order.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// Holds only const fields and stateless static methods, so nothing here needs an instance.
    /// Because these are C# const values, their numbers are compiled into every caller, so changing
    /// one requires rebuilding each assembly that uses it. Several names share a value on purpose
    /// of layout, such as a block's _Start and its first item, so a switch over these IDs cannot
    /// list both names as separate case labels.
    /// </summary>
    public class PsDataIdDef
    {
        /// <summary>
        /// Lower edge of the Common band; it equals the first Common item, so the two names cannot
        /// appear together as case labels in one switch.
        /// </summary>
        public const int Common_Begin = 100;
        /// <summary>
        /// First Common item; shares the value 100 with Common_Begin.
        /// </summary>
        public const int Common_TokubetsuKojyoFlg = 100;
        /// <summary>
        /// The TokubetsuKojyo items take 101–103 and the SenjusyaKojyo items 104–106 in the same
        /// order (Name, KojyoMaeAmount, KojyoAmount), so each SenjusyaKojyo ID is its
        /// TokubetsuKojyo counterpart plus 3, for example 102 + 3 = 105.
        /// </summary>
        public const int Common_TokubetsuKojyo_Name = 101;
        public const int Common_TokubetsuKojyo_KojyoMaeAmount = 102;
        public const int Common_TokubetsuKojyo_KojyoAmount = 103;
        public const int Common_SenjusyaKojyo_Name = 104;
        public const int Common_SenjusyaKojyo_KojyoMaeAmount = 105;
        public const int Common_SenjusyaKojyo_KojyoAmount = 106;
        /// <summary>
        /// JigyoNushi items run 107–114; the Common range has no method of its own, so
        /// IsIppanDataId, IsFudosanDataId and IsNogyoDataId all return false for these, for example
        /// 108.
        /// </summary>
        public const int Common_JigyoNushi_Furigana = 107;
        public const int Common_JigyoNushi_Name = 108;
        public const int Common_JigyoNushi_Address1 = 109;
        public const int Common_JigyoNushi_Address2 = 110;
        /// <summary>
        /// A telephone number is held as three separate IDs, Tel1 to Tel3, here 111–113; the
        /// Zeirishi block repeats the pattern at 119–121 and the Jigyosho block at 126–128.
        /// </summary>
        public const int Common_JigyoNushi_Tel1 = 111;
        public const int Common_JigyoNushi_Tel2 = 112;
        public const int Common_JigyoNushi_Tel3 = 113;
        public const int Common_JigyoNushi_Bango = 114;
        /// <summary>
        /// Zeirishi items run 116–121, with the two address parts first, then the name, then the
        /// three telephone parts.
        /// </summary>
        public const int Common_Zeirishi_Address1 = 116;
        public const int Common_Zeirishi_Address2 = 117;
        public const int Common_Zeirishi_Name = 118;
        public const int Common_Zeirishi_Tel1 = 119;
        public const int Common_Zeirishi_Tel2 = 120;
        public const int Common_Zeirishi_Tel3 = 121;
        /// <summary>
        /// Jigyosho items run 122–129, ending with KanyuDantaiName at 129, the highest ID of the
        /// first Common run.
        /// </summary>
        public const int Common_Jigyosho_Yago = 122;
        public const int Common_Jigyosho_Address1 = 123;
        public const int Common_Jigyosho_Address2 = 124;
        public const int Common_Jigyosho_GyoshuName = 125;
        public const int Common_Jigyosho_Tel1 = 126;
        public const int Common_Jigyosho_Tel2 = 127;
        public const int Common_Jigyosho_Tel3 = 128;
        public const int Common_Jigyosho_KanyuDantaiName = 129;
        /// <summary>
        /// A second Common run at 200–202; these still lie inside 100–999, so they count as Common
        /// items rather than as a separate band.
        /// </summary>
        public const int Common_Title_Nendo10 = 200;
        public const int Common_Title_Nendo1 = 201;
        public const int Common_NozeichiShubetsu = 202;

        /// <summary>
        /// Upper edge of the Common band, not an item ID; no item in the class is assigned 999.
        /// </summary>
        public const int Common_End = 999;

        /// <summary>
        /// Lower edge of the Ippan band, matching the literal 1000 used by IsIppanDataId; it also
        /// equals B_Ippan_Soneki_Start and B_Ippan_Soneki_KamokuName_25.
        /// </summary>
        public const int Ippan_Start = 1000;

        /// <summary>
        /// Start of the B_Ippan_Soneki block, which ends at B_Ippan_Soneki_End (1096).
        /// </summary>
        public const int B_Ippan_Soneki_Start = 1000;
        /// <summary>
        /// Kamoku name IDs run 1000–1009 in the order listed; the suffix is not the offset, since
        /// suffix 25 maps to 1000 and suffix 41 maps to 1009 after the jumps from 30 to 35 and from
        /// 36 to 40.
        /// </summary>
        public const int B_Ippan_Soneki_KamokuName_25 = 1000;
        public const int B_Ippan_Soneki_KamokuName_26 = 1001;
        public const int B_Ippan_Soneki_KamokuName_27 = 1002;
        public const int B_Ippan_Soneki_KamokuName_28 = 1003;
        public const int B_Ippan_Soneki_KamokuName_29 = 1004;
        public const int B_Ippan_Soneki_KamokuName_30 = 1005;
        public const int B_Ippan_Soneki_KamokuName_35 = 1006;
        public const int B_Ippan_Soneki_KamokuName_36 = 1007;
        public const int B_Ippan_Soneki_KamokuName_40 = 1008;
        public const int B_Ippan_Soneki_KamokuName_41 = 1009;
        /// <summary>
        /// Amount IDs run without gaps from 1050 to 1094, so B_Ippan_Soneki_Amount_n equals 1049 +
        /// n; for example Amount_20 is 1049 + 20 = 1069.
        /// </summary>
        public const int B_Ippan_Soneki_Amount_01 = 1050;
        public const int B_Ippan_Soneki_Amount_02 = 1051;
        public const int B_Ippan_Soneki_Amount_03 = 1052;
        public const int B_Ippan_Soneki_Amount_04 = 1053;
        public const int B_Ippan_Soneki_Amount_05 = 1054;
        public const int B_Ippan_Soneki_Amount_06 = 1055;
        public const int B_Ippan_Soneki_Amount_07 = 1056;
        public const int B_Ippan_Soneki_Amount_08 = 1057;
        public const int B_Ippan_Soneki_Amount_09 = 1058;
        public const int B_Ippan_Soneki_Amount_10 = 1059;
        public const int B_Ippan_Soneki_Amount_11 = 1060;
        public const int B_Ippan_Soneki_Amount_12 = 1061;
        public const int B_Ippan_Soneki_Amount_13 = 1062;
        public const int B_Ippan_Soneki_Amount_14 = 1063;
        public const int B_Ippan_Soneki_Amount_15 = 1064;
        public const int B_Ippan_Soneki_Amount_16 = 1065;
        public const int B_Ippan_Soneki_Amount_17 = 1066;
        public const int B_Ippan_Soneki_Amount_18 = 1067;
        public const int B_Ippan_Soneki_Amount_19 = 1068;
        public const int B_Ippan_Soneki_Amount_20 = 1069;
        public const int B_Ippan_Soneki_Amount_21 = 1070;
        public const int B_Ippan_Soneki_Amount_22 = 1071;
        public const int B_Ippan_Soneki_Amount_23 = 1072;
        public const int B_Ippan_Soneki_Amount_24 = 1073;
        public const int B_Ippan_Soneki_Amount_25 = 1074;
        public const int B_Ippan_Soneki_Amount_26 = 1075;
        public const int B_Ippan_Soneki_Amount_27 = 1076;
        public const int B_Ippan_Soneki_Amount_28 = 1077;
        public const int B_Ippan_Soneki_Amount_29 = 1078;
        public const int B_Ippan_Soneki_Amount_30 = 1079;
        public const int B_Ippan_Soneki_Amount_31 = 1080;
        public const int B_Ippan_Soneki_Amount_32 = 1081;
        public const int B_Ippan_Soneki_Amount_33 = 1082;
        public const int B_Ippan_Soneki_Amount_34 = 1083;
        public const int B_Ippan_Soneki_Amount_35 = 1084;
        public const int B_Ippan_Soneki_Amount_36 = 1085;
        public const int B_Ippan_Soneki_Amount_37 = 1086;
        public const int B_Ippan_Soneki_Amount_38 = 1087;
        public const int B_Ippan_Soneki_Amount_39 = 1088;
        public const int B_Ippan_Soneki_Amount_40 = 1089;
        public const int B_Ippan_Soneki_Amount_41 = 1090;
        public const int B_Ippan_Soneki_Amount_42 = 1091;
        public const int B_Ippan_Soneki_Amount_43 = 1092;
        public const int B_Ippan_Soneki_Amount_44 = 1093;
        public const int B_Ippan_Soneki_Amount_45 = 1094;
        /// <summary>
        /// End marker of the B_Ippan_Soneki block; it lies two above the last amount ID, 1094, so
        /// it marks a boundary rather than the last item.
        /// </summary>
        public const int B_Ippan_Soneki_End = 1096;

        /// <summary>
        /// The two Tsukibetsu items, their totals and their Keigen values sit in matching pairs: 01
        /// at 1200, 1202 and 1204, and 02 at 1201, 1203 and 1205, so each kind steps by 2.
        /// </summary>
        public const int B_Ippan_Tsukibetsu_01 = 1200;
        public const int B_Ippan_Tsukibetsu_02 = 1201;
        public const int B_Ippan_Tsukibetsu_01_Total = 1202;
        public const int B_Ippan_Tsukibetsu_02_Total = 1203;
        public const int B_Ippan_Tsukibetsu_01_Keigen = 1204;
        public const int B_Ippan_Tsukibetsu_02_Keigen = 1205;
        /// <summary>
        /// B_Ippan_Kyuryo row 01 uses two IDs, Name at 1210 and Other at 1211, and rows 02–07
        /// follow as 1210 + n, so row 05 is 1215.
        /// </summary>
        public const int B_Ippan_Kyuryo_01_Name = 1210;
        public const int B_Ippan_Kyuryo_01_Other = 1211;
        public const int B_Ippan_Kyuryo_02 = 1212;
        public const int B_Ippan_Kyuryo_03 = 1213;
        public const int B_Ippan_Kyuryo_04 = 1214;
        public const int B_Ippan_Kyuryo_05 = 1215;
        public const int B_Ippan_Kyuryo_06 = 1216;
        public const int B_Ippan_Kyuryo_07 = 1217;
        /// <summary>
        /// Totals exist only for Kyuryo rows 03–07 and run 1220–1224, so B_Ippan_Kyuryo_n_Total
        /// equals 1217 + n; row 06 gives 1223.
        /// </summary>
        public const int B_Ippan_Kyuryo_03_Total = 1220;
        public const int B_Ippan_Kyuryo_04_Total = 1221;
        public const int B_Ippan_Kyuryo_05_Total = 1222;
        public const int B_Ippan_Kyuryo_06_Total = 1223;
        public const int B_Ippan_Kyuryo_07_Total = 1224;
        /// <summary>
        /// SenjuSha rows 01–08 run 1230–1237 (1229 + n), and totals exist only for rows 04–08 at
        /// 1240–1244 (1236 + n), so row 07's total is 1243.
        /// </summary>
        public const int B_Ippan_SenjuSha_01 = 1230;
        public const int B_Ippan_SenjuSha_02 = 1231;
        public const int B_Ippan_SenjuSha_03 = 1232;
        public const int B_Ippan_SenjuSha_04 = 1233;
        public const int B_Ippan_SenjuSha_05 = 1234;
        public const int B_Ippan_SenjuSha_06 = 1235;
        public const int B_Ippan_SenjuSha_07 = 1236;
        public const int B_Ippan_SenjuSha_08 = 1237;
        public const int B_Ippan_SenjuSha_04_Total = 1240;
        public const int B_Ippan_SenjuSha_05_Total = 1241;
        public const int B_Ippan_SenjuSha_06_Total = 1242;
        public const int B_Ippan_SenjuSha_07_Total = 1243;
        public const int B_Ippan_SenjuSha_08_Total = 1244;
        /// <summary>
        /// Kashidaore rows 01–05 run 1250–1254, that is 1249 + n; the B_Nogyo_Kashidaore block
        /// repeats the same five suffixes at 21600–21604.
        /// </summary>
        public const int B_Ippan_Kashidaore_01 = 1250;
        public const int B_Ippan_Kashidaore_02 = 1251;
        public const int B_Ippan_Kashidaore_03 = 1252;
        public const int B_Ippan_Kashidaore_04 = 1253;
        public const int B_Ippan_Kashidaore_05 = 1254;
        /// <summary>
        /// Kojo rows 01–06 run 1260–1265 (1259 + n), and UseSPKojo takes the next ID, 1266;
        /// B_Nogyo_Kojo follows the same layout from 21620.
        /// </summary>
        public const int B_Ippan_Kojo_01 = 1260;
        public const int B_Ippan_Kojo_02 = 1261;
        public const int B_Ippan_Kojo_03 = 1262;
        public const int B_Ippan_Kojo_04 = 1263;
        public const int B_Ippan_Kojo_05 = 1264;
        public const int B_Ippan_Kojo_06 = 1265;
        public const int B_Ippan_UseSPKojo = 1266;
        /// <summary>
        /// Uriage is declared above the Shokyaku block, but its IDs 1420–1423 (1419 + n) sit
        /// numerically after the Note IDs 1410–1411; C# constant order does not affect the values,
        /// so this block and the Shiire block cannot be found by reading the file in numeric order.
        /// </summary>
        public const int B_Ippan_Uriage_01 = 1420;
        public const int B_Ippan_Uriage_02 = 1421;
        public const int B_Ippan_Uriage_03 = 1422;
        public const int B_Ippan_Uriage_04 = 1423;
        /// <summary>
        /// Shiire rows 01–04 run 1430–1433, that is 1429 + n, ten above the matching Uriage row.
        /// </summary>
        public const int B_Ippan_Shiire_01 = 1430;
        public const int B_Ippan_Shiire_02 = 1431;
        public const int B_Ippan_Shiire_03 = 1432;
        public const int B_Ippan_Shiire_04 = 1433;

        /// <summary>
        /// Every Shokyaku block in this class, B_ and W_, Ippan, Fudosan and Nogyo, uses the same
        /// offsets from its base: 01 at +0, 02 at +1, 02_Unit at +2, 03 at +3, 04 at +4, 04_Hosho
        /// at +5, 05–16 at +6 to +17, totals at +30 to +34 and Count at +35. Here the base is 1300.
        /// </summary>
        public const int B_Ippan_Shokyaku_01 = 1300;
        public const int B_Ippan_Shokyaku_02 = 1301;
        /// <summary>
        /// The _Unit and _Hosho IDs sit between numbered items, which pushes every later item up,
        /// so from row 05 onward an item's ID is the base plus n plus 1, not the base plus n.
        /// </summary>
        public const int B_Ippan_Shokyaku_02_Unit = 1302;
        public const int B_Ippan_Shokyaku_03 = 1303;
        public const int B_Ippan_Shokyaku_04 = 1304;
        public const int B_Ippan_Shokyaku_04_Hosho = 1305;
        /// <summary>
        /// Rows 05–16 run 1306–1317, so B_Ippan_Shokyaku_n equals 1301 + n; row 12 gives 1313.
        /// </summary>
        public const int B_Ippan_Shokyaku_05 = 1306;
        public const int B_Ippan_Shokyaku_06 = 1307;
        public const int B_Ippan_Shokyaku_07 = 1308;
        public const int B_Ippan_Shokyaku_08 = 1309;
        public const int B_Ippan_Shokyaku_09 = 1310;
        public const int B_Ippan_Shokyaku_10 = 1311;
        public const int B_Ippan_Shokyaku_11 = 1312;
        public const int B_Ippan_Shokyaku_12 = 1313;
        public const int B_Ippan_Shokyaku_13 = 1314;
        public const int B_Ippan_Shokyaku_14 = 1315;
        public const int B_Ippan_Shokyaku_15 = 1316;
        public const int B_Ippan_Shokyaku_16 = 1317;
        /// <summary>
        /// Totals cover only rows 10, 11, 12, 14 and 15, at 1330–1334 in that order, so their
        /// suffixes do not map to a fixed offset; row 13 has no total and row 14's total is 1333.
        /// </summary>
        public const int B_Ippan_Shokyaku_10_Total = 1330;
        public const int B_Ippan_Shokyaku_11_Total = 1331;
        public const int B_Ippan_Shokyaku_12_Total = 1332;
        public const int B_Ippan_Shokyaku_14_Total = 1333;
        public const int B_Ippan_Shokyaku_15_Total = 1334;
        /// <summary>
        /// Count sits at base + 35, right after the five totals, giving 1335 here.
        /// </summary>
        public const int B_Ippan_Shokyaku_Count = 1335;

        /// <summary>
        /// Rishi, Zeirishi and Kariire blocks share one layout: Address at +0, Name at +1, then
        /// rows 02–04 at +2 to +4, so each row ID is the base plus n; here 1360 + 3 = 1363 for row
        /// 03.
        /// </summary>
        public const int B_Ippan_Rishi_01_Address = 1360;
        public const int B_Ippan_Rishi_01_Name = 1361;
        public const int B_Ippan_Rishi_02 = 1362;
        public const int B_Ippan_Rishi_03 = 1363;
        public const int B_Ippan_Rishi_04 = 1364;

        /// <summary>
        /// Chidai blocks here and in W_Ippan and B_Fudosan share the same eight-ID layout from
        /// their base: Address, Name, 02, 03_KBN, 03_Amount, 03_ChinshakuAmount, 04, 04_Total; here
        /// the base is 1380.
        /// </summary>
        public const int B_Ippan_Chidai_01_Address = 1380;
        public const int B_Ippan_Chidai_01_Name = 1381;
        public const int B_Ippan_Chidai_02 = 1382;
        /// <summary>
        /// Row 03 is split into a KBN ID and two amount IDs at 1383–1385, which pushes row 04 to
        /// 1386 and its total to 1387.
        /// </summary>
        public const int B_Ippan_Chidai_03_KBN = 1383;
        public const int B_Ippan_Chidai_03_Amount = 1384;
        public const int B_Ippan_Chidai_03_ChinshakuAmount = 1385;
        public const int B_Ippan_Chidai_04 = 1386;
        public const int B_Ippan_Chidai_04_Total = 1387;

        /// <summary>
        /// Same five-ID layout as B_Ippan_Rishi, with base 1400, so row 04 is 1404.
        /// </summary>
        public const int B_Ippan_Zeirishi_01_Address = 1400;
        public const int B_Ippan_Zeirishi_01_Name = 1401;
        public const int B_Ippan_Zeirishi_02 = 1402;
        public const int B_Ippan_Zeirishi_03 = 1403;
        public const int B_Ippan_Zeirishi_04 = 1404;

        /// <summary>
        /// B_Ippan_Note and B_Ippan_NoteFromR5 are separate adjacent IDs, 1410 and 1411, so each
        /// can be set or read on its own.
        /// </summary>
        public const int B_Ippan_Note = 1410;
        public const int B_Ippan_NoteFromR5 = 1411;  //R5年分から追加

        /// <summary>
        /// Start of the B_Ippan_Shisan block; it shares the value 1500 with
        /// B_Ippan_Shisan_StartData.
        /// </summary>
        public const int B_Ippan_Shisan_Start = 1500;
        public const int B_Ippan_Shisan_StartData = 1500;
        public const int B_Ippan_Shisan_EndData = 1501;
        /// <summary>
        /// Kamoku name suffixes 17–23 map to 1520–1526, so B_Ippan_Shisan_KamokuName_n equals 1503
        /// + n; suffix 20 gives 1523.
        /// </summary>
        public const int B_Ippan_Shisan_KamokuName_17 = 1520;
        public const int B_Ippan_Shisan_KamokuName_18 = 1521;
        public const int B_Ippan_Shisan_KamokuName_19 = 1522;
        public const int B_Ippan_Shisan_KamokuName_20 = 1523;
        public const int B_Ippan_Shisan_KamokuName_21 = 1524;
        public const int B_Ippan_Shisan_KamokuName_22 = 1525;
        public const int B_Ippan_Shisan_KamokuName_23 = 1526;
        /// <summary>
        /// Start amounts 01–24 run 1550–1573, so StartAmount_n equals 1549 + n; for example
        /// StartAmount_10 is 1559.
        /// </summary>
        public const int B_Ippan_Shisan_StartAmount_01 = 1550;
        public const int B_Ippan_Shisan_StartAmount_02 = 1551;
        public const int B_Ippan_Shisan_StartAmount_03 = 1552;
        public const int B_Ippan_Shisan_StartAmount_04 = 1553;
        public const int B_Ippan_Shisan_StartAmount_05 = 1554;
        public const int B_Ippan_Shisan_StartAmount_06 = 1555;
        public const int B_Ippan_Shisan_StartAmount_07 = 1556;
        public const int B_Ippan_Shisan_StartAmount_08 = 1557;
        public const int B_Ippan_Shisan_StartAmount_09 = 1558;
        public const int B_Ippan_Shisan_StartAmount_10 = 1559;
        public const int B_Ippan_Shisan_StartAmount_11 = 1560;
        public const int B_Ippan_Shisan_StartAmount_12 = 1561;
        public const int B_Ippan_Shisan_StartAmount_13 = 1562;
        public const int B_Ippan_Shisan_StartAmount_14 = 1563;
        public const int B_Ippan_Shisan_StartAmount_15 = 1564;
        public const int B_Ippan_Shisan_StartAmount_16 = 1565;
        public const int B_Ippan_Shisan_StartAmount_17 = 1566;
        public const int B_Ippan_Shisan_StartAmount_18 = 1567;
        public const int B_Ippan_Shisan_StartAmount_19 = 1568;
        public const int B_Ippan_Shisan_StartAmount_20 = 1569;
        public const int B_Ippan_Shisan_StartAmount_21 = 1570;
        public const int B_Ippan_Shisan_StartAmount_22 = 1571;
        public const int B_Ippan_Shisan_StartAmount_23 = 1572;
        public const int B_Ippan_Shisan_StartAmount_24 = 1573;
        /// <summary>
        /// The start-side total takes the ID right after StartAmount_24, 1573 + 1 = 1574.
        /// </summary>
        public const int B_Ippan_Shisan_StartAmount_Total = 1574;
        /// <summary>
        /// End amounts 01–24 run 1600–1623, so EndAmount_n equals 1599 + n and sits 50 above
        /// StartAmount_n; for example 1559 + 50 = 1609 for row 10, and the total follows at 1624.
        /// </summary>
        public const int B_Ippan_Shisan_EndAmount_01 = 1600;
        public const int B_Ippan_Shisan_EndAmount_02 = 1601;
        public const int B_Ippan_Shisan_EndAmount_03 = 1602;
        public const int B_Ippan_Shisan_EndAmount_04 = 1603;
        public const int B_Ippan_Shisan_EndAmount_05 = 1604;
        public const int B_Ippan_Shisan_EndAmount_06 = 1605;
        public const int B_Ippan_Shisan_EndAmount_07 = 1606;
        public const int B_Ippan_Shisan_EndAmount_08 = 1607;
        public const int B_Ippan_Shisan_EndAmount_09 = 1608;
        public const int B_Ippan_Shisan_EndAmount_10 = 1609;
        public const int B_Ippan_Shisan_EndAmount_11 = 1610;
        public const int B_Ippan_Shisan_EndAmount_12 = 1611;
        public const int B_Ippan_Shisan_EndAmount_13 = 1612;
        public const int B_Ippan_Shisan_EndAmount_14 = 1613;
        public const int B_Ippan_Shisan_EndAmount_15 = 1614;
        public const int B_Ippan_Shisan_EndAmount_16 = 1615;
        public const int B_Ippan_Shisan_EndAmount_17 = 1616;
        public const int B_Ippan_Shisan_EndAmount_18 = 1617;
        public const int B_Ippan_Shisan_EndAmount_19 = 1618;
        public const int B_Ippan_Shisan_EndAmount_20 = 1619;
        public const int B_Ippan_Shisan_EndAmount_21 = 1620;
        public const int B_Ippan_Shisan_EndAmount_22 = 1621;
        public const int B_Ippan_Shisan_EndAmount_23 = 1622;
        public const int B_Ippan_Shisan_EndAmount_24 = 1623;
        public const int B_Ippan_Shisan_EndAmount_Total = 1624;

        /// <summary>
        /// The Fusai block opens with two adjacent IDs, StartData at 1640 and EndData at 1641,
        /// mirroring Shisan's 1500 and 1501 with an offset of 140.
        /// </summary>
        public const int B_Ippan_Fusai_StartData = 1640;
        public const int B_Ippan_Fusai_EndData = 1641;
        /// <summary>
        /// Kamoku name IDs run 1650–1663 without a gap even though the suffixes skip 14, so
        /// suffixes 07–13 map to 1643 + n and suffixes 15–21 to 1642 + n; suffix 15 gives 1657.
        /// </summary>
        public const int B_Ippan_Fusai_KamokuName_07 = 1650;
        public const int B_Ippan_Fusai_KamokuName_08 = 1651;
        public const int B_Ippan_Fusai_KamokuName_09 = 1652;
        public const int B_Ippan_Fusai_KamokuName_10 = 1653;
        public const int B_Ippan_Fusai_KamokuName_11 = 1654;
        public const int B_Ippan_Fusai_KamokuName_12 = 1655;
        public const int B_Ippan_Fusai_KamokuName_13 = 1656;
        public const int B_Ippan_Fusai_KamokuName_15 = 1657;
        public const int B_Ippan_Fusai_KamokuName_16 = 1658;
        public const int B_Ippan_Fusai_KamokuName_17 = 1659;
        public const int B_Ippan_Fusai_KamokuName_18 = 1660;
        public const int B_Ippan_Fusai_KamokuName_19 = 1661;
        public const int B_Ippan_Fusai_KamokuName_20 = 1662;
        public const int B_Ippan_Fusai_KamokuName_21 = 1663;
        /// <summary>
        /// Start amounts 01–21 run 1690–1710, that is 1689 + n, so StartAmount_05 is 1694.
        /// </summary>
        public const int B_Ippan_Fusai_StartAmount_01 = 1690;
        public const int B_Ippan_Fusai_StartAmount_02 = 1691;
        public const int B_Ippan_Fusai_StartAmount_03 = 1692;
        public const int B_Ippan_Fusai_StartAmount_04 = 1693;
        public const int B_Ippan_Fusai_StartAmount_05 = 1694;
        public const int B_Ippan_Fusai_StartAmount_06 = 1695;
        public const int B_Ippan_Fusai_StartAmount_07 = 1696;
        public const int B_Ippan_Fusai_StartAmount_08 = 1697;
        public const int B_Ippan_Fusai_StartAmount_09 = 1698;
        public const int B_Ippan_Fusai_StartAmount_10 = 1699;
        public const int B_Ippan_Fusai_StartAmount_11 = 1700;
        public const int B_Ippan_Fusai_StartAmount_12 = 1701;
        public const int B_Ippan_Fusai_StartAmount_13 = 1702;
        public const int B_Ippan_Fusai_StartAmount_14 = 1703;
        public const int B_Ippan_Fusai_StartAmount_15 = 1704;
        public const int B_Ippan_Fusai_StartAmount_16 = 1705;
        public const int B_Ippan_Fusai_StartAmount_17 = 1706;
        public const int B_Ippan_Fusai_StartAmount_18 = 1707;
        public const int B_Ippan_Fusai_StartAmount_19 = 1708;
        public const int B_Ippan_Fusai_StartAmount_20 = 1709;
        public const int B_Ippan_Fusai_StartAmount_21 = 1710;
        public const int B_Ippan_Fusai_StartAmount_23 = 1712;    // 個別評価金銭債権
        public const int B_Ippan_Fusai_StartAmount_Total = 1714;
        /// <summary>
        /// End amounts 01–24 run 1730–1753, so EndAmount_n equals 1729 + n and is 40 above
        /// StartAmount_n for rows 01–21; row 21 gives 1750.
        /// </summary>
        public const int B_Ippan_Fusai_EndAmount_01 = 1730;
        public const int B_Ippan_Fusai_EndAmount_02 = 1731;
        public const int B_Ippan_Fusai_EndAmount_03 = 1732;
        public const int B_Ippan_Fusai_EndAmount_04 = 1733;
        public const int B_Ippan_Fusai_EndAmount_05 = 1734;
        public const int B_Ippan_Fusai_EndAmount_06 = 1735;
        public const int B_Ippan_Fusai_EndAmount_07 = 1736;
        public const int B_Ippan_Fusai_EndAmount_08 = 1737;
        public const int B_Ippan_Fusai_EndAmount_09 = 1738;
        public const int B_Ippan_Fusai_EndAmount_10 = 1739;
        public const int B_Ippan_Fusai_EndAmount_11 = 1740;
        public const int B_Ippan_Fusai_EndAmount_12 = 1741;
        public const int B_Ippan_Fusai_EndAmount_13 = 1742;
        public const int B_Ippan_Fusai_EndAmount_14 = 1743;
        public const int B_Ippan_Fusai_EndAmount_15 = 1744;
        public const int B_Ippan_Fusai_EndAmount_16 = 1745;
        public const int B_Ippan_Fusai_EndAmount_17 = 1746;
        public const int B_Ippan_Fusai_EndAmount_18 = 1747;
        public const int B_Ippan_Fusai_EndAmount_19 = 1748;
        public const int B_Ippan_Fusai_EndAmount_20 = 1749;
        public const int B_Ippan_Fusai_EndAmount_21 = 1750;
        public const int B_Ippan_Fusai_EndAmount_22 = 1751;
        public const int B_Ippan_Fusai_EndAmount_23 = 1752;
        public const int B_Ippan_Fusai_EndAmount_24 = 1753;
        public const int B_Ippan_Fusai_EndAmount_Total = 1755;
        /// <summary>
        /// Shares 1755 with B_Ippan_Fusai_EndAmount_Total, so the block's end marker is the same ID
        /// as its last item.
        /// </summary>
        public const int B_Ippan_Fusai_End = 1755;

        /// <summary>
        /// B_Ippan_Gebka_Start shares the value 1812 with B_Ippan_Genka_KamokuName_12 and opens a
        /// block that ends at B_Ippan_Gebka_End.
        /// </summary>
        public const int B_Ippan_Gebka_Start = 1812;
        /// <summary>
        /// Genka kamoku name suffixes 12–19 equal their offset from 1800, so KamokuName_n is 1800 +
        /// n; suffix 15 gives 1815.
        /// </summary>
        public const int B_Ippan_Genka_KamokuName_12 = 1812;
        public const int B_Ippan_Genka_KamokuName_13 = 1813;
        public const int B_Ippan_Genka_KamokuName_14 = 1814;
        public const int B_Ippan_Genka_KamokuName_15 = 1815;
        public const int B_Ippan_Genka_KamokuName_16 = 1816;
        public const int B_Ippan_Genka_KamokuName_17 = 1817;
        public const int B_Ippan_Genka_KamokuName_18 = 1818;
        public const int B_Ippan_Genka_KamokuName_19 = 1819;
        /// <summary>
        /// Genka amounts 01–26 run 1851–1876, so Amount_n equals 1850 + n; the offset here starts
        /// at 1, unlike the Soneki amounts, so Amount_10 is 1860.
        /// </summary>
        public const int B_Ippan_Genka_Amount_01 = 1851;
        public const int B_Ippan_Genka_Amount_02 = 1852;
        public const int B_Ippan_Genka_Amount_03 = 1853;
        public const int B_Ippan_Genka_Amount_04 = 1854;
        public const int B_Ippan_Genka_Amount_05 = 1855;
        public const int B_Ippan_Genka_Amount_06 = 1856;
        public const int B_Ippan_Genka_Amount_07 = 1857;
        public const int B_Ippan_Genka_Amount_08 = 1858;
        public const int B_Ippan_Genka_Amount_09 = 1859;
        public const int B_Ippan_Genka_Amount_10 = 1860;
        public const int B_Ippan_Genka_Amount_11 = 1861;
        public const int B_Ippan_Genka_Amount_12 = 1862;
        public const int B_Ippan_Genka_Amount_13 = 1863;
        public const int B_Ippan_Genka_Amount_14 = 1864;
        public const int B_Ippan_Genka_Amount_15 = 1865;
        public const int B_Ippan_Genka_Amount_16 = 1866;
        public const int B_Ippan_Genka_Amount_17 = 1867;
        public const int B_Ippan_Genka_Amount_18 = 1868;
        public const int B_Ippan_Genka_Amount_19 = 1869;
        public const int B_Ippan_Genka_Amount_20 = 1870;
        public const int B_Ippan_Genka_Amount_21 = 1871;
        public const int B_Ippan_Genka_Amount_22 = 1872;
        public const int B_Ippan_Genka_Amount_23 = 1873;
        public const int B_Ippan_Genka_Amount_24 = 1874;
        public const int B_Ippan_Genka_Amount_25 = 1875;
        public const int B_Ippan_Genka_Amount_26 = 1876;
        /// <summary>
        /// End marker of the Genka block; it lies four above the last amount ID, 1876.
        /// </summary>
        public const int B_Ippan_Gebka_End = 1880;

        /// <summary>
        /// Single ID at 1900, above every other B_Ippan ID and below the W_Ippan IDs that start at
        /// 5000.
        /// </summary>
        public const int B_Ippan_Shokyaku_Check = 1900;

        /// <summary>
        /// This value and the five limits below are counts rather than data IDs: all are under 100,
        /// so all three Is…DataId methods return false for them.
        /// </summary>
        public const int B_Ippan_MonthlyCount = 12;
        /// <summary>
        /// Shares the value 12 with B_Ippan_MonthlyCount; B_Ippan_Zasshunyu follows at 13.
        /// </summary>
        public const int B_Ippan_Kajishohi = 12;
        public const int B_Ippan_Zasshunyu = 13;

        /// <summary>
        /// Row limits for the Kyuyo and SenjyuSha item lists, 6 and 5.
        /// </summary>
        public const int B_Ippan_KyuyoItemMaxNum = 6;
        public const int B_Ippan_SenjyuShaItemMaxNum = 5;

        /// <summary>
        /// The Rishi, Chidai and Zeirishi item lists share the same limit of 2.
        /// </summary>
        public const int B_Ippan_RishiItemMaxNum = 2;
        public const int B_Ippan_ChidaiItemMaxNum = 2;
        public const int B_Ippan_ZeirishiItemMaxNum = 2;

        /// <summary>
        /// Row limit of 8 for the note rows; it is a count, not an ID in the 1410–1411 Note range.
        /// </summary>
        public const int B_Ippan_NoteRowMaxNum = 8;

        /// <summary>
        /// Start of the W_Ippan band and of its Soneki block; it shares 5000 with
        /// W_Ippan_Soneki_KamokuName_WO.
        /// </summary>
        public const int W_Ippan_Soneki_Start = 5000;
        /// <summary>
        /// Five kamoku name IDs, 5000–5004, named by the letter suffixes WO, WA, KA, YO and TA in
        /// that order.
        /// </summary>
        public const int W_Ippan_Soneki_KamokuName_WO = 5000;
        public const int W_Ippan_Soneki_KamokuName_WA = 5001;
        public const int W_Ippan_Soneki_KamokuName_KA = 5002;
        public const int W_Ippan_Soneki_KamokuName_YO = 5003;
        public const int W_Ippan_Soneki_KamokuName_TA = 5004;
        /// <summary>
        /// Numbered amounts 01–16 run 5050–5065, so W_Ippan_Soneki_Amount_n equals 5049 + n for
        /// that range; Amount_08 gives 5057.
        /// </summary>
        public const int W_Ippan_Soneki_Amount_01 = 5050;
        public const int W_Ippan_Soneki_Amount_02 = 5051;
        public const int W_Ippan_Soneki_Amount_03 = 5052;
        public const int W_Ippan_Soneki_Amount_04 = 5053;
        public const int W_Ippan_Soneki_Amount_05 = 5054;
        public const int W_Ippan_Soneki_Amount_06 = 5055;
        public const int W_Ippan_Soneki_Amount_07 = 5056;
        public const int W_Ippan_Soneki_Amount_08 = 5057;
        public const int W_Ippan_Soneki_Amount_09 = 5058;
        public const int W_Ippan_Soneki_Amount_10 = 5059;
        public const int W_Ippan_Soneki_Amount_11 = 5060;
        public const int W_Ippan_Soneki_Amount_12 = 5061;
        public const int W_Ippan_Soneki_Amount_13 = 5062;
        public const int W_Ippan_Soneki_Amount_14 = 5063;
        public const int W_Ippan_Soneki_Amount_15 = 5064;
        public const int W_Ippan_Soneki_Amount_16 = 5065;
        public const int W_Ippan_Soneki_Amount_I = 5066;
        public const int W_Ippan_Soneki_Amount_RO = 5067;
        public const int W_Ippan_Soneki_Amount_HA = 5068;
        public const int W_Ippan_Soneki_Amount_NI = 5069;
        public const int W_Ippan_Soneki_Amount_HO = 5070;
        public const int W_Ippan_Soneki_Amount_HE = 5071;
        public const int W_Ippan_Soneki_Amount_TO = 5072;
        public const int W_Ippan_Soneki_Amount_CHI = 5073;
        public const int W_Ippan_Soneki_Amount_RI = 5074;
        public const int W_Ippan_Soneki_Amount_NU = 5075;
        public const int W_Ippan_Soneki_Amount_RU = 5076;
        public const int W_Ippan_Soneki_Amount_WO = 5077;
        public const int W_Ippan_Soneki_Amount_WA = 5078;
        public const int W_Ippan_Soneki_Amount_KA = 5079;
        public const int W_Ippan_Soneki_Amount_YO = 5080;
        public const int W_Ippan_Soneki_Amount_TA = 5081;
        public const int W_Ippan_Soneki_Amount_RE = 5082;
        /// <summary>
        /// Numbered amounts resume after the letter IDs, so 17–21 run 5083–5087 and
        /// W_Ippan_Soneki_Amount_n equals 5066 + n there; Amount_19 gives 5085.
        /// </summary>
        public const int W_Ippan_Soneki_Amount_17 = 5083;
        public const int W_Ippan_Soneki_Amount_18 = 5084;
        public const int W_Ippan_Soneki_Amount_19 = 5085;
        public const int W_Ippan_Soneki_Amount_20 = 5086;
        public const int W_Ippan_Soneki_Amount_21 = 5087;
        /// <summary>
        /// Equals the last amount ID, 5087, so this end marker names the last item itself rather
        /// than a point above it.
        /// </summary>
        public const int W_Ippan_Soneki_End = 5087;

        /// <summary>
        /// W_Ippan_Kyuryo row 01 takes three IDs (Name, Age, Other) at 5100–5102, and row 03 is
        /// split into Payroll and Bonus at 5104–5105, which moves row 04 to 5106 and row 05 to
        /// 5107.
        /// </summary>
        public const int W_Ippan_Kyuryo_01_Name = 5100;
        public const int W_Ippan_Kyuryo_01_Age = 5101;
        public const int W_Ippan_Kyuryo_01_Other = 5102;
        public const int W_Ippan_Kyuryo_02 = 5103;
        public const int W_Ippan_Kyuryo_03_Payroll = 5104;
        public const int W_Ippan_Kyuryo_03_Bonus = 5105;
        public const int W_Ippan_Kyuryo_04 = 5106;
        public const int W_Ippan_Kyuryo_05 = 5107;
        /// <summary>
        /// Totals follow the item order: 02 at 5120, Payroll 5121, Bonus 5122, 04 at 5123 and 05 at
        /// 5124. W_Fudosan_Kyuryo uses the same offsets 10030 higher.
        /// </summary>
        public const int W_Ippan_Kyuryo_02_Total = 5120;
        public const int W_Ippan_Kyuryo_03_Payroll_Total = 5121;
        public const int W_Ippan_Kyuryo_03_Bonus_Total = 5122;
        public const int W_Ippan_Kyuryo_04_Total = 5123;
        public const int W_Ippan_Kyuryo_05_Total = 5124;
        /// <summary>
        /// Same five-ID layout as B_Ippan_Zeirishi, moved from 1400 to 5140, so row 03 is 5143.
        /// </summary>
        public const int W_Ippan_Zeirishi_01_Address = 5140;
        public const int W_Ippan_Zeirishi_01_Name = 5141;
        public const int W_Ippan_Zeirishi_02 = 5142;
        public const int W_Ippan_Zeirishi_03 = 5143;
        public const int W_Ippan_Zeirishi_04 = 5144;
        /// <summary>
        /// W_Ippan_SenjuSha row 01 takes Name and Age at 5160–5161, rows 02–03 follow at 5162–5163,
        /// and row 03's total is 5164; W_Fudosan_SenjuSha repeats this layout from 15170.
        /// </summary>
        public const int W_Ippan_SenjuSha_01_Name = 5160;
        public const int W_Ippan_SenjuSha_01_Age = 5161;
        public const int W_Ippan_SenjuSha_02 = 5162;
        public const int W_Ippan_SenjuSha_03 = 5163;
        public const int W_Ippan_SenjuSha_03_Total = 5164;
        /// <summary>
        /// W_Ippan_Uriage rows 01–03 run 5180–5182; row 03 then has its total at 5184 and its
        /// Keigen value at 5185, and row 04 sits at 5186.
        /// </summary>
        public const int W_Ippan_Uriage_01 = 5180;
        public const int W_Ippan_Uriage_02 = 5181;
        public const int W_Ippan_Uriage_03 = 5182;
        public const int W_Ippan_Uriage_03_Total = 5184;
        /// <summary>
        /// Keigen sits right after row 03's total, so it is the second extra ID attached to row 03
        /// rather than a separate row.
        /// </summary>
        public const int W_Ippan_Uriage_03_Keigen = 5185;
        public const int W_Ippan_Uriage_04 = 5186;
        /// <summary>
        /// W_Ippan_Shiire uses exactly the Uriage offsets, 20 higher, so each Shiire ID is its
        /// Uriage counterpart plus 20; for example 5185 + 20 = 5205 for the Keigen value.
        /// </summary>
        public const int W_Ippan_Shiire_01 = 5200;
        public const int W_Ippan_Shiire_02 = 5201;
        public const int W_Ippan_Shiire_03 = 5202;
        public const int W_Ippan_Shiire_03_Total = 5204;
        public const int W_Ippan_Shiire_03_Keigen = 5205;
        public const int W_Ippan_Shiire_04 = 5206;

        /// <summary>
        /// Shokyaku layout with base 5220, so rows 05–16 run 5226–5237 (5221 + n), the totals take
        /// 5250–5254 and Count is 5255.
        /// </summary>
        public const int W_Ippan_Shokyaku_01 = 5220;
        public const int W_Ippan_Shokyaku_02 = 5221;
        public const int W_Ippan_Shokyaku_02_Unit = 5222;
        public const int W_Ippan_Shokyaku_03 = 5223;
        public const int W_Ippan_Shokyaku_04 = 5224;
        public const int W_Ippan_Shokyaku_04_Hosho = 5225;
        public const int W_Ippan_Shokyaku_05 = 5226;
        public const int W_Ippan_Shokyaku_06 = 5227;
        public const int W_Ippan_Shokyaku_07 = 5228;
        public const int W_Ippan_Shokyaku_08 = 5229;
        public const int W_Ippan_Shokyaku_09 = 5230;
        public const int W_Ippan_Shokyaku_10 = 5231;
        public const int W_Ippan_Shokyaku_11 = 5232;
        public const int W_Ippan_Shokyaku_12 = 5233;
        public const int W_Ippan_Shokyaku_13 = 5234;
        public const int W_Ippan_Shokyaku_14 = 5235;
        public const int W_Ippan_Shokyaku_15 = 5236;
        public const int W_Ippan_Shokyaku_16 = 5237;
        /// <summary>
        /// Totals cover only rows 10, 11, 12, 14 and 15, in that order, at base + 30 to base + 34.
        /// </summary>
        public const int W_Ippan_Shokyaku_10_Total = 5250;
        public const int W_Ippan_Shokyaku_11_Total = 5251;
        public const int W_Ippan_Shokyaku_12_Total = 5252;
        public const int W_Ippan_Shokyaku_14_Total = 5253;
        public const int W_Ippan_Shokyaku_15_Total = 5254;
        public const int W_Ippan_Shokyaku_Count = 5255;

        /// <summary>
        /// Same eight-ID Chidai layout as B_Ippan_Chidai, with base 5270, so 04_Total is 5277.
        /// </summary>
        public const int W_Ippan_Chidai_01_Address = 5270;
        public const int W_Ippan_Chidai_01_Name = 5271;
        public const int W_Ippan_Chidai_02 = 5272;
        public const int W_Ippan_Chidai_03_KBN = 5273;
        public const int W_Ippan_Chidai_03_Amount = 5274;
        public const int W_Ippan_Chidai_03_ChinshakuAmount = 5275;
        public const int W_Ippan_Chidai_04 = 5276;
        public const int W_Ippan_Chidai_04_Total = 5277;

        /// <summary>
        /// Same five-ID layout as B_Ippan_Rishi, with base 5290, so row 04 is 5294.
        /// </summary>
        public const int W_Ippan_Rishi_01_Address = 5290;
        public const int W_Ippan_Rishi_01_Name = 5291;
        public const int W_Ippan_Rishi_02 = 5292;
        public const int W_Ippan_Rishi_03 = 5293;
        public const int W_Ippan_Rishi_04 = 5294;

        /// <summary>
        /// W_Ippan_Note and W_Ippan_NoteFromR5 are separate adjacent IDs, 5300 and 5301, like the
        /// B_Ippan pair at 1410–1411.
        /// </summary>
        public const int W_Ippan_Note = 5300;
        public const int W_Ippan_NoteFromR5 = 5301; //R5年分から追加

        /// <summary>
        /// Upper edge of the Ippan band, matching the literal 9999 in IsIppanDataId; it is a
        /// boundary, not an item ID.
        /// </summary>
        public const int Ippan_End = 9999;

        /// <summary>
        /// Lower edge of the Fudosan band, used directly by IsFudosanDataId; no item takes 10000,
        /// and the first B_Fudosan ID is 11003.
        /// </summary>
        public const int Fudosan_Start = 10000;

        /// <summary>
        /// Start of the B_Fudosan_Soneki block; it shares 11003 with
        /// B_Fudosan_Soneki_KamokuName_03.
        /// </summary>
        public const int B_Fudosan_Soneki_Start = 11003;
        /// <summary>
        /// Fudosan kamoku name suffixes equal their offset from 11000, so KamokuName_n is 11000 +
        /// n; suffix 12 gives 11012.
        /// </summary>
        public const int B_Fudosan_Soneki_KamokuName_03 = 11003;
        public const int B_Fudosan_Soneki_KamokuName_12 = 11012;
        public const int B_Fudosan_Soneki_KamokuName_13 = 11013;
        public const int B_Fudosan_Soneki_KamokuName_14 = 11014;
        public const int B_Fudosan_Soneki_KamokuName_15 = 11015;
        public const int B_Fudosan_Soneki_KamokuName_16 = 11016;
        /// <summary>
        /// Amounts 01–24 run 11050–11073, so B_Fudosan_Soneki_Amount_n equals 11049 + n; Amount_10
        /// gives 11059.
        /// </summary>
        public const int B_Fudosan_Soneki_Amount_01 = 11050;
        public const int B_Fudosan_Soneki_Amount_02 = 11051;
        public const int B_Fudosan_Soneki_Amount_03 = 11052;
        public const int B_Fudosan_Soneki_Amount_04 = 11053;
        public const int B_Fudosan_Soneki_Amount_05 = 11054;
        public const int B_Fudosan_Soneki_Amount_06 = 11055;
        public const int B_Fudosan_Soneki_Amount_07 = 11056;
        public const int B_Fudosan_Soneki_Amount_08 = 11057;
        public const int B_Fudosan_Soneki_Amount_09 = 11058;
        public const int B_Fudosan_Soneki_Amount_10 = 11059;
        public const int B_Fudosan_Soneki_Amount_11 = 11060;
        public const int B_Fudosan_Soneki_Amount_12 = 11061;
        public const int B_Fudosan_Soneki_Amount_13 = 11062;
        public const int B_Fudosan_Soneki_Amount_14 = 11063;
        public const int B_Fudosan_Soneki_Amount_15 = 11064;
        public const int B_Fudosan_Soneki_Amount_16 = 11065;
        public const int B_Fudosan_Soneki_Amount_17 = 11066;
        public const int B_Fudosan_Soneki_Amount_18 = 11067;
        public const int B_Fudosan_Soneki_Amount_19 = 11068;
        public const int B_Fudosan_Soneki_Amount_20 = 11069;
        public const int B_Fudosan_Soneki_Amount_21 = 11070;
        public const int B_Fudosan_Soneki_Amount_22 = 11071;
        public const int B_Fudosan_Soneki_Amount_23 = 11072;
        public const int B_Fudosan_Soneki_Amount_24 = 11073;
        /// <summary>
        /// Equals the last amount ID, 11073, so this end marker names the last item itself.
        /// </summary>
        public const int B_Fudosan_Soneki_End = 11073;

        /// <summary>
        /// Shunyu row 01 has a Yoto ID, row 03 splits into Address and Name, row 04 into StartDate
        /// and EndDate, and row 08 into KBN and Amount, so the suffix numbers do not map to fixed
        /// offsets from 11200.
        /// </summary>
        public const int B_Fudosan_Shunyu_01 = 11200;
        public const int B_Fudosan_Shunyu_01_Yoto = 11201;
        public const int B_Fudosan_Shunyu_02 = 11202;
        public const int B_Fudosan_Shunyu_03_Address = 11203;
        public const int B_Fudosan_Shunyu_03_Name = 11204;
        public const int B_Fudosan_Shunyu_04_StartDate = 11205;
        public const int B_Fudosan_Shunyu_04_EndDate = 11206;
        public const int B_Fudosan_Shunyu_05 = 11207;
        public const int B_Fudosan_Shunyu_06 = 11208;
        public const int B_Fudosan_Shunyu_07 = 11209;
        /// <summary>
        /// Row 08's KBN and Amount sit at 11210–11211, pushing rows 09 and 10 to 11212 and 11213.
        /// </summary>
        public const int B_Fudosan_Shunyu_08_KBN = 11210;
        public const int B_Fudosan_Shunyu_08_Amount = 11211;
        public const int B_Fudosan_Shunyu_09 = 11212;
        public const int B_Fudosan_Shunyu_10 = 11213;
        /// <summary>
        /// Totals exist for rows 07, 08 (Amount) and 09–10 and run 11214–11217 right after the last
        /// item, followed by Count at 11218.
        /// </summary>
        public const int B_Fudosan_Shunyu_07_Total = 11214;
        public const int B_Fudosan_Shunyu_08_Amount_Total = 11215;
        public const int B_Fudosan_Shunyu_09_Total = 11216;
        public const int B_Fudosan_Shunyu_10_Total = 11217;
        /// <summary>
        /// Count takes the ID right after the last total, 11217 + 1 = 11218.
        /// </summary>
        public const int B_Fudosan_Shunyu_Count = 11218;

        /// <summary>
        /// B_Fudosan_Kyuryo rows 01–07 run 11230–11236 (11229 + n), and totals for rows 03–07
        /// follow at 11237–11241 (11234 + n), so row 05's total is 11239.
        /// </summary>
        public const int B_Fudosan_Kyuryo_01 = 11230;
        public const int B_Fudosan_Kyuryo_02 = 11231;
        public const int B_Fudosan_Kyuryo_03 = 11232;
        public const int B_Fudosan_Kyuryo_04 = 11233;
        public const int B_Fudosan_Kyuryo_05 = 11234;
        public const int B_Fudosan_Kyuryo_06 = 11235;
        public const int B_Fudosan_Kyuryo_07 = 11236;
        public const int B_Fudosan_Kyuryo_03_Total = 11237;
        public const int B_Fudosan_Kyuryo_04_Total = 11238;
        public const int B_Fudosan_Kyuryo_05_Total = 11239;
        public const int B_Fudosan_Kyuryo_06_Total = 11240;
        public const int B_Fudosan_Kyuryo_07_Total = 11241;
        /// <summary>
        /// B_Fudosan_SenjuSha rows 01–08 run 11260–11267, that is 11259 + n.
        /// </summary>
        public const int B_Fudosan_SenjuSha_01 = 11260;
        public const int B_Fudosan_SenjuSha_02 = 11261;
        public const int B_Fudosan_SenjuSha_03 = 11262;
        public const int B_Fudosan_SenjuSha_04 = 11263;
        public const int B_Fudosan_SenjuSha_05 = 11264;
        public const int B_Fudosan_SenjuSha_06 = 11265;
        public const int B_Fudosan_SenjuSha_07 = 11266;
        public const int B_Fudosan_SenjuSha_08 = 11267;

        /// <summary>
        /// Shokyaku layout with base 11300, so rows 05–16 run 11306–11317, the totals take
        /// 11330–11334 and Count is 11335.
        /// </summary>
        public const int B_Fudosan_Shokyaku_01 = 11300;
        public const int B_Fudosan_Shokyaku_02 = 11301;
        public const int B_Fudosan_Shokyaku_02_Unit = 11302;
        public const int B_Fudosan_Shokyaku_03 = 11303;
        public const int B_Fudosan_Shokyaku_04 = 11304;
        public const int B_Fudosan_Shokyaku_04_Hosho = 11305;
        public const int B_Fudosan_Shokyaku_05 = 11306;
        public const int B_Fudosan_Shokyaku_06 = 11307;
        public const int B_Fudosan_Shokyaku_07 = 11308;
        public const int B_Fudosan_Shokyaku_08 = 11309;
        public const int B_Fudosan_Shokyaku_09 = 11310;
        public const int B_Fudosan_Shokyaku_10 = 11311;
        public const int B_Fudosan_Shokyaku_11 = 11312;
        public const int B_Fudosan_Shokyaku_12 = 11313;
        public const int B_Fudosan_Shokyaku_13 = 11314;
        public const int B_Fudosan_Shokyaku_14 = 11315;
        public const int B_Fudosan_Shokyaku_15 = 11316;
        public const int B_Fudosan_Shokyaku_16 = 11317;
        public const int B_Fudosan_Shokyaku_10_Total = 11330;
        public const int B_Fudosan_Shokyaku_11_Total = 11331;
        public const int B_Fudosan_Shokyaku_12_Total = 11332;
        public const int B_Fudosan_Shokyaku_14_Total = 11333;
        public const int B_Fudosan_Shokyaku_15_Total = 11334;
        public const int B_Fudosan_Shokyaku_Count = 11335;

        /// <summary>
        /// Separate ID at 11340, ten below the Chidai address; W_Fudosan_Chidai_FusaiRishiAmount
        /// holds the same place at 15300.
        /// </summary>
        public const int B_Fudosan_Chidai_FusaiRishiAmount = 11340;
        /// <summary>
        /// Same eight-ID Chidai layout as B_Ippan_Chidai, with base 11350, so 03_ChinshakuAmount is
        /// 11355.
        /// </summary>
        public const int B_Fudosan_Chidai_01_Address = 11350;
        public const int B_Fudosan_Chidai_01_Name = 11351;
        public const int B_Fudosan_Chidai_02 = 11352;
        public const int B_Fudosan_Chidai_03_KBN = 11353;
        public const int B_Fudosan_Chidai_03_Amount = 11354;
        public const int B_Fudosan_Chidai_03_ChinshakuAmount = 11355;
        public const int B_Fudosan_Chidai_04 = 11356;
        public const int B_Fudosan_Chidai_04_Total = 11357;
        /// <summary>
        /// Same five-ID layout as B_Ippan_Rishi, with base 11370.
        /// </summary>
        public const int B_Fudosan_Rishi_01_Address = 11370;
        public const int B_Fudosan_Rishi_01_Name = 11371;
        public const int B_Fudosan_Rishi_02 = 11372;
        public const int B_Fudosan_Rishi_03 = 11373;
        public const int B_Fudosan_Rishi_04 = 11374;
        /// <summary>
        /// Same five-ID layout as B_Ippan_Zeirishi, with base 11390.
        /// </summary>
        public const int B_Fudosan_Zeirishi_01_Address = 11390;
        public const int B_Fudosan_Zeirishi_01_Name = 11391;
        public const int B_Fudosan_Zeirishi_02 = 11392;
        public const int B_Fudosan_Zeirishi_03 = 11393;
        public const int B_Fudosan_Zeirishi_04 = 11394;

        /// <summary>
        /// Start of the B_Fudosan_Shisan block; it shares 11500 with B_Fudosan_Shisan_StartData,
        /// and EndData follows at 11501.
        /// </summary>
        public const int B_Fudosan_Shisan_Start = 11500;
        public const int B_Fudosan_Shisan_StartData = 11500;
        public const int B_Fudosan_Shisan_EndData = 11501;
        /// <summary>
        /// Kamoku name suffixes 19–23 equal their offset from 11500, so KamokuName_n is 11500 + n;
        /// suffix 21 gives 11521.
        /// </summary>
        public const int B_Fudosan_Shisan_KamokuName_19 = 11519;
        public const int B_Fudosan_Shisan_KamokuName_20 = 11520;
        public const int B_Fudosan_Shisan_KamokuName_21 = 11521;
        public const int B_Fudosan_Shisan_KamokuName_22 = 11522;
        public const int B_Fudosan_Shisan_KamokuName_23 = 11523;
        /// <summary>
        /// Start amounts 01–23 run 11540–11562, so StartAmount_n equals 11539 + n; StartAmount_12
        /// gives 11551.
        /// </summary>
        public const int B_Fudosan_Shisan_StartAmount_01 = 11540;
        public const int B_Fudosan_Shisan_StartAmount_02 = 11541;
        public const int B_Fudosan_Shisan_StartAmount_03 = 11542;
        public const int B_Fudosan_Shisan_StartAmount_04 = 11543;
        public const int B_Fudosan_Shisan_StartAmount_05 = 11544;
        public const int B_Fudosan_Shisan_StartAmount_06 = 11545;
        public const int B_Fudosan_Shisan_StartAmount_07 = 11546;
        public const int B_Fudosan_Shisan_StartAmount_08 = 11547;
        public const int B_Fudosan_Shisan_StartAmount_09 = 11548;
        public const int B_Fudosan_Shisan_StartAmount_10 = 11549;
        public const int B_Fudosan_Shisan_StartAmount_11 = 11550;
        public const int B_Fudosan_Shisan_StartAmount_12 = 11551;
        public const int B_Fudosan_Shisan_StartAmount_13 = 11552;
        public const int B_Fudosan_Shisan_StartAmount_14 = 11553;
        public const int B_Fudosan_Shisan_StartAmount_15 = 11554;
        public const int B_Fudosan_Shisan_StartAmount_16 = 11555;
        public const int B_Fudosan_Shisan_StartAmount_17 = 11556;
        public const int B_Fudosan_Shisan_StartAmount_18 = 11557;
        public const int B_Fudosan_Shisan_StartAmount_19 = 11558;
        public const int B_Fudosan_Shisan_StartAmount_20 = 11559;
        public const int B_Fudosan_Shisan_StartAmount_21 = 11560;
        public const int B_Fudosan_Shisan_StartAmount_22 = 11561;
        public const int B_Fudosan_Shisan_StartAmount_23 = 11562;
        public const int B_Fudosan_Shisan_StartAmount_Total = 11564;
        /// <summary>
        /// End amounts 01–24 run 11580–11603, so EndAmount_n equals 11579 + n, 40 above
        /// StartAmount_n; EndAmount_12 gives 11591 and the total follows at 11604.
        /// </summary>
        public const int B_Fudosan_Shisan_EndAmount_01 = 11580;
        public const int B_Fudosan_Shisan_EndAmount_02 = 11581;
        public const int B_Fudosan_Shisan_EndAmount_03 = 11582;
        public const int B_Fudosan_Shisan_EndAmount_04 = 11583;
        public const int B_Fudosan_Shisan_EndAmount_05 = 11584;
        public const int B_Fudosan_Shisan_EndAmount_06 = 11585;
        public const int B_Fudosan_Shisan_EndAmount_07 = 11586;
        public const int B_Fudosan_Shisan_EndAmount_08 = 11587;
        public const int B_Fudosan_Shisan_EndAmount_09 = 11588;
        public const int B_Fudosan_Shisan_EndAmount_10 = 11589;
        public const int B_Fudosan_Shisan_EndAmount_11 = 11590;
        public const int B_Fudosan_Shisan_EndAmount_12 = 11591;
        public const int B_Fudosan_Shisan_EndAmount_13 = 11592;
        public const int B_Fudosan_Shisan_EndAmount_14 = 11593;
        public const int B_Fudosan_Shisan_EndAmount_15 = 11594;
        public const int B_Fudosan_Shisan_EndAmount_16 = 11595;
        public const int B_Fudosan_Shisan_EndAmount_17 = 11596;
        public const int B_Fudosan_Shisan_EndAmount_18 = 11597;
        public const int B_Fudosan_Shisan_EndAmount_19 = 11598;
        public const int B_Fudosan_Shisan_EndAmount_20 = 11599;
        public const int B_Fudosan_Shisan_EndAmount_21 = 11600;
        public const int B_Fudosan_Shisan_EndAmount_22 = 11601;
        public const int B_Fudosan_Shisan_EndAmount_23 = 11602;
        public const int B_Fudosan_Shisan_EndAmount_24 = 11603;
        public const int B_Fudosan_Shisan_EndAmount_Total = 11604;
        /// <summary>
        /// B_Fudosan_Fusai opens with StartData at 11630 and EndData at 11631, 130 above the Shisan
        /// pair.
        /// </summary>
        public const int B_Fudosan_Fusai_StartData = 11630;
        public const int B_Fudosan_Fusai_EndData = 11631;
        /// <summary>
        /// Fusai kamoku name suffixes 04–21 equal their offset from 11650, so KamokuName_n is 11650
        /// + n; suffix 10 gives 11660.
        /// </summary>
        public const int B_Fudosan_Fusai_KamokuName_04 = 11654;
        public const int B_Fudosan_Fusai_KamokuName_05 = 11655;
        public const int B_Fudosan_Fusai_KamokuName_06 = 11656;
        public const int B_Fudosan_Fusai_KamokuName_07 = 11657;
        public const int B_Fudosan_Fusai_KamokuName_08 = 11658;
        public const int B_Fudosan_Fusai_KamokuName_09 = 11659;
        public const int B_Fudosan_Fusai_KamokuName_10 = 11660;
        public const int B_Fudosan_Fusai_KamokuName_11 = 11661;
        public const int B_Fudosan_Fusai_KamokuName_12 = 11662;
        public const int B_Fudosan_Fusai_KamokuName_13 = 11663;
        public const int B_Fudosan_Fusai_KamokuName_14 = 11664;
        public const int B_Fudosan_Fusai_KamokuName_15 = 11665;
        public const int B_Fudosan_Fusai_KamokuName_16 = 11666;
        public const int B_Fudosan_Fusai_KamokuName_17 = 11667;
        public const int B_Fudosan_Fusai_KamokuName_18 = 11668;
        public const int B_Fudosan_Fusai_KamokuName_19 = 11669;
        public const int B_Fudosan_Fusai_KamokuName_20 = 11670;
        public const int B_Fudosan_Fusai_KamokuName_21 = 11671;
        /// <summary>
        /// Start amounts 01–21 run 11690–11710, that is 11689 + n.
        /// </summary>
        public const int B_Fudosan_Fusai_StartAmount_01 = 11690;
        public const int B_Fudosan_Fusai_StartAmount_02 = 11691;
        public const int B_Fudosan_Fusai_StartAmount_03 = 11692;
        public const int B_Fudosan_Fusai_StartAmount_04 = 11693;
        public const int B_Fudosan_Fusai_StartAmount_05 = 11694;
        public const int B_Fudosan_Fusai_StartAmount_06 = 11695;
        public const int B_Fudosan_Fusai_StartAmount_07 = 11696;
        public const int B_Fudosan_Fusai_StartAmount_08 = 11697;
        public const int B_Fudosan_Fusai_StartAmount_09 = 11698;
        public const int B_Fudosan_Fusai_StartAmount_10 = 11699;
        public const int B_Fudosan_Fusai_StartAmount_11 = 11700;
        public const int B_Fudosan_Fusai_StartAmount_12 = 11701;
        public const int B_Fudosan_Fusai_StartAmount_13 = 11702;
        public const int B_Fudosan_Fusai_StartAmount_14 = 11703;
        public const int B_Fudosan_Fusai_StartAmount_15 = 11704;
        public const int B_Fudosan_Fusai_StartAmount_16 = 11705;
        public const int B_Fudosan_Fusai_StartAmount_17 = 11706;
        public const int B_Fudosan_Fusai_StartAmount_18 = 11707;
        public const int B_Fudosan_Fusai_StartAmount_19 = 11708;
        public const int B_Fudosan_Fusai_StartAmount_20 = 11709;
        public const int B_Fudosan_Fusai_StartAmount_21 = 11710;
        public const int B_Fudosan_Fusai_StartAmount_23 = 11711;     // 個別評価金銭債権
        public const int B_Fudosan_Fusai_StartAmount_Total = 11713;
        /// <summary>
        /// End amounts 01–24 run 11730–11753, so EndAmount_n equals 11729 + n, 40 above
        /// StartAmount_n for rows 01–21; the total follows at 11754.
        /// </summary>
        public const int B_Fudosan_Fusai_EndAmount_01 = 11730;
        public const int B_Fudosan_Fusai_EndAmount_02 = 11731;
        public const int B_Fudosan_Fusai_EndAmount_03 = 11732;
        public const int B_Fudosan_Fusai_EndAmount_04 = 11733;
        public const int B_Fudosan_Fusai_EndAmount_05 = 11734;
        public const int B_Fudosan_Fusai_EndAmount_06 = 11735;
        public const int B_Fudosan_Fusai_EndAmount_07 = 11736;
        public const int B_Fudosan_Fusai_EndAmount_08 = 11737;
        public const int B_Fudosan_Fusai_EndAmount_09 = 11738;
        public const int B_Fudosan_Fusai_EndAmount_10 = 11739;
        public const int B_Fudosan_Fusai_EndAmount_11 = 11740;
        public const int B_Fudosan_Fusai_EndAmount_12 = 11741;
        public const int B_Fudosan_Fusai_EndAmount_13 = 11742;
        public const int B_Fudosan_Fusai_EndAmount_14 = 11743;
        public const int B_Fudosan_Fusai_EndAmount_15 = 11744;
        public const int B_Fudosan_Fusai_EndAmount_16 = 11745;
        public const int B_Fudosan_Fusai_EndAmount_17 = 11746;
        public const int B_Fudosan_Fusai_EndAmount_18 = 11747;
        public const int B_Fudosan_Fusai_EndAmount_19 = 11748;
        public const int B_Fudosan_Fusai_EndAmount_20 = 11749;
        public const int B_Fudosan_Fusai_EndAmount_21 = 11750;
        public const int B_Fudosan_Fusai_EndAmount_22 = 11751;
        public const int B_Fudosan_Fusai_EndAmount_23 = 11752;
        public const int B_Fudosan_Fusai_EndAmount_24 = 11753;
        public const int B_Fudosan_Fusai_EndAmount_Total = 11754;
        /// <summary>
        /// End marker of the Fusai block at 11760, six above the end total.
        /// </summary>
        public const int B_Fudosan_Fusai_End = 11760;

        /// <summary>
        /// Last B_Fudosan ID, 11780; every W_Fudosan ID lies at 15000 or above.
        /// </summary>
        public const int B_Fudosan_Note = 11780;

        /// <summary>
        /// Start of the W_Fudosan band and Soneki block; it shares 15000 with
        /// W_Fudosan_Soneki_KamokuName_Ni, the block's only kamoku name.
        /// </summary>
        public const int W_Fudosan_Soneki_Start = 15000;
        public const int W_Fudosan_Soneki_KamokuName_Ni = 15000;
        /// <summary>
        /// Numbered amounts 01–10 run 15050–15059, so W_Fudosan_Soneki_Amount_n equals 15049 + n
        /// there.
        /// </summary>
        public const int W_Fudosan_Soneki_Amount_01 = 15050;
        public const int W_Fudosan_Soneki_Amount_02 = 15051;
        public const int W_Fudosan_Soneki_Amount_03 = 15052;
        public const int W_Fudosan_Soneki_Amount_04 = 15053;
        public const int W_Fudosan_Soneki_Amount_05 = 15054;
        public const int W_Fudosan_Soneki_Amount_06 = 15055;
        public const int W_Fudosan_Soneki_Amount_07 = 15056;
        public const int W_Fudosan_Soneki_Amount_08 = 15057;
        public const int W_Fudosan_Soneki_Amount_09 = 15058;
        public const int W_Fudosan_Soneki_Amount_10 = 15059;
        public const int W_Fudosan_Soneki_Amount_I = 15060;
        public const int W_Fudosan_Soneki_Amount_RO = 15061;
        public const int W_Fudosan_Soneki_Amount_HA = 15062;
        public const int W_Fudosan_Soneki_Amount_NI = 15063;
        public const int W_Fudosan_Soneki_Amount_HO = 15064;
        /// <summary>
        /// Numbered amounts resume after the letter IDs, so 11–16 run 15065–15070 and Amount_n
        /// equals 15054 + n; Amount_14 gives 15068.
        /// </summary>
        public const int W_Fudosan_Soneki_Amount_11 = 15065;
        public const int W_Fudosan_Soneki_Amount_12 = 15066;
        public const int W_Fudosan_Soneki_Amount_13 = 15067;
        public const int W_Fudosan_Soneki_Amount_14 = 15068;
        public const int W_Fudosan_Soneki_Amount_15 = 15069;
        public const int W_Fudosan_Soneki_Amount_16 = 15070;
        /// <summary>
        /// Equals the last amount ID, 15070, so this end marker names the last item itself.
        /// </summary>
        public const int W_Fudosan_Soneki_End = 15070;

        /// <summary>
        /// Items 15100–15113 use the same offsets as B_Fudosan_Shunyu from 11200, so each is its B_
        /// counterpart plus 3900; for example 11211 + 3900 = 15111 for 08_Amount.
        /// </summary>
        public const int W_Fudosan_Shunyu_01 = 15100;
        public const int W_Fudosan_Shunyu_01_Yoto = 15101;
        public const int W_Fudosan_Shunyu_02 = 15102;
        public const int W_Fudosan_Shunyu_03_Address = 15103;
        public const int W_Fudosan_Shunyu_03_Name = 15104;
        public const int W_Fudosan_Shunyu_04_StartDate = 15105;
        public const int W_Fudosan_Shunyu_04_EndDate = 15106;
        public const int W_Fudosan_Shunyu_05 = 15107;
        public const int W_Fudosan_Shunyu_06 = 15108;
        public const int W_Fudosan_Shunyu_07 = 15109;
        public const int W_Fudosan_Shunyu_08_KBN = 15110;
        public const int W_Fudosan_Shunyu_08_Amount = 15111;
        public const int W_Fudosan_Shunyu_09 = 15112;
        public const int W_Fudosan_Shunyu_10 = 15113;
        /// <summary>
        /// Unlike the B_Fudosan layout, the totals here start two IDs after the last item, at
        /// 15115, so they and Count (15119) sit one higher than the plus-3900 rule would give.
        /// </summary>
        public const int W_Fudosan_Shunyu_07_Total = 15115;
        public const int W_Fudosan_Shunyu_08_Amount_Total = 15116;
        public const int W_Fudosan_Shunyu_09_Total = 15117;
        public const int W_Fudosan_Shunyu_10_Total = 15118;
        public const int W_Fudosan_Shunyu_Count = 15119;
        /// <summary>
        /// W_Fudosan_Kyuryo uses the W_Ippan_Kyuryo offsets 10030 higher: Name 15130, Age 15131,
        /// Other 15132, 02 at 15133, Payroll and Bonus at 15134–15135, 04 and 05 at 15136–15137.
        /// </summary>
        public const int W_Fudosan_Kyuryo_01_Name = 15130;
        public const int W_Fudosan_Kyuryo_01_Age = 15131;
        public const int W_Fudosan_Kyuryo_02 = 15133;
        public const int W_Fudosan_Kyuryo_03_Payroll = 15134;
        public const int W_Fudosan_Kyuryo_03_Bonus = 15135;
        public const int W_Fudosan_Kyuryo_04 = 15136;
        public const int W_Fudosan_Kyuryo_05 = 15137;
        /// <summary>
        /// Declared after row 05 but valued 15132, between Age and row 02; its place in the source
        /// does not change its value.
        /// </summary>
        public const int W_Fudosan_Kyuryo_01_Other = 15132;
        /// <summary>
        /// Totals 15150–15154 follow the same item order as W_Ippan_Kyuryo's 5120–5124.
        /// </summary>
        public const int W_Fudosan_Kyuryo_02_Total = 15150;
        public const int W_Fudosan_Kyuryo_03_Payroll_Total = 15151;
        public const int W_Fudosan_Kyuryo_03_Bonus_Total = 15152;
        public const int W_Fudosan_Kyuryo_04_Total = 15153;
        public const int W_Fudosan_Kyuryo_05_Total = 15154;
        /// <summary>
        /// Same layout as W_Ippan_SenjuSha, with base 15170, so row 03's total is 15174.
        /// </summary>
        public const int W_Fudosan_SenjuSha_01_Name = 15170;
        public const int W_Fudosan_SenjuSha_01_Age = 15171;
        public const int W_Fudosan_SenjuSha_02 = 15172;
        public const int W_Fudosan_SenjuSha_03 = 15173;
        public const int W_Fudosan_SenjuSha_03_Total = 15174;

        /// <summary>
        /// Shokyaku layout with base 15200, so rows 05–16 run 15206–15217, the totals take
        /// 15230–15234 and Count is 15235.
        /// </summary>
        public const int W_Fudosan_Shokyaku_01 = 15200;
        public const int W_Fudosan_Shokyaku_02 = 15201;
        public const int W_Fudosan_Shokyaku_02_Unit = 15202;
        public const int W_Fudosan_Shokyaku_03 = 15203;
        public const int W_Fudosan_Shokyaku_04 = 15204;
        public const int W_Fudosan_Shokyaku_04_Hosho = 15205;
        public const int W_Fudosan_Shokyaku_05 = 15206;
        public const int W_Fudosan_Shokyaku_06 = 15207;
        public const int W_Fudosan_Shokyaku_07 = 15208;
        public const int W_Fudosan_Shokyaku_08 = 15209;
        public const int W_Fudosan_Shokyaku_09 = 15210;
        public const int W_Fudosan_Shokyaku_10 = 15211;
        public const int W_Fudosan_Shokyaku_11 = 15212;
        public const int W_Fudosan_Shokyaku_12 = 15213;
        public const int W_Fudosan_Shokyaku_13 = 15214;
        public const int W_Fudosan_Shokyaku_14 = 15215;
        public const int W_Fudosan_Shokyaku_15 = 15216;
        public const int W_Fudosan_Shokyaku_16 = 15217;

        public const int W_Fudosan_Shokyaku_10_Total = 15230;
        public const int W_Fudosan_Shokyaku_11_Total = 15231;
        public const int W_Fudosan_Shokyaku_12_Total = 15232;
        public const int W_Fudosan_Shokyaku_14_Total = 15233;
        public const int W_Fudosan_Shokyaku_15_Total = 15234;
        public const int W_Fudosan_Shokyaku_Count = 15235;
        /// <summary>
        /// Kariire uses the five-ID Rishi layout with base 15250, so row 04 is 15254.
        /// </summary>
        public const int W_Fudosan_Kariire_01_Address = 15250;
        public const int W_Fudosan_Kariire_01_Name = 15251;
        public const int W_Fudosan_Kariire_02 = 15252;
        public const int W_Fudosan_Kariire_03 = 15253;
        public const int W_Fudosan_Kariire_04 = 15254;
        /// <summary>
        /// Shuzenhi uses Address at 15270 and Name at 15271, row 02 at 15272, row 03 split into
        /// Date and Amount at 15273–15274, then row 04 and its total at 15275–15276.
        /// </summary>
        public const int W_Fudosan_Shuzenhi_01_Address = 15270;
        public const int W_Fudosan_Shuzenhi_01_Name = 15271;
        public const int W_Fudosan_Shuzenhi_02 = 15272;
        public const int W_Fudosan_Shuzenhi_03_Date = 15273;
        public const int W_Fudosan_Shuzenhi_03_Amount = 15274;
        public const int W_Fudosan_Shuzenhi_04 = 15275;
        public const int W_Fudosan_Shuzenhi_04_Total = 15276;
        /// <summary>
        /// The Hoyu IDs form three groups in a row: Jutaku at 15290–15293, JutakuIgai with the same
        /// four suffixes at 15294–15297, and Chushajo with two suffixes at 15298–15299, so each
        /// JutakuIgai ID is its Jutaku counterpart plus 4.
        /// </summary>
        public const int W_Fudosan_Hoyu_Jutaku_Kodate = 15290;
        public const int W_Fudosan_Hoyu_Jutaku_KodateIgai = 15291;
        public const int W_Fudosan_Hoyu_Jutaku_KeiyakuSu = 15292;
        public const int W_Fudosan_Hoyu_Jutaku_Menseki = 15293;
        public const int W_Fudosan_Hoyu_JutakuIgai_Kodate = 15294;
        public const int W_Fudosan_Hoyu_JutakuIgai_KodateIgai = 15295;
        public const int W_Fudosan_Hoyu_JutakuIgai_KeiyakuSu = 15296;
        public const int W_Fudosan_Hoyu_JutakuIgai_Menseki = 15297;
        public const int W_Fudosan_Hoyu_Chushajo_Yane = 15298;
        public const int W_Fudosan_Hoyu_Chushajo_Aozora = 15299;

        /// <summary>
        /// Separate ID at 15300, ten below the Chidai address, matching
        /// B_Fudosan_Chidai_FusaiRishiAmount at 11340.
        /// </summary>
        public const int W_Fudosan_Chidai_FusaiRishiAmount = 15300;
        public const int W_Fudosan_Chidai_01_Address = 15310;
        public const int W_Fudosan_Chidai_01_Name = 15311;
        public const int W_Fudosan_Chidai_02 = 15312;
        public const int W_Fudosan_Chidai_03_KBN = 15313;
        /// <summary>
        /// W_Fudosan_Chidai keeps the eight-ID Chidai layout from 15310 but names row 03's two
        /// amounts KenriAmount and YachinAmount instead of Amount and ChinshakuAmount.
        /// </summary>
        public const int W_Fudosan_Chidai_03_KenriAmount = 15314;
        public const int W_Fudosan_Chidai_03_YachinAmount = 15315;
        public const int W_Fudosan_Chidai_04 = 15316;
        public const int W_Fudosan_Chidai_04_Total = 15317;

        /// <summary>
        /// Same five-ID Zeirishi layout, with base 15340, so row 04 is 15344.
        /// </summary>
        public const int W_Fudosan_Zeirishi_01_Address = 15340;
        public const int W_Fudosan_Zeirishi_01_Name = 15341;
        public const int W_Fudosan_Zeirishi_02 = 15342;
        public const int W_Fudosan_Zeirishi_03 = 15343;
        public const int W_Fudosan_Zeirishi_04 = 15344;
        /// <summary>
        /// Last W_Fudosan ID, 15350.
        /// </summary>
        public const int W_Fudosan_Note = 15350;

        /// <summary>
        /// Upper edge of the Fudosan band, matching the literal 19999 in IsFudosanDataId; it is a
        /// boundary, not an item ID.
        /// </summary>
        public const int Fudosan_End = 19999;

        /// <summary>
        /// Lower edge of the Nogyo band, used directly by IsNogyoDataId; no item takes 20000, and
        /// the Nogyo band has no W_ IDs.
        /// </summary>
        public const int Nogyo_Start = 20000;

        /// <summary>
        /// Start of the B_Nogyo_Soneki block; it shares 21026 with B_Nogyo_Soneki_KamokuName_26.
        /// </summary>
        public const int B_Nogyo_Soneki_Start = 21026;
        /// <summary>
        /// Nogyo kamoku name suffixes equal their offset from 21000, so KamokuName_n is 21000 + n;
        /// suffix 38 gives 21038.
        /// </summary>
        public const int B_Nogyo_Soneki_KamokuName_26 = 21026;
        public const int B_Nogyo_Soneki_KamokuName_27 = 21027;
        public const int B_Nogyo_Soneki_KamokuName_28 = 21028;
        public const int B_Nogyo_Soneki_KamokuName_29 = 21029;
        public const int B_Nogyo_Soneki_KamokuName_38 = 21038;
        public const int B_Nogyo_Soneki_KamokuName_39 = 21039;
        public const int B_Nogyo_Soneki_KamokuName_43 = 21043;
        public const int B_Nogyo_Soneki_KamokuName_44 = 21044;
        /// <summary>
        /// Amounts 01–49 run 21050–21098, so B_Nogyo_Soneki_Amount_n equals 21049 + n; Amount_30
        /// gives 21079.
        /// </summary>
        public const int B_Nogyo_Soneki_Amount_01 = 21050;
        public const int B_Nogyo_Soneki_Amount_02 = 21051;
        public const int B_Nogyo_Soneki_Amount_03 = 21052;
        public const int B_Nogyo_Soneki_Amount_04 = 21053;
        public const int B_Nogyo_Soneki_Amount_05 = 21054;
        public const int B_Nogyo_Soneki_Amount_06 = 21055;
        public const int B_Nogyo_Soneki_Amount_07 = 21056;
        public const int B_Nogyo_Soneki_Amount_08 = 21057;
        public const int B_Nogyo_Soneki_Amount_09 = 21058;
        public const int B_Nogyo_Soneki_Amount_10 = 21059;
        public const int B_Nogyo_Soneki_Amount_11 = 21060;
        public const int B_Nogyo_Soneki_Amount_12 = 21061;
        public const int B_Nogyo_Soneki_Amount_13 = 21062;
        public const int B_Nogyo_Soneki_Amount_14 = 21063;
        public const int B_Nogyo_Soneki_Amount_15 = 21064;
        public const int B_Nogyo_Soneki_Amount_16 = 21065;
        public const int B_Nogyo_Soneki_Amount_17 = 21066;
        public const int B_Nogyo_Soneki_Amount_18 = 21067;
        public const int B_Nogyo_Soneki_Amount_19 = 21068;
        public const int B_Nogyo_Soneki_Amount_20 = 21069;
        public const int B_Nogyo_Soneki_Amount_21 = 21070;
        public const int B_Nogyo_Soneki_Amount_22 = 21071;
        public const int B_Nogyo_Soneki_Amount_23 = 21072;
        public const int B_Nogyo_Soneki_Amount_24 = 21073;
        public const int B_Nogyo_Soneki_Amount_25 = 21074;
        public const int B_Nogyo_Soneki_Amount_26 = 21075;
        public const int B_Nogyo_Soneki_Amount_27 = 21076;
        public const int B_Nogyo_Soneki_Amount_28 = 21077;
        public const int B_Nogyo_Soneki_Amount_29 = 21078;
        public const int B_Nogyo_Soneki_Amount_30 = 21079;
        public const int B_Nogyo_Soneki_Amount_31 = 21080;
        public const int B_Nogyo_Soneki_Amount_32 = 21081;
        public const int B_Nogyo_Soneki_Amount_33 = 21082;
        public const int B_Nogyo_Soneki_Amount_34 = 21083;
        public const int B_Nogyo_Soneki_Amount_35 = 21084;
        public const int B_Nogyo_Soneki_Amount_36 = 21085;
        public const int B_Nogyo_Soneki_Amount_37 = 21086;
        public const int B_Nogyo_Soneki_Amount_38 = 21087;
        public const int B_Nogyo_Soneki_Amount_39 = 21088;
        public const int B_Nogyo_Soneki_Amount_40 = 21089;
        public const int B_Nogyo_Soneki_Amount_41 = 21090;
        public const int B_Nogyo_Soneki_Amount_42 = 21091;
        public const int B_Nogyo_Soneki_Amount_43 = 21092;
        public const int B_Nogyo_Soneki_Amount_44 = 21093;
        public const int B_Nogyo_Soneki_Amount_45 = 21094;
        public const int B_Nogyo_Soneki_Amount_46 = 21095;
        public const int B_Nogyo_Soneki_Amount_47 = 21096;
        public const int B_Nogyo_Soneki_Amount_48 = 21097;
        public const int B_Nogyo_Soneki_Amount_49 = 21098;
        /// <summary>
        /// End marker of the Soneki block at 21102, four above the last amount ID, 21098.
        /// </summary>
        public const int B_Nogyo_Soneki_End = 21102;

        /// <summary>
        /// Shunyu rows 01–09 run 21200–21208, that is 21199 + n.
        /// </summary>
        public const int B_Nogyo_Shunyu_01 = 21200;
        public const int B_Nogyo_Shunyu_02 = 21201;
        public const int B_Nogyo_Shunyu_03 = 21202;
        public const int B_Nogyo_Shunyu_04 = 21203;
        public const int B_Nogyo_Shunyu_05 = 21204;
        public const int B_Nogyo_Shunyu_06 = 21205;
        public const int B_Nogyo_Shunyu_07 = 21206;
        public const int B_Nogyo_Shunyu_08 = 21207;
        public const int B_Nogyo_Shunyu_09 = 21208;

        /// <summary>
        /// Subtotals exist for rows 02, 05, 06, 07 and 09 and are packed into 21220–21224 in that
        /// order, so a subtotal's ID cannot be computed from its row number.
        /// </summary>
        public const int B_Nogyo_Shunyu_02_SubTotal = 21220;
        public const int B_Nogyo_Shunyu_05_SubTotal = 21221;
        public const int B_Nogyo_Shunyu_06_SubTotal = 21222;
        public const int B_Nogyo_Shunyu_07_SubTotal = 21223;
        public const int B_Nogyo_Shunyu_09_SubTotal = 21224;
        /// <summary>
        /// Full totals exist only for rows 06 and 07, at 21230 and 21231; those two rows therefore
        /// have both a subtotal and a total ID.
        /// </summary>
        public const int B_Nogyo_Shunyu_06_Total = 21230;
        public const int B_Nogyo_Shunyu_07_Total = 21231;

        /// <summary>
        /// ZatsuShunyu rows 01–02 sit at 21240–21241, and row 02's total at 21250.
        /// </summary>
        public const int B_Nogyo_ZatsuShunyu_01 = 21240;
        public const int B_Nogyo_ZatsuShunyu_02 = 21241;
        public const int B_Nogyo_ZatsuShunyu_02_Total = 21250;

        /// <summary>
        /// Tanaoroshi rows 01–05 run 21260–21264 (21259 + n), with totals only for row 03 at 21270
        /// and row 05 at 21271.
        /// </summary>
        public const int B_Nogyo_Tanaoroshi_01 = 21260;
        public const int B_Nogyo_Tanaoroshi_02 = 21261;
        public const int B_Nogyo_Tanaoroshi_03 = 21262;
        public const int B_Nogyo_Tanaoroshi_04 = 21263;
        public const int B_Nogyo_Tanaoroshi_05 = 21264;
        public const int B_Nogyo_Tanaoroshi_03_Total = 21270;
        public const int B_Nogyo_Tanaoroshi_05_Total = 21271;

        /// <summary>
        /// KoyoHi rows 02–06 run 21292–21296, so those IDs equal 21290 + n; row 01 sits at 21290
        /// and its Other ID at 21297, after row 06.
        /// </summary>
        public const int B_Nogyo_KoyoHi_01 = 21290;
        public const int B_Nogyo_KoyoHi_02 = 21292;
        public const int B_Nogyo_KoyoHi_03 = 21293;
        public const int B_Nogyo_KoyoHi_04 = 21294;
        public const int B_Nogyo_KoyoHi_05 = 21295;
        public const int B_Nogyo_KoyoHi_06 = 21296;
        public const int B_Nogyo_KoyoHi_01_Other = 21297;

        /// <summary>
        /// KoyoHi totals for rows 02–06 run 21310–21314, that is 21308 + n; row 04 gives 21312.
        /// </summary>
        public const int B_Nogyo_KoyoHi_02_Total = 21310;
        public const int B_Nogyo_KoyoHi_03_Total = 21311;
        public const int B_Nogyo_KoyoHi_04_Total = 21312;
        public const int B_Nogyo_KoyoHi_05_Total = 21313;
        public const int B_Nogyo_KoyoHi_06_Total = 21314;

        /// <summary>
        /// SenjuSha rows 01–08 run 21330–21337 (21329 + n), and totals for rows 04–08 run
        /// 21350–21354 (21346 + n), so row 06's total is 21352.
        /// </summary>
        public const int B_Nogyo_SenjuSha_01 = 21330;
        public const int B_Nogyo_SenjuSha_02 = 21331;
        public const int B_Nogyo_SenjuSha_03 = 21332;
        public const int B_Nogyo_SenjuSha_04 = 21333;
        public const int B_Nogyo_SenjuSha_05 = 21334;
        public const int B_Nogyo_SenjuSha_06 = 21335;
        public const int B_Nogyo_SenjuSha_07 = 21336;
        public const int B_Nogyo_SenjuSha_08 = 21337;
        public const int B_Nogyo_SenjuSha_04_Total = 21350;
        public const int B_Nogyo_SenjuSha_05_Total = 21351;
        public const int B_Nogyo_SenjuSha_06_Total = 21352;
        public const int B_Nogyo_SenjuSha_07_Total = 21353;
        public const int B_Nogyo_SenjuSha_08_Total = 21354;

        /// <summary>
        /// Shokyaku layout with base 21400, so rows 05–16 run 21406–21417, the totals take
        /// 21430–21434 and Count is 21435.
        /// </summary>
        public const int B_Nogyo_Shokyaku_01 = 21400;
        public const int B_Nogyo_Shokyaku_02 = 21401;
        public const int B_Nogyo_Shokyaku_02_Unit = 21402;
        public const int B_Nogyo_Shokyaku_03 = 21403;
        public const int B_Nogyo_Shokyaku_04 = 21404;
        public const int B_Nogyo_Shokyaku_04_Hosho = 21405;
        public const int B_Nogyo_Shokyaku_05 = 21406;
        public const int B_Nogyo_Shokyaku_06 = 21407;
        public const int B_Nogyo_Shokyaku_07 = 21408;
        public const int B_Nogyo_Shokyaku_08 = 21409;
        public const int B_Nogyo_Shokyaku_09 = 21410;
        public const int B_Nogyo_Shokyaku_10 = 21411;
        public const int B_Nogyo_Shokyaku_11 = 21412;
        public const int B_Nogyo_Shokyaku_12 = 21413;
        public const int B_Nogyo_Shokyaku_13 = 21414;
        public const int B_Nogyo_Shokyaku_14 = 21415;
        public const int B_Nogyo_Shokyaku_15 = 21416;
        public const int B_Nogyo_Shokyaku_16 = 21417;
        public const int B_Nogyo_Shokyaku_10_Total = 21430;
        public const int B_Nogyo_Shokyaku_11_Total = 21431;
        public const int B_Nogyo_Shokyaku_12_Total = 21432;
        public const int B_Nogyo_Shokyaku_14_Total = 21433;
        public const int B_Nogyo_Shokyaku_15_Total = 21434;
        public const int B_Nogyo_Shokyaku_Count = 21435;

        /// <summary>
        /// GyuBa rows 01–10 run 21450–21459, that is 21449 + n.
        /// </summary>
        public const int B_Nogyo_GyuBa_01 = 21450;
        public const int B_Nogyo_GyuBa_02 = 21451;
        public const int B_Nogyo_GyuBa_03 = 21452;
        public const int B_Nogyo_GyuBa_04 = 21453;
        public const int B_Nogyo_GyuBa_05 = 21454;
        public const int B_Nogyo_GyuBa_06 = 21455;
        public const int B_Nogyo_GyuBa_07 = 21456;
        public const int B_Nogyo_GyuBa_08 = 21457;
        public const int B_Nogyo_GyuBa_09 = 21458;
        public const int B_Nogyo_GyuBa_10 = 21459;

        /// <summary>
        /// GyuBa totals cover rows 03–10 and run 21470–21477, so row n's total is 21467 + n; row 06
        /// gives 21473.
        /// </summary>
        public const int B_Nogyo_GyuBa_03_Total = 21470;
        public const int B_Nogyo_GyuBa_04_Total = 21471;
        public const int B_Nogyo_GyuBa_05_Total = 21472;
        public const int B_Nogyo_GyuBa_06_Total = 21473;
        public const int B_Nogyo_GyuBa_07_Total = 21474;
        public const int B_Nogyo_GyuBa_08_Total = 21475;
        public const int B_Nogyo_GyuBa_09_Total = 21476;
        public const int B_Nogyo_GyuBa_10_Total = 21477;

        /// <summary>
        /// Single ID at 21480, right after the GyuBa totals and ten below the Chidai block.
        /// </summary>
        public const int B_Nogyo_GyuBa_CalcMethod = 21480;

        /// <summary>
        /// B_Nogyo_Chidai is shorter than the other Chidai blocks: Address 21490, Name 21491, rows
        /// 02–04 at 21492–21494 with no KBN or split amounts, and row 04's total at 21495.
        /// </summary>
        public const int B_Nogyo_Chidai_01_Address = 21490;
        public const int B_Nogyo_Chidai_01_Name = 21491;
        public const int B_Nogyo_Chidai_02 = 21492;
        public const int B_Nogyo_Chidai_03 = 21493;
        public const int B_Nogyo_Chidai_04 = 21494;
        public const int B_Nogyo_Chidai_04_Total = 21495;

        /// <summary>
        /// Same five-ID Rishi layout, with base 21510.
        /// </summary>
        public const int B_Nogyo_Rishi_01_Address = 21510;
        public const int B_Nogyo_Rishi_01_Name = 21511;
        public const int B_Nogyo_Rishi_02 = 21512;
        public const int B_Nogyo_Rishi_03 = 21513;
        public const int B_Nogyo_Rishi_04 = 21514;

        /// <summary>
        /// Same five-ID Zeirishi layout, with base 21530.
        /// </summary>
        public const int B_Nogyo_Zeirishi_01_Address = 21530;
        public const int B_Nogyo_Zeirishi_01_Name = 21531;
        public const int B_Nogyo_Zeirishi_02 = 21532;
        public const int B_Nogyo_Zeirishi_03 = 21533;
        public const int B_Nogyo_Zeirishi_04 = 21534;

        /// <summary>
        /// Kashidaore rows 01–05 run 21600–21604 (21599 + n), each 20350 above the matching
        /// B_Ippan_Kashidaore ID.
        /// </summary>
        public const int B_Nogyo_Kashidaore_01 = 21600;
        public const int B_Nogyo_Kashidaore_02 = 21601;
        public const int B_Nogyo_Kashidaore_03 = 21602;
        public const int B_Nogyo_Kashidaore_04 = 21603;
        public const int B_Nogyo_Kashidaore_05 = 21604;

        /// <summary>
        /// Single ID at 21610, between the Kashidaore and Kojo blocks.
        /// </summary>
        public const int B_Nogyo_NikuGyuTokurei = 21610;

        /// <summary>
        /// Kojo rows 01–06 run 21620–21625 (21619 + n) and UseSPKojo takes 21626, the same layout
        /// as B_Ippan_Kojo from 1260.
        /// </summary>
        public const int B_Nogyo_Kojo_01 = 21620;
        public const int B_Nogyo_Kojo_02 = 21621;
        public const int B_Nogyo_Kojo_03 = 21622;
        public const int B_Nogyo_Kojo_04 = 21623;
        public const int B_Nogyo_Kojo_05 = 21624;
        public const int B_Nogyo_Kojo_06 = 21625;
        public const int B_Nogyo_UseSPKojo = 21626;

        /// <summary>
        /// B_Nogyo_Note at 21630 is one ID; unlike the Ippan bands, the Nogyo band has no
        /// NoteFromR5 companion.
        /// </summary>
        public const int B_Nogyo_Note = 21630;

        /// <summary>
        /// Start of the B_Nogyo_Shisan block; it shares 21640 with B_Nogyo_Shisan_StartDate, and
        /// EndDate follows at 21641.
        /// </summary>
        public const int B_Nogyo_Shisan_Start = 21640;
        public const int B_Nogyo_Shisan_StartDate = 21640;
        public const int B_Nogyo_Shisan_EndDate = 21641;
        /// <summary>
        /// Kamoku name suffixes 19–23 equal their offset from 21700, so KamokuName_n is 21700 + n;
        /// suffix 22 gives 21722.
        /// </summary>
        public const int B_Nogyo_Shisan_KamokuName_19 = 21719;
        public const int B_Nogyo_Shisan_KamokuName_20 = 21720;
        public const int B_Nogyo_Shisan_KamokuName_21 = 21721;
        public const int B_Nogyo_Shisan_KamokuName_22 = 21722;
        public const int B_Nogyo_Shisan_KamokuName_23 = 21723;
        /// <summary>
        /// Start amounts 01–24 run 21801–21824, so StartAmount_n equals 21800 + n, and the total
        /// takes the next offset, 21825.
        /// </summary>
        public const int B_Nogyo_Shisan_StartAmount_01 = 21801;
        public const int B_Nogyo_Shisan_StartAmount_02 = 21802;
        public const int B_Nogyo_Shisan_StartAmount_03 = 21803;
        public const int B_Nogyo_Shisan_StartAmount_04 = 21804;
        public const int B_Nogyo_Shisan_StartAmount_05 = 21805;
        public const int B_Nogyo_Shisan_StartAmount_06 = 21806;
        public const int B_Nogyo_Shisan_StartAmount_07 = 21807;
        public const int B_Nogyo_Shisan_StartAmount_08 = 21808;
        public const int B_Nogyo_Shisan_StartAmount_09 = 21809;
        public const int B_Nogyo_Shisan_StartAmount_10 = 21810;
        public const int B_Nogyo_Shisan_StartAmount_11 = 21811;
        public const int B_Nogyo_Shisan_StartAmount_12 = 21812;
        public const int B_Nogyo_Shisan_StartAmount_13 = 21813;
        public const int B_Nogyo_Shisan_StartAmount_14 = 21814;
        public const int B_Nogyo_Shisan_StartAmount_15 = 21815;
        public const int B_Nogyo_Shisan_StartAmount_16 = 21816;
        public const int B_Nogyo_Shisan_StartAmount_17 = 21817;
        public const int B_Nogyo_Shisan_StartAmount_18 = 21818;
        public const int B_Nogyo_Shisan_StartAmount_19 = 21819;
        public const int B_Nogyo_Shisan_StartAmount_20 = 21820;
        public const int B_Nogyo_Shisan_StartAmount_21 = 21821;
        public const int B_Nogyo_Shisan_StartAmount_22 = 21822;
        public const int B_Nogyo_Shisan_StartAmount_23 = 21823;
        public const int B_Nogyo_Shisan_StartAmount_24 = 21824;
        public const int B_Nogyo_Shisan_StartAmount_Total = 21825;
        /// <summary>
        /// End amounts 01–24 run 21851–21874, so EndAmount_n equals 21850 + n, 50 above
        /// StartAmount_n; the total follows at 21875.
        /// </summary>
        public const int B_Nogyo_Shisan_EndAmount_01 = 21851;
        public const int B_Nogyo_Shisan_EndAmount_02 = 21852;
        public const int B_Nogyo_Shisan_EndAmount_03 = 21853;
        public const int B_Nogyo_Shisan_EndAmount_04 = 21854;
        public const int B_Nogyo_Shisan_EndAmount_05 = 21855;
        public const int B_Nogyo_Shisan_EndAmount_06 = 21856;
        public const int B_Nogyo_Shisan_EndAmount_07 = 21857;
        public const int B_Nogyo_Shisan_EndAmount_08 = 21858;
        public const int B_Nogyo_Shisan_EndAmount_09 = 21859;
        public const int B_Nogyo_Shisan_EndAmount_10 = 21860;
        public const int B_Nogyo_Shisan_EndAmount_11 = 21861;
        public const int B_Nogyo_Shisan_EndAmount_12 = 21862;
        public const int B_Nogyo_Shisan_EndAmount_13 = 21863;
        public const int B_Nogyo_Shisan_EndAmount_14 = 21864;
        public const int B_Nogyo_Shisan_EndAmount_15 = 21865;
        public const int B_Nogyo_Shisan_EndAmount_16 = 21866;
        public const int B_Nogyo_Shisan_EndAmount_17 = 21867;
        public const int B_Nogyo_Shisan_EndAmount_18 = 21868;
        public const int B_Nogyo_Shisan_EndAmount_19 = 21869;
        public const int B_Nogyo_Shisan_EndAmount_20 = 21870;
        public const int B_Nogyo_Shisan_EndAmount_21 = 21871;
        public const int B_Nogyo_Shisan_EndAmount_22 = 21872;
        public const int B_Nogyo_Shisan_EndAmount_23 = 21873;
        public const int B_Nogyo_Shisan_EndAmount_24 = 21874;
        public const int B_Nogyo_Shisan_EndAmount_Total = 21875;
        /// <summary>
        /// B_Nogyo_Fusai opens with StartDate at 21910 and EndDate at 21911, 270 above the Shisan
        /// pair.
        /// </summary>
        public const int B_Nogyo_Fusai_StartDate = 21910;
        public const int B_Nogyo_Fusai_EndDate = 21911;
        /// <summary>
        /// Fusai kamoku name suffixes equal their offset from 21950, so KamokuName_n is 21950 + n;
        /// suffix 15 gives 21965 and no ID sits at 21964.
        /// </summary>
        public const int B_Nogyo_Fusai_KamokuName_06 = 21956;
        public const int B_Nogyo_Fusai_KamokuName_07 = 21957;
        public const int B_Nogyo_Fusai_KamokuName_08 = 21958;
        public const int B_Nogyo_Fusai_KamokuName_09 = 21959;
        public const int B_Nogyo_Fusai_KamokuName_10 = 21960;
        public const int B_Nogyo_Fusai_KamokuName_11 = 21961;
        public const int B_Nogyo_Fusai_KamokuName_12 = 21962;
        public const int B_Nogyo_Fusai_KamokuName_13 = 21963;
        public const int B_Nogyo_Fusai_KamokuName_15 = 21965;
        public const int B_Nogyo_Fusai_KamokuName_16 = 21966;
        public const int B_Nogyo_Fusai_KamokuName_17 = 21967;
        public const int B_Nogyo_Fusai_KamokuName_18 = 21968;
        public const int B_Nogyo_Fusai_KamokuName_19 = 21969;
        public const int B_Nogyo_Fusai_KamokuName_20 = 21970;
        public const int B_Nogyo_Fusai_KamokuName_21 = 21971;
        /// <summary>
        /// Start amounts 01–24 run 22001–22024, so StartAmount_n equals 22000 + n, with the total
        /// at 22025.
        /// </summary>
        public const int B_Nogyo_Fusai_StartAmount_01 = 22001;
        public const int B_Nogyo_Fusai_StartAmount_02 = 22002;
        public const int B_Nogyo_Fusai_StartAmount_03 = 22003;
        public const int B_Nogyo_Fusai_StartAmount_04 = 22004;
        public const int B_Nogyo_Fusai_StartAmount_05 = 22005;
        public const int B_Nogyo_Fusai_StartAmount_06 = 22006;
        public const int B_Nogyo_Fusai_StartAmount_07 = 22007;
        public const int B_Nogyo_Fusai_StartAmount_08 = 22008;
        public const int B_Nogyo_Fusai_StartAmount_09 = 22009;
        public const int B_Nogyo_Fusai_StartAmount_10 = 22010;
        public const int B_Nogyo_Fusai_StartAmount_11 = 22011;
        public const int B_Nogyo_Fusai_StartAmount_12 = 22012;
        public const int B_Nogyo_Fusai_StartAmount_13 = 22013;
        public const int B_Nogyo_Fusai_StartAmount_14 = 22014;
        public const int B_Nogyo_Fusai_StartAmount_15 = 22015;
        public const int B_Nogyo_Fusai_StartAmount_16 = 22016;
        public const int B_Nogyo_Fusai_StartAmount_17 = 22017;
        public const int B_Nogyo_Fusai_StartAmount_18 = 22018;
        public const int B_Nogyo_Fusai_StartAmount_19 = 22019;
        public const int B_Nogyo_Fusai_StartAmount_20 = 22020;
        public const int B_Nogyo_Fusai_StartAmount_21 = 22021;
        public const int B_Nogyo_Fusai_StartAmount_22 = 22022;
        public const int B_Nogyo_Fusai_StartAmount_23 = 22023;
        public const int B_Nogyo_Fusai_StartAmount_24 = 22024;
        public const int B_Nogyo_Fusai_StartAmount_Total = 22025;
        /// <summary>
        /// End amounts 01–24 run 22051–22074, so EndAmount_n equals 22050 + n, 50 above
        /// StartAmount_n, with the total at 22075.
        /// </summary>
        public const int B_Nogyo_Fusai_EndAmount_01 = 22051;
        public const int B_Nogyo_Fusai_EndAmount_02 = 22052;
        public const int B_Nogyo_Fusai_EndAmount_03 = 22053;
        public const int B_Nogyo_Fusai_EndAmount_04 = 22054;
        public const int B_Nogyo_Fusai_EndAmount_05 = 22055;
        public const int B_Nogyo_Fusai_EndAmount_06 = 22056;
        public const int B_Nogyo_Fusai_EndAmount_07 = 22057;
        public const int B_Nogyo_Fusai_EndAmount_08 = 22058;
        public const int B_Nogyo_Fusai_EndAmount_09 = 22059;
        public const int B_Nogyo_Fusai_EndAmount_10 = 22060;
        public const int B_Nogyo_Fusai_EndAmount_11 = 22061;
        public const int B_Nogyo_Fusai_EndAmount_12 = 22062;
        public const int B_Nogyo_Fusai_EndAmount_13 = 22063;
        public const int B_Nogyo_Fusai_EndAmount_14 = 22064;
        public const int B_Nogyo_Fusai_EndAmount_15 = 22065;
        public const int B_Nogyo_Fusai_EndAmount_16 = 22066;
        public const int B_Nogyo_Fusai_EndAmount_17 = 22067;
        public const int B_Nogyo_Fusai_EndAmount_18 = 22068;
        public const int B_Nogyo_Fusai_EndAmount_19 = 22069;
        public const int B_Nogyo_Fusai_EndAmount_20 = 22070;
        public const int B_Nogyo_Fusai_EndAmount_21 = 22071;
        public const int B_Nogyo_Fusai_EndAmount_22 = 22072;
        public const int B_Nogyo_Fusai_EndAmount_23 = 22073;
        public const int B_Nogyo_Fusai_EndAmount_24 = 22074;
        public const int B_Nogyo_Fusai_EndAmount_Total = 22075;
        /// <summary>
        /// End marker of the Fusai block and highest ID in the class, 22080; the Nogyo band still
        /// reaches 29999, so IDs up to there remain Nogyo.
        /// </summary>
        public const int B_Nogyo_Fusai_End = 22080;

        /// <summary>
        /// Upper edge of the Nogyo band, matching the literal 29999 in IsNogyoDataId; it is a
        /// boundary, not an item ID.
        /// </summary>
        public const int Nogyo_End = 29999;

        /// <summary>
        /// Returns true when dataId lies in the inclusive range 1000–9999, for both B_Ippan and
        /// W_Ippan IDs alike; it cannot tell them apart. For example 1096 and 5087 give true, while
        /// 999 (Common_End) and 10000 give false.
        /// </summary>
        public static bool IsIppanDataId(int dataId)
        {
            // Both bounds are literals equal to Ippan_Start and Ippan_End rather than references
            // to them, so a change to either constant must be repeated here by hand.
            return (1000 <= dataId && dataId <= 9999) ? true : false;
        }

        /// <summary>
        /// Returns true for the inclusive range 10000–19999, covering B_Fudosan IDs such as 11003
        /// and W_Fudosan IDs such as 15350; 9999 and 20000 give false.
        /// </summary>
        public static bool IsFudosanDataId(int dataId)
        {
            // Takes its lower bound from Fudosan_Start but writes the upper bound as the literal
            // 19999, which equals Fudosan_End, so only a change to Fudosan_Start carries over here
            // by itself.
            return (Fudosan_Start <= dataId && dataId <= 19999) ? true : false;
        }

        /// <summary>
        /// Returns true for the inclusive range 20000–29999, so 22080 gives true and so does any
        /// value up to 29999, even one no constant names; 30000, negative values and every Common
        /// ID give false from all three methods.
        /// </summary>
        public static bool IsNogyoDataId(int dataId)
        {
            // Like IsFudosanDataId, it uses Nogyo_Start for the lower bound and the literal 29999,
            // equal to Nogyo_End, for the upper one.
            return (Nogyo_Start <= dataId && dataId <= 29999) ? true : false;
        }
    }
}
