/*
 * Reads a medical expense tally spreadsheet (.xlsx, through the Open XML SDK) into
 * IryouhiMeisaiModel rows and collects per-row validation errors. Load opens the file and confirms
 * that the sheet named 医療費集計フォーム exists and that rows 5 and 6 hold the expected labels. It then
 * walks the detail rows: each non-blank row is read as raw strings, validated, and, if valid,
 * turned into a model numbered from the caller's order value. The row cursor _curRowIndex, the
 * model list and the DataErrorLogger are instance state. Load resets them first, and LastMeisaiNo,
 * MeisaiList and OutputErrorLogFile read them afterwards, so those belong after Load. Rows and
 * cells are located by element position in the sheet XML, not by spreadsheet address.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;

    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;

    using Obtato.Kaikei.Logger;

    //医療費集計フォーム読み込み処理クラス
    partial class IryouhiKojoFileLoader {

        //結果情報
        public enum Result {
            /// <summary>
            /// FileOpenFailed comes only from the outer Load when the stream cannot be used.
            /// InvalidFormat covers a missing sheet, mismatched labels or any exception while
            /// parsing. InvalidData is checked before NoData and TooMuchData, so it takes
            /// precedence over both.
            /// </summary>
            Success,            //読み込み成功
            TooMuchData,        //データが多すぎる
            FileOpenFailed,     //ファイルオープンに失敗
            InvalidFormat,      //フォーマットが不正
            NoData,             //データがない
            InvalidData,        //不正なデータがあった
        }

        //判定結果
        private enum CheckStringResult {
            /// <summary>
            /// CheckString tests Shift_JIS encodability before length, so a string that is both
            /// unencodable and too long reports Invalid, not OverSize.
            /// </summary>
            Valid,      //OK
            Invalid,    //不正な文字列
            OverSize,   //サイズオーバー
        }

        //行インデックス
        private const int ROW_INDEX_FIRST = 8;          //明細データ開始
        /// <summary>
        /// Detail rows span positions 8 through 1003 inclusive, 996 rows in all, which ToMeisaiNo
        /// maps to detail numbers 1 through 996.
        /// </summary>
        private const int ROW_INDEX_LAST = 1003;        //明細データ最終

        //列インデックス
        private const int COLUMN_INDEX_NAME = 1;                //医療を受けた人
        /// <summary>
        /// These are zero-based positions among a row's Cell elements, so COLUMN_INDEX_NAME = 1 is
        /// the second Cell element stored in the row XML. This relies on the row storing a Cell for
        /// every earlier column.
        /// </summary>
        private const int COLUMN_INDEX_SHIHARAISAKI = 2;        //病院・薬局などの名称
        private const int COLUMN_INDEX_KUBUN_SHINRYO = 3;       //医療費の区分（診療・治療）
        private const int COLUMN_INDEX_KUBUN_IYAKUHIN = 4;      //医療費の区分（医薬品購入）
        private const int COLUMN_INDEX_KUBUN_KAIGO = 5;         //医療費の区分（介護保険サービス）
        private const int COLUMN_INDEX_KUBUN_OTHER = 6;         //医療費の区分（その他の医療費）
        private const int COLUMN_INDEX_IRYOUHI = 7;             //支払った医療費
        private const int COLUMN_INDEX_HOTEN = 8;               //左のうち、補填される金額

        //ラベル入力チェック用辞書
        private static readonly Dictionary<int, Dictionary<int, string>> _labelDictionary =
            new Dictionary<int, Dictionary<int, string>> {
                {   //5行目
                    5, new Dictionary<int, string> {
                        {COLUMN_INDEX_NAME, "医療を受けた人"},
                        {COLUMN_INDEX_SHIHARAISAKI, "病院・薬局などの名称"},
                        {COLUMN_INDEX_KUBUN_SHINRYO, "医療費の区分　※複数選択可"},
                        {COLUMN_INDEX_IRYOUHI, "支払った医療費の金額"},
                        {COLUMN_INDEX_HOTEN, "左のうち、補填される金額"}
                    }
                },
                {   //6行目
                    6, new Dictionary<int, string> {
                        {COLUMN_INDEX_KUBUN_SHINRYO, "診療・治療"},
                        {COLUMN_INDEX_KUBUN_IYAKUHIN, "医薬品購入"},
                        {COLUMN_INDEX_KUBUN_KAIGO, "介護保険サービス"},
                        {COLUMN_INDEX_KUBUN_OTHER, "その他の医療費"}
                    }
                }
            };

        //読み込まれた医療費明細一覧
        List<IryouhiMeisaiModel> _meisaiList = new List<IryouhiMeisaiModel>();

        //現在読み込み行インデックス
        private int _curRowIndex;

        //データエラー情報収集用クラス
        private class DataErrorLogger {

            //エラー種別
            public enum Type {
                /// <summary>
                /// The Invalid and Oversize pairs come from CheckString. Only the Oversize types
                /// carry a parameter, the caption from GetOverSizeCaption that fills the {0} in
                /// their description.
                /// </summary>
                InvalidName,            //医療を受けた人に不正な文字
                OversizeName,           //医療を受けた人が長すぎる
                InvalidShiharaisaki,    //病院・薬局などの名称に不正な文字
                OversizeShiharaisaki,   //病院・薬局などの名称が長すぎる
                InvalidKubun,           //医療費の区分の値が不正
                EmptyIryouhi,           //支払った医療費の値が空
                InvalidIryouhi,         //支払った医療費の値が不正
                InvalidHoten            //左のうち、補填される金額の値が不正
            };

            //エラーのタイプとパラメータのペアクラス
            public class TypeAndParams {

                //タイプとパラメータをセットアップ
                public TypeAndParams(Type type, params object[] paramValues) {
                    // When Add is called without extra arguments, paramValues is an empty array,
                    // which string.Format accepts for descriptions that have no placeholder.
                    Type = type;
                    ParamValues = paramValues;
                }

                //エラー種別
                public Type Type { get; private set; }
                //エラーメッセージ用パラメータ
                public object[] ParamValues { get; private set; }
            };

            //タイプに対応した説明
            private static readonly Dictionary<Type, string> _description =
                new Dictionary<Type, string> {
                    { Type.InvalidName, "「医療を受けた人」に使用できない文字が含まれています。"},
                    { Type.OversizeName, "「医療を受けた人」は{0}以内で入力してください。"},
                    { Type.InvalidShiharaisaki, "「病院・薬局などの名称」に使用できない文字が含まれています。"},
                    { Type.OversizeShiharaisaki, "「病院・薬局などの名称」は{0}以内で入力してください。"},
                    { Type.InvalidKubun, "「医療費の区分」にリストで選択できる項目以外が入力されています。"},
                    { Type.EmptyIryouhi, "「支払った医療費」が入力されていません。"},
                    { Type.InvalidIryouhi, "「支払った医療費」は半角数字9桁以内の正の整数で入力してください。"},
                    { Type.InvalidHoten, "「左のうち、補填される金額」は半角数字9桁以内の正の整数で入力してください。"}
                };

            //エラー情報（行番号毎のエラー情報の一覧）
            private Dictionary<int, HashSet<TypeAndParams>> _errorInfo = 
                new Dictionary<int, HashSet<TypeAndParams>>();

            //エラー情報を追加
            public void Add(int rowNo, Type type, params object[] paramValues) {

                //エントリがなければ作る
                if (!_errorInfo.ContainsKey(rowNo)) {
                    // Errors are keyed by detail number from ToMeisaiNo. TypeAndParams does not
                    // override equality, so the set compares references and every Add keeps its
                    // own entry.
                    _errorInfo.Add(rowNo, new HashSet<TypeAndParams>());
                }

                //エントリにエラーを追加
                _errorInfo[rowNo].Add(new TypeAndParams(type, paramValues));
            }

            //エラー情報がないかどうか
            public bool IsEmpty() {
                // Load calls this after the scan to decide on InvalidData, and a single Add makes
                // it false.
                return _errorInfo.Count == 0;
            }

            //情報をクリア
            public void Clear() {
                // Called from Reset, so errors from an earlier Load on the same instance do not
                // carry over.
                _errorInfo.Clear();
            }

            //CSVファイルにエラー情報を出力する
            public bool OutputLogFile(string fileName) {

                // Any exception while creating or writing the file turns into a false result, and
                // nothing is logged here.
                bool result = true;

                try {
                    // StreamWriter given only a path creates or overwrites the file and writes
                    // UTF-8 text.
                    using (StreamWriter writer = new StreamWriter(fileName)) {

                        //行番号でソートされたエラー情報を出力
                        var dictEnumerable = _errorInfo.OrderBy(x => x.Key);
                        foreach (KeyValuePair<int, HashSet<TypeAndParams>> nextDataInfo in _errorInfo) {
                            foreach (TypeAndParams nextTypeAndParams in nextDataInfo.Value) {
                                // Each line is "<detail number>,<message>", e.g.
                                // "3,「支払った医療費」が入力されていません。" for a blank amount on detail 3. An
                                // Oversize message gets its caption substituted, e.g.
                                // "「医療を受けた人」は20文字以内で入力してください。".
                                writer.WriteLine("{0},{1}",
                                                 nextDataInfo.Key,
                                                 nextTypeAndParams.ParamValues == null ?
                                                 _description[nextTypeAndParams.Type] :
                                                 string.Format(_description[nextTypeAndParams.Type],
                                                               nextTypeAndParams.ParamValues));
                            }
                        }
                    }
                }
                catch(Exception) {
                    result = false;
                }

                return result;
            }
        };

        //データエラー情報
        DataErrorLogger _dataErrorLogger = new DataErrorLogger();

        //--------------
        //準備
        //--------------

        //医療を受けた人チェックフラグ
        private bool _nameCheckLengthIsByte;
        //医療を受けた人チェック長
        private int _nameCheckLength;
        //病院・薬局などの名称チェックフラグ
        private bool _shiharaisakiCheckLengthIsByte;
        //病院・薬局などの名称チェック長
        private int _shiharaisakiCheckLength;

        //コンストラクタ
        public IryouhiKojoFileLoader(
            bool nameCheckLengthIsByte,
            int nameCheckLength,
            bool shiharaisakiCheckLengthIsByte,
            int shiharaisakiCheckLength) {
            // Each IsByte flag chooses whether its length limit counts Shift_JIS bytes or string
            // characters; CheckString and GetOverSizeCaption both read these pairs.
            _nameCheckLengthIsByte = nameCheckLengthIsByte;
            _nameCheckLength = nameCheckLength;
            _shiharaisakiCheckLengthIsByte = shiharaisakiCheckLengthIsByte;
            _shiharaisakiCheckLength = shiharaisakiCheckLength;
        }

        //現在の読み込み行インデックスから算出した最終明細番号
        public int LastMeisaiNo {
            get {
                // _curRowIndex is where Load stopped: 1004 after a scan that reached the end
                // (giving 997), the row holding extra data when TooMuchData was returned, and 0 if
                // Load failed before scanning.
                return ToMeisaiNo(_curRowIndex);
            }
        }

        //行番号から明細番号を計算したものを返す
        private static int ToMeisaiNo(int rowIndex) {
            // Example: row 8 gives 1 and row 1003 gives 996. Anything before row 8, including the
            // 0 set by Reset, gives 0.
            return (rowIndex < ROW_INDEX_FIRST) ? 0 : rowIndex - ROW_INDEX_FIRST + 1;
        }

        //読み込み済み明細リストを返す
        public IEnumerable<IryouhiMeisaiModel> MeisaiList {
            // Returns the live list, not a copy, so a later Load clears what callers are holding.
            get { return _meisaiList; }
        }

        //エラー情報をファイルに出力する
        public bool OutputErrorLogFile(string fileName) {
            // Writes whatever errors the last Load collected, which is mainly useful after Load
            // returned InvalidData.
            return _dataErrorLogger.OutputLogFile(fileName);
        }

        //情報をリセットする
        private void Reset() {
            // Clears all per-load state so one instance can be reused for several Load calls.
            _meisaiList.Clear();
            _curRowIndex = 0;
            _dataErrorLogger.Clear();
        }

        //--------------
        //読み込み
        //--------------

        //指定されたファイルを読み込んで医療費明細一覧を返す
        public Result Load(string fileName, int max, long order) {

            // State is cleared before the file is opened, so even a FileOpenFailed result leaves
            // an empty list and no errors.
            Reset();

            Result result = Result.Success;

            try {
                // FileShare.ReadWrite lets the file be read while another program still has it
                // open for writing.
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite)) {
                    result = Load(stream, max, order);
                }
            }
            catch (Exception e) {
                // The inner Load catches its own exceptions, so this catch is reached by failures
                // opening or closing the file stream.
                Logger.GetLogger().Error("インポートファイルの読み込みで例外が発生しました。", e);
                result = Result.FileOpenFailed;
            }

            return result;
        }

        //指定されたファイルストリームを読み込んで医療費明細一覧を返す
        private Result Load(FileStream stream, int max, long order) {

            try {
                // The package is opened read-only. A stream that is not a valid Open XML package
                // throws here and ends as InvalidFormat through the catch below.
                using (SpreadsheetDocument document = SpreadsheetDocument.Open(stream, false)) {

                    //書式チェック

                    //データシートを取得
                    Worksheet dataSheet = GetWorkSheet(document, "医療費集計フォーム");
                    // The sheet is found by its exact tab name, so a workbook without that tab is
                    // rejected before any row is read.
                    if (dataSheet == null) {
                        return Result.InvalidFormat;
                    }

                    //文字列テーブルを取得
                    SharedStringTable stringTable = GetStringTable(document);

                    //所定の位置にラベルが存在しているかチェック
                    if (!IsValidLabel(dataSheet, stringTable)) {
                        // Labels that do not match end here. A sheet too short for GetRow or
                        // GetCell to reach rows 5 and 6 also ends as InvalidFormat, through the
                        // exception catch.
                        return Result.InvalidFormat;
                    }

                    //読み込み

                    //データ読み込み
                    _curRowIndex = ROW_INDEX_FIRST;
                    // Blank rows are skipped, and rows with errors are logged and skipped.
                    // Scanning continues past them so every erroneous row gets reported.
                    while (_curRowIndex <= ROW_INDEX_LAST) {

                        //すでにリストがいっぱいになっていたら抜ける
                        if (_meisaiList.Count >= max) {
                            // The max test runs before each read, so once max models exist the
                            // remaining rows are left for the overflow check below. A max of 0 or
                            // less stops at once and leads to NoData.
                            break;
                        }

                        //行の読み込み
                        MeisaiLawData meisai = ReadMeisaiLine(dataSheet, _curRowIndex, stringTable);

                        //明細を変換してリストに追加
                        if (meisai != null && IsValidMeisai(meisai)) {
                            // A model is built only after IsValidMeisai has passed, and
                            // CreateIryouhiMeisaiModel relies on that for its .Value calls.
                            _meisaiList.Add(CreateIryouhiMeisaiModel(meisai, order));
                            // order is a local copy of the argument, so only accepted rows consume
                            // numbers. For example, order 100 with valid rows at 8, 10 and 11
                            // gives 100, 101 and 102.
                            order++;
                        }

                        ++_curRowIndex;
                    }

                    //データエラーが見つかっていたら読み込み失敗を返す
                    if (!_dataErrorLogger.IsEmpty()) {
                        // This is checked before NoData, so a sheet whose non-blank rows all
                        // failed validation reports InvalidData.
                        return Result.InvalidData;
                    }

                    //1件もなかったらデータなしを返す
                    if (_meisaiList.Count == 0) {
                        return Result.NoData;
                    }

                    //データオーバーチェック（残りに入力行があったらデータ多すぎ）
                    while (_curRowIndex <= ROW_INDEX_LAST) {
                        MeisaiLawData meisai = ReadMeisaiLine(dataSheet, _curRowIndex, stringTable);
                        if (meisai != null) {
                            return Result.TooMuchData;
                        }
                        ++_curRowIndex;
                    }
                }
            }
            catch (Exception e) {
                // Any exception while parsing, including ElementAt running past the last row or
                // cell, is reported as InvalidFormat instead of propagating.
                Logger.GetLogger().Error("インポートファイルの読み込みで例外が発生しました。", e);
                return Result.InvalidFormat;
            }

            return Result.Success;
        }

        //指定行の明細を読み込む（全列が空ならnull）
        private MeisaiLawData ReadMeisaiLine(Worksheet worksheet, int rowIndex, SharedStringTable stringTable) {

            MeisaiLawData result = null;

            // GetRow and GetCell throw when the position does not exist, which ends the whole load
            // through Load's catch.
            Row row = GetRow(worksheet, rowIndex);

            string name = GetValue(GetCell(row, COLUMN_INDEX_NAME), stringTable);
            string shiharaisaki = GetValue(GetCell(row, COLUMN_INDEX_SHIHARAISAKI), stringTable);
            string kubunShinryo = GetValue(GetCell(row, COLUMN_INDEX_KUBUN_SHINRYO), stringTable);
            string kubunIyakuhin = GetValue(GetCell(row, COLUMN_INDEX_KUBUN_IYAKUHIN), stringTable);
            string kubunKaigo = GetValue(GetCell(row, COLUMN_INDEX_KUBUN_KAIGO), stringTable);
            string kubunOther = GetValue(GetCell(row, COLUMN_INDEX_KUBUN_OTHER), stringTable);
            string iryouhi = GetValue(GetCell(row, COLUMN_INDEX_IRYOUHI), stringTable);
            string hoten = GetValue(GetCell(row, COLUMN_INDEX_HOTEN), stringTable);

            // A row counts as present if any of the eight cells is non-empty. Whitespace-only text
            // counts as non-empty because IsNullOrEmpty does not trim.
            if (!string.IsNullOrEmpty(name) ||
                !string.IsNullOrEmpty(shiharaisaki) ||
                !string.IsNullOrEmpty(kubunShinryo) ||
                !string.IsNullOrEmpty(kubunIyakuhin) ||
                !string.IsNullOrEmpty(kubunKaigo) ||
                !string.IsNullOrEmpty(kubunOther) ||
                !string.IsNullOrEmpty(iryouhi) ||
                !string.IsNullOrEmpty(hoten)) {
                result = new MeisaiLawData {
                    RowIndex = rowIndex,
                    Name = name,
                    Shiharaisaki = shiharaisaki,
                    KubunShinryo = kubunShinryo,
                    KubunIyakuhin = kubunIyakuhin,
                    KubunKaigo = kubunKaigo,
                    KubunOther = kubunOther,
                    Iryouhi = iryouhi,
                    Hoten = hoten
                };
            }

            return result;
        }

        //明細行データから医療費明細モデルを作る
        private static IryouhiMeisaiModel CreateIryouhiMeisaiModel(MeisaiLawData meisai, long order) {
            // The amounts go through StringToDecimal, so a blank Hoten cell yields null. Iryouhi
            // has already passed IsValidKingaku here.
            return new IryouhiMeisaiModel {
                Order = order,
                医療費の区分 = 1,
                医療を受けた人 = meisai.Name,
                名称 = meisai.Shiharaisaki,
                医療費の区分_診療治療 = KubunToBool(meisai.KubunShinryo).Value,
                医療費の区分_医薬品購入 = KubunToBool(meisai.KubunIyakuhin).Value,
                医療費の区分_介護保険サービス = KubunToBool(meisai.KubunKaigo).Value,
                医療費の区分_その他の医療費 = KubunToBool(meisai.KubunOther).Value,
                医療費 = StringToDecimal(meisai.Iryouhi),
                補填金額 = StringToDecimal(meisai.Hoten)
            };
        }

        //医療費集計フォームの指定ラベルをチェックする
        private static bool IsValidLabel(Worksheet worksheet, SharedStringTable stringTable) {

            // Every label in both rows must match. The break leaves only the inner loop, but
            // result stays false once any label differs.
            bool result = true;

            foreach (KeyValuePair<int, Dictionary<int, string>> rowItem in _labelDictionary) {

                Row row = GetRow(worksheet, rowItem.Key);

                foreach (KeyValuePair<int, string> cellItem in rowItem.Value) {
                    // This is exact string equality with the cell text, so extra spaces or altered
                    // wording fail the check.
                    if (GetValue(GetCell(row, cellItem.Key), stringTable) != cellItem.Value) {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        //文字列が妥当かどうかチェックする
        private bool IsValidMeisai(MeisaiLawData meisai) {

            // All checks run even after one fails, so every problem on the row is logged. The row
            // is added only if result stays true.
            bool result = true;

            //表示用行番号
            int rowNo = ToMeisaiNo(meisai.RowIndex);

            //医療を受けた人チェック

            switch (CheckString(meisai.Name, _nameCheckLength, _nameCheckLengthIsByte)) {
                // Valid needs no case. Invalid means a character Shift_JIS cannot encode, and
                // OverSize means a length above _nameCheckLength.
                case CheckStringResult.Invalid:
                    _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.InvalidName);
                    result = false;
                    break;
                case CheckStringResult.OverSize:
                    _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.OversizeName,
                                         GetOverSizeCaption(_nameCheckLengthIsByte, _nameCheckLength));
                    result = false;
                    break;
            }

            //病院・薬局などの名称

            switch (CheckString(meisai.Shiharaisaki, _shiharaisakiCheckLength, _shiharaisakiCheckLengthIsByte)) {
                case CheckStringResult.Invalid:
                    _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.InvalidShiharaisaki);
                    result = false;
                    break;
                case CheckStringResult.OverSize:
                    _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.OversizeShiharaisaki,
                                         GetOverSizeCaption(_shiharaisakiCheckLengthIsByte, _shiharaisakiCheckLength));
                    result = false;
                    break;
            }

            //医療費の区分

            if (!KubunToBool(meisai.KubunShinryo).HasValue ||
                !KubunToBool(meisai.KubunIyakuhin).HasValue ||
                !KubunToBool(meisai.KubunKaigo).HasValue ||
                !KubunToBool(meisai.KubunOther).HasValue) {
                // Each of the four category cells must be blank or exactly 該当する, and any number of
                // bad cells gives one InvalidKubun for the row. All four blank is accepted.
                _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.InvalidKubun);
                result = false;
            }

            //支払った医療費

            if (string.IsNullOrEmpty(meisai.Iryouhi)) {
                // The paid amount is mandatory. A blank one reports only EmptyIryouhi and skips
                // the format check.
                _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.EmptyIryouhi);
                result = false;
            }
            else if (!IsValidKingaku(meisai.Iryouhi)) {
                _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.InvalidIryouhi);
                result = false;
            }

            //左のうち、補填される金額

            if (!string.IsNullOrEmpty(meisai.Hoten)) {
                // The compensated amount is optional: it is checked only when present and is not
                // compared with Iryouhi.
                if (!IsValidKingaku(meisai.Hoten)) {
                    _dataErrorLogger.Add(rowNo, DataErrorLogger.Type.InvalidHoten);
                    result = false;
                }
            }

            return result;
        }

        //文字数オーバーのキャプションを返す
        private static string GetOverSizeCaption(bool checkLengthIsByte, int checkLength) {
            // Example: byte mode with length 20 gives "全角10文字（半角20文字）" and character mode gives
            // "20文字". An odd byte length such as 21 rounds the full-width count down to 10.
            return !checkLengthIsByte ? string.Format("{0:d}文字", checkLength) : 
                string.Format("全角{0:d}文字（半角{1:d}文字）", checkLength / 2, checkLength);
        }

        //文字列のチェック（Shift_JISで表せない文字は不正、長さオーバーはサイズオーバー）
        private static CheckStringResult CheckString(string value, int maxSize, bool checkLengthIsByte) {

            // The exception fallback makes GetBytes throw on any character Shift_JIS cannot
            // encode, so Invalid is decided before the length test.
            CheckStringResult result = CheckStringResult.Valid;

            //変換できない文字で例外を出すShift_JISエンコーディングオブジェクトを作る
            Encoding mulByteEnc = Encoding.GetEncoding("Shift_JIS", new EncoderExceptionFallback(), new DecoderExceptionFallback());
            byte[] mulByteBytes = null;

            try {
                //Shift_JISのバイト配列へ変換
                mulByteBytes = mulByteEnc.GetBytes(value);

                // Example with a limit of 4: "山田太郎" is 8 Shift_JIS bytes, so it is OverSize in
                // byte mode but Valid in character mode at 4 characters. Half-width "ABCD" counts
                // 4 either way.
                if (checkLengthIsByte ? mulByteBytes.Length > maxSize : value.Length > maxSize) {
                    result = CheckStringResult.OverSize;
                }
            }
            catch (EncoderFallbackException) {
                result = CheckStringResult.Invalid;
            }

            return result;
        }

        //金額として妥当な値かどうか（半角数字、9桁以内、正の整数）
        private static bool IsValidKingaku(string value) {

            // Accepts 0 through 999999999 with no fractional part. For example, "12.5" fails the
            // remainder test and "1000000000" exceeds the bound.
            const long MAX_AMOUNT = 999999999;

            bool result = false;

            // StringToDecimal uses decimal.Parse with its default number style and the current
            // culture, so text such as "1,500" or " 300 " also parses and passes.
            decimal? intValue = StringToDecimal(value);
            if (intValue.HasValue && intValue >= 0 && intValue <= MAX_AMOUNT 
                                  && intValue % 1.0M == 0.0M) {
                result = true;
            }

            return result;
        }

        //区分を変換する
        private static bool? KubunToBool(string srcValue) {

            bool? result = null;

            // Three states: blank means not selected (false), exactly 該当する means selected (true),
            // and anything else is null, which IsValidMeisai treats as an error.
            if (string.IsNullOrEmpty(srcValue)) {
                result = false;
            }
            else if (srcValue == "該当する") {
                result = true;
            }
            else {
                result = null;
            }

            return result;
        }

        //文字列をdecimalへ変換する。失敗したらnull
        private static decimal? StringToDecimal(string srcValue) {

            decimal? result = null;

            try {
                // Empty, null or non-numeric text makes Parse throw, and the catch turns that into
                // null.
                result = decimal.Parse(srcValue);
            }
            catch (Exception) {
                result = null;
            }

            return result;
        }

        //医療費明細行データ
        private class MeisaiLawData {
            /// <summary>
            /// RowIndex keeps the sheet position so IsValidMeisai can turn it into the detail
            /// number used in error lines.
            /// </summary>
            public int RowIndex { get; set; }       //行インデックス
            public string Name { get; set; }        //医療を受けた人（B列）
            public string Shiharaisaki { get; set; }//病院・薬局などの名称（C列）
            public string KubunShinryo { get; set; }  //医療費の区分の診療・治療（D列）
            public string KubunIyakuhin { get; set; }   //医療費の区分の医薬品購入（E列）
            public string KubunKaigo { get; set; }      //医療費の区分の介護保険サービス（F列）
            public string KubunOther { get; set; }      //医療費の区分のその他の医療費（G列）
            public string Iryouhi { get; set; }     //支払った医療費（H列）
            public string Hoten { get; set; }       //左のうち、補填される金額（I列）
        }

        //--------------
        // Excel用関数
        //--------------

        //与えられたドキュメントからワークシートを取得
        private static Worksheet GetWorkSheet(SpreadsheetDocument document, string name) {
            Worksheet result = null;
            WorkbookPart workbookPart = document.WorkbookPart;
            Sheet sheet = 
                workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == name).FirstOrDefault();
            // The name match is exact, and FirstOrDefault takes the first tab with that name.
            if (sheet != null) {
                // The sheet's relationship id leads to its WorksheetPart, which holds the cell
                // data.
                result = ((WorksheetPart)(workbookPart.GetPartById(sheet.Id))).Worksheet;
            }
            return result;
        }

        //ドキュメントから文字列テーブルを取得
        private static SharedStringTable GetStringTable(SpreadsheetDocument document) {
            // Without a shared string part, FirstOrDefault returns null and this line throws,
            // which Load reports as InvalidFormat.
            return document.WorkbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault().SharedStringTable;
        }

        //指定されたワークシートから指定された行を取得
        private static Row GetRow(Worksheet worksheet, int rowIndex) {
            // Takes the rowIndex-th Row element, counted from zero in document order, not by the
            // row's own index attribute. Too few stored rows throw ArgumentOutOfRangeException.
            return worksheet.Descendants<Row>().ElementAt(rowIndex);
        }

        //指定された行から指定された列のセルを取得
        private static Cell GetCell(Row row, int columnIndex) {
            // Takes the columnIndex-th stored Cell element, counted from zero, and throws if the
            // row holds fewer cells.
            return row.Descendants<Cell>().ElementAt(columnIndex);
        }

        //指定されたセルの値を文字列で取得（共有文字列は文字列テーブルから引く。値の無いセルは空文字）
        private static string GetValue(Cell cell, SharedStringTable stringTable) {
            // A missing cell or one with no stored value gives an empty string, which
            // ReadMeisaiLine treats as blank.
            if (cell == null || cell.CellValue == null) {
                return string.Empty;
            }
            string value = cell.CellValue.Text;
            // A shared-string cell stores an index into the table, e.g. "3" selects the fourth
            // entry. Other cells return their stored text as is, so a numeric cell gives its raw
            // number text.
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString) {
                return stringTable.ElementAt(int.Parse(value)).InnerText;
            }
            return value;
        }
    }
}
