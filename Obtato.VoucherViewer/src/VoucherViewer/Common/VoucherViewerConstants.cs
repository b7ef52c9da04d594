/*
 * Gathers the fixed values the viewer reads: an error-kind enum, FAQ and support links, window
 * titles, cache folder names, image and version thresholds, server result codes and the texts
 * shown to users in dialogs. ErrorType is tied to the dialog texts through
 * VOUCHER_ERROR_TYPE_MESSAGE_DIC, which is keyed by the enum cast to int. NoneError has no entry
 * there, so a lookup for it finds nothing, and TryGetValue or ContainsKey is needed before
 * indexing. The const fields are copied into calling code when that code compiles, while the
 * static fields are read from this class at run time. The window titles are plain static fields,
 * so any code can reassign them for the whole process. VoucherImageFolderPath is computed once
 * from the roaming application data folder, while Temp, Work, Extract_zip and Rotation are bare
 * folder names that carry no path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Obtato.VoucherViewer.Common
{
    /// <summary>
    /// 証憑ビューアーの定数管理クラス
    /// </summary>
    public class VoucherViewerConstants
    {
        /// <summary>
        /// 画面に表示される汎用エラーの種類
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            NoneError,

            /// <summary>
            /// 証憑一覧から除外されており、閲覧できない
            /// </summary>
            Excluded,

            /// <summary>
            /// 不備報告時の種別が表紙画像の種別と異なる
            /// </summary>

            TypeDifference,
            // 末尾カンマは外さない
        };

        #region スマート証憑フラグ
        /// <summary>
        /// 記帳代行を示すスマート証憑フラグ
        /// </summary>
        public const int SmartEvidenceFlgKichoDaiko = 5;
        #endregion


        #region URL定数
        /// <summary>
        /// 顧客センターのURL
        /// </summary>
        public const string CUSTOMER_CENTER_URL = "https://support.vendor.example/ydt/common/F5DqYGKb";
        /// <summary>
        /// FAQ（画像取得エラー画面）のURL
        /// </summary>
        public const string FAQ_URL_IDA26003 = "https://support.vendor.example/ydt/common/kichodaiko/uploader/t9PH4cDG";

        /// <summary>
        /// FAQ（証憑登録エラー）_オレンジボタン（証憑2重登録）のURL
        /// </summary>
        public const string FAQ_URL_IDA26482 = "https://support.vendor.example/ydt/common/kichodaiko/uploader/Zr5GFR4K";
        /// <summary>
        /// FAQ（証憑登録エラー）_赤ボタン（他の仕訳で使われている）のURL	
        /// </summary>
        public const string FAQ_URL_IDA26481 = "https://support.vendor.example/ydt/common/kichodaiko/uploader/Ur5xWHGm";

        /// <summary>
        /// FAQ（証憑ビューアーエラー画面）のURL
        /// </summary>
        public const string FAQ_URL_VoucherViewerErrorScreen = "https://support.vendor.example/ydt/common/myportal/A3avVR4j";

        /// <summary>
        /// Unlike the other FAQ links, each of which names a specific article path, this one holds
        /// only the support site root, and no summary says which screen uses it.
        /// </summary>
        public const string FAQ_URL_IDxxxxx = "https://support.vendor.example/";
        #endregion URL定数
        #region 共通設定
        /// <summary>
        /// メインウィンドウのタイトル
        /// </summary>
        public static string WindowTitle = "solraria 証憑ビューアー";
        /// <summary>
        /// 証憑プレビューウィンドウのデフォルトタイトル
        /// </summary>
        public static string DefaultChildWindowTitle = "solraria 証憑ビューアー\u3000";
        /// <summary>
        /// 印刷プレビュー画面のタイトル
        /// </summary>
        public static string PrintPreviewDialogTitle = "印刷プレビュー";
        /// <summary>
        /// 不備報告モーダルのタイトル
        /// </summary>
        public static string IncompleteDialogTitle = "証憑データ化不備報告";

        /// <summary>
        /// 証憑画像フォルダパス
        /// </summary>
        public static string VoucherImageFolderPath =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                         @"Obtato\VoucherViewer\Cache");

        /// <summary>
        /// 一時フォルダのフォルダ名
        /// </summary>
        public static readonly string TEMPORARY_FOLDER = "Temp";

        /// <summary>
        /// 作業フォルダのフォルダ名
        /// </summary>
        public static readonly string WORK_FOLDER = "Work";

        /// <summary>
        /// ZIP解凍フォルダのフォルダ名
        /// </summary>
        public static readonly string EXTRACT_ZIP_FOLDER = "Extract_zip";

        /// <summary>
        /// 回転情報の保管フォルダのフォルダ名
        /// </summary>
        public static readonly string ROTATION_FOLDER = "Rotation";

        /// <summary>
        /// 一時設定ファイル名
        /// </summary>
        public static readonly string TEMPORARY_SETTINGS_FILE = "TempSettings.json";

        /// <summary>
        /// ユーザー設定ファイル名
        /// </summary>
        public static readonly string USER_SETTING_FILE = "Setting.json";

        #endregion 共通設定

        #region 証憑系　
        /// <summary>
        /// 画像回転時の画質
        /// </summary>
        public static readonly int IMAGE_QUALITY_JPEG = 90;
        /// <summary>
        /// 会計のファイルバージョン閾値
        /// </summary>
        public static readonly Version KaikeiFileVersionThreshold = new Version(29, 0, 0, 0);

        #endregion 証憑系

        #region Json

        /// <summary>
        /// This code and the next three are strings, not numbers, so they match only by exact
        /// string equality. A code that arrives as a number, or with different padding, has to be
        /// converted to the same text before it is compared.
        /// </summary>
        public static readonly string ResultCodeFailAuthentication = "1000";

        /// <summary>
        /// Kept as a separate value from ResultCodeFailAuthentication, so the two results can be
        /// told apart by comparing the full code text.
        /// </summary>
        public static readonly string ResultCodeNotAccessToken = "1020";

        /// <summary>
        /// Compared as text like the codes around it; beyond its name, nothing in this class says
        /// what it stands for.
        /// </summary>
        public static readonly string ResultCodeNotImageInfo = "1290";
        /// <summary>
        /// Sits with the other result codes without a blank line or a summary, but it has the same
        /// string type and is matched the same way.
        /// </summary>
        public static readonly string ResultCodeIsUnderMaintenance = "6010";

        #region SMARTエラーコード

        /// <summary>
        /// The SMART codes keep the full text, including the letter prefix and the part after the
        /// hyphen, as in "E99999-111". A comparison against only the numeric part or only the
        /// suffix would not match. The field names use an underscore where the value has a hyphen,
        /// because a hyphen is not legal in a C# identifier.
        /// </summary>
        public static readonly string SmartE99999_111 = "E99999-111";

        /// <summary>
        /// Differs from the code above only in the suffix after the hyphen, so the whole string
        /// must be compared, not a shared prefix such as "E99999".
        /// </summary>
        public static readonly string SmartE99999_113 = "E99999-113";

        /// <summary>
        /// Same format as its neighbours; it is static readonly rather than const, so the value is
        /// read from this class at run time.
        /// </summary>
        public static readonly string SmartE99999_141 = "E99999-141";

        /// <summary>
        /// Distinguished from the other codes only by its three-digit suffix.
        /// </summary>
        public static readonly string SmartE99999_142 = "E99999-142";

        #endregion

        #region マイポータルエラーコード

        /// <summary>
        /// Carries the same SmartE prefix as the codes above but is placed in the portal error-code
        /// region. Only the region separates the two groups, so the field name alone does not show
        /// which group a code belongs to.
        /// </summary>
        public static readonly string SmartE99999_143 = "E99999-143";

        /// <summary>
        /// Every code in these two regions shares the "E99999" base, so only the suffix tells them
        /// apart.
        /// </summary>
        public static readonly string SmartE99999_144 = "E99999-144";

        #endregion

        #endregion

        #region ダイアログメッセージ
        /// <summary>
        /// API400エラー
        /// </summary>
        public static readonly string M001 =
            "証憑ビューアーを使用するには弥生IDでのログインが必要です。\nマイポータルから弥生IDでログインしてください。";
        /// <summary>
        /// API500エラー
        /// </summary>
        public static readonly string M002 = "証憑の表示に失敗しました。";
        /// <summary>
        /// API通信エラー
        /// </summary>
        public static readonly string M003 = "証憑の表示に失敗しました。\r\nインターネットの接続を確認してください。";
        /// <summary>
        /// API402エラー
        /// </summary>
        public static readonly string M004 = "証憑の表示に失敗しました。\r\nインターネットの接続を確認してください。";
        /// <summary>
        /// API予期しないエラー
        /// </summary>
        public static readonly string M005 = "証憑の表示に失敗しました。";

        /// <summary>
        /// 証憑データ化エラー
        /// </summary>
        public static readonly string M006 =
            "[証憑データ化エラー]\nご依頼いただいた証憑は非対応の証憑と判断されたため、データ化できませんでした。";
        /// <summary>
        /// 証憑データ化種別エラー
        /// </summary>
        public static readonly string M007 =
            "[証憑データ化エラー]\nご依頼いただいた証憑と証憑アップローダーでご指定いただいた証憑種別が一致しなかったため、データ化できませんでした。 ";
        /// <summary>
        /// 証憑の表示に失敗しました。（報告者IDエラー）
        /// </summary>
        public static readonly string M008 = "証憑の表示に失敗しました。\r\nログイン中の弥生IDでは利用できない可能性があります。";
        /// <summary>
        /// 「M002」の文言を変えたもの（スマート取引取込を確認してください。）
        /// </summary>
        public static readonly string M009 =
            "証憑の表示に失敗しました。\r\nスマート取引取込を起動して、証憑が正しく\r\n登録されているか確認してください。";
        /// <summary>
        /// 証憑なし
        /// </summary>
        public static readonly string M010 = "選択した仕訳に紐づく証憑がありません。";
        /// <summary>
        /// 会計オンラインの判定
        /// </summary>
        public static readonly string M011 = "会計オンラインの証憑画像は表示できません。";
        /// <summary>
        /// API503
        /// </summary>
        public static readonly string M012 = "証憑の表示に失敗しました。\r\n現在メンテナンス中のため時間をおいてお試しください。";
        /// <summary>
        /// API504,コード取得ができないときのAPI500エラー
        /// </summary>
        public static readonly string M013 = "証憑の表示に失敗しました。\r\n時間をおいてお試しください。 ";

        /// <summary>
        /// 表示できない形式の証憑画像です。
        /// </summary>
        public static readonly string M015 = "表示できない形式の証憑画像です。";
        /// <summary>
        /// 画像表示時のAPI通信エラー
        /// </summary>
        public static readonly string M016 = "証憑画像の取得に失敗しました。\r\n詳細はこちらでご確認ください。";

        /// <summary>
        /// 画像表示時のAPI通信エラー
        /// </summary>
        public static readonly string M017 = "証憑画像の取得に失敗しました。\r\n{0}";
        /// <summary>
        /// 証憑が設定できないまとめ仕訳
        /// </summary>
        public static readonly string M018 =
            "証憑が設定できない仕訳です。\r\nまとめ仕訳には証憑の表示・アップロードはできません。\r\n関連する証憑はスマート証憑管理に直接アップロードしてください。";


        /// <summary>
        /// 画像取得エラー画面（M006成約）
        /// </summary>
        public static readonly string M019 =
            "アップロードした証憑のプレビュー画像を準備中です。\r\n時間をおいて画面右上のリロードボタンをクリックしてください。\r\nしばらく待っても表示できない場合は、スマート証憑管理を起動して、\r\n証憑が正しく登録されているか確認してください。";

        /// <summary>
        /// 画像取得エラー画面（スマート証憑管理を確認してください。）
        /// </summary>
        public static readonly string M020 = "証憑の表示に失敗しました。\r\nスマート証憑管理を起動して、証憑が正しく\r\n登録されているか確認してください。";
        #region API通信失敗時

        /// <summary>
        /// API_400
        /// </summary>
        public static readonly string M030 = "400エラーが発生しました。";

        /// <summary>
        /// API_401
        /// </summary>
        public static readonly string M031 = "401エラーが発生しました。";

        /// <summary>
        /// 記帳代行のエラー画面 (403)
        /// </summary>
        public static readonly string M032 =
            "「弥生の記帳代行AI」の契約が確認できません。\r\n「弥生の記帳代行AI」が利用可能な弥生IDでログインしてください。";
        /// <summary>
        /// 記帳代行のエラー画面 (404)
        /// </summary>
        public static readonly string M033 =
            "弥生会計AEの事業所データ名が変更されています。\r\n設定＞運用設定から再度、「事業所データ紐づけ」を実行してください。";
        /// <summary>
        /// 記帳代行のエラー画面 (403)
        /// </summary>
        public static readonly string M034 = "参照権限がありません。\r\nこの顧問先の参照が可能な弥生IDでログインしてください。";
        /// <summary>
        /// API_404_NotFound
        /// </summary>
        public static readonly string M035 = "404エラーが発生しました。";
        /// <summary>
        ///API_403_Forbidden
        /// </summary>
        public static readonly string M036 = "403エラーが発生しました。";
        /// <summary>
        ///API_500_InternalServerError
        /// </summary>
        public static readonly string M037 = "500エラーが発生しました。";
        /// <summary>
        ///通信エラーが発生しました。
        /// </summary>
        public static readonly string M038 = "通信エラーが発生しました。\r\n時間を空けて再度、お試しください。";
        /// <summary>
        ///予期しないエラーが発生しました。
        /// </summary>
        public static readonly string M039 = "予期しないエラーが発生しました。";

        #endregion
        #region 証憑登録系
        /// <summary>
        ///_API400　アップロード用ボタンの表示時
        /// </summary>
        public static readonly string M051 =
            "選択中の仕訳が未確定、または編集不可等の状態のためアップロードできません。\r\n\r\n弥生会計（やよいの青色申告）の状態を確認してください。";
        /// <summary>
        ///_API402　アップロード用ボタンの表示時
        /// </summary>
        public static readonly string M052 = "弥生会計 オンラインの仕訳には証憑を登録できません。";
        /// <summary>
        ///_API500 　アップロード用ボタンの表示時
        /// </summary>
        public static readonly string M053 =
            "証憑をアップロードできません。\r\n通信エラーが発生したか、ログイン中の弥生IDでは利用できない可能性があります。\r\n［スマート取引取込］が正常に起動できるか、確認してください。";
        /// <summary>
        /// API1100 状態区分が1,3の時
        /// </summary>
        public static readonly string M054 = "この仕訳には証憑をアップロードできません。\r\nスマート証憑管理に別の証憑がアップロードされています。\r\nスマート証憑管理で証憑を差し替えてください。詳しくは以下を参照してください。";

        /// <summary>
        /// Caption for the link that goes with M054, whose text ends by pointing the reader to the
        /// material below it. The caption and M054_LINK_URL are separate fields, so changing one
        /// does not change the other, and both have to stay in step with M054.
        /// </summary>
        public static readonly string M054_LINK = "製品サポートページ";

        /// <summary>
        /// Target opened for the M054_LINK caption. Like the other links in this class it is a
        /// fixed absolute address, so the support page location is compiled into the viewer.
        /// </summary>
        public static readonly string M054_LINK_URL = "https://support.vendor.example/ydt/common/myportal/Q2mmr7K7";
        /// <summary>
        /// まとめ仕訳
        /// </summary>
        public static readonly string M055 = "まとめ仕訳には証憑をアップロードすることはできません。";
        /// <summary>
        /// API1080 通信系異常
        /// </summary>
        public static readonly string M056 = "この仕訳には証憑をアップロードできません。\r\n既に削除されているかアクセス権がありません。";
        /// <summary>
        /// 不明なエラー
        /// </summary>
        public static readonly string M057 = "不明なエラーが発生しました。\r\nこの仕訳には証憑をアップロードできません。";
        /// <summary>
        /// 状態区分が1の時　管理者が同一の弥生IDに移行したために証憑のアップロードが出来ない（新）
        /// </summary>
        public static readonly string M058 = "この仕訳には証憑をアップロードできません。\r\nスマート取引取込に別の証憑がアップロードされています。\r\nスマート取引取込で証憑を差し替えてください。";

        /// <summary>
        /// 既定のブラウザの起動に失敗しました。
        /// </summary>
        public static readonly string M059 = "既定のブラウザの起動に失敗しました。";


        #endregion

        #region  不備報告系
        /// <summary>
        /// 400エラー
        /// </summary>
        public static readonly string M101 =
            "不備報告を登録するには弥生IDでのログインが必要です。\r\nマイポータルから弥生IDでログインしてください。";

        /// <summary>
        /// 500エラー
        /// </summary>
        public static readonly string M102 = "不備報告の登録に失敗しました。\r\nインターネットの接続を確認してください。";

        /// <summary>
        /// 通信エラー
        /// </summary>
        public static readonly string M103 = "不備報告の登録に失敗しました。\r\nインターネットの接続を確認してください。";

        /// <summary>
        /// 不備報告の種別が異なるなど
        /// </summary>
        public static readonly string M104 = "不備報告の登録に失敗しました。";

        /// <summary>
        /// 報告者IDエラー
        /// </summary>
        public static readonly string M105 = "不備報告の登録に失敗しました。\r\nログイン中の弥生IDでは登録できない可能性があります。";

        /// <summary>
        /// 503
        /// </summary>
        public static readonly string M106 =
            "不備報告の登録に失敗しました。\r\n現在メンテナンス中のため時間をおいてお試しください。";

        /// <summary>
        /// 504、コード取得ができないとき
        /// </summary>
        public static readonly string M107 = "不備報告の登録に失敗しました。\r\n時間をおいてお試しください。 ";

        /// <summary>
        /// 不備内容未選択
        /// </summary>
        public static readonly string M108 = "不備内容を選択してください。";

        /// <summary>
        /// 450
        /// </summary>
        public static readonly string M109 = "ご意見ありがとうございました。\r\n\r\nいただいた報告内容は入力精度の向上に活用させていただきます。\r\nなおご報告いただいた内容に個別の返信はできかねますのでご了承ください。";
        #endregion

        #region 証憑エラーメッセージ文字列
        // 証憑エラーがあるときにメッセージ情報を追加して置く

        /// <summary>
        /// 証憑エラーメッセージ文字列
        /// </summary>
        public static readonly Dictionary<int, string> VOUCHER_ERROR_TYPE_MESSAGE_DIC = new Dictionary<int, string>
            {
                {(int) ErrorType.Excluded, M006},
                {(int) ErrorType.TypeDifference, M007}
            };
        #endregion


        /// <summary>
        /// 印刷に失敗しました。
        /// </summary>
        public static readonly string M014 = "印刷に失敗しました。プリンターの状況を確認してください。";

        /// <summary>
        /// An int rather than message text, placed in the dialog-message region only by its
        /// position. It has no summary, so its meaning depends on the code that reads it.
        /// </summary>
        public static readonly int DWDATA_KAIKEI = 16;

        #endregion ダイアログメッセージ
    }
}
