using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Reflection;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// CCProxyからのログ出力ブリッジ
    /// </summary>
    internal static class MPLogger
    {
        /// <summary>
        /// メソッドの取得に使用するクラス名
        /// </summary>
        private static readonly string LoggerClass
            = "Obtato.MessageCenter.Client.Log.LoggerExtRef";

        /// <summary>
        /// CCProxyのファイルフルパス
        /// </summary>
        /// <remarks>
        /// デバックプロジェクト、インストール後のどちらでも動くようにCCProxyのファイルフルパスを
        /// 指定する。
        /// </remarks>
        private static string ModulePath
        {
            get
            {
                // The logger type is loaded from the running executable, so logging only works
                // when that executable defines LoggerExtRef.
                return System.Windows.Forms.Application.ExecutablePath;
            }
        }

        /// <summary>
        /// 指定した名前のstaticメソッドの取得
        /// </summary>
        /// <param name="name">静的メソッド名</param>
        /// <returns>取得したメソッド</returns>
        /// <remarks>
        /// 取得したメソッドの使用時はnullを指定してinvokeすること
        /// </remarks>
        private static MethodInfo GetMethodInfo(string name)
        {
            // Assembly.LoadFile and reflection run on every log call. Any failure, such as a
            // missing type or method, surfaces as an exception that the callers swallow.
            return Assembly.LoadFile(ModulePath).GetType(LoggerClass).GetMethod(name,
                BindingFlags.Public | BindingFlags.Static);
        }

        /// <summary>
        /// ログ出力可判定
        /// </summary>
        /// <remarks>
        /// CommunicationCenter.exeのみログ出力を許可する。
        /// これは、複数のアプリケーションが同じログを機械学習サーバに送ると、
        /// サーバの負荷が増大してしまうため。
        /// </remarks>
        private static bool IsMyPortalProcess
        {
            get
            {
                // A new validator is built on every call, so the process check is repeated each
                // time a log entry is written.
                ICommunicationCenterProcessValidator validator = new CommunicationCenterProcessValidator();
                return validator.IsCommunicationProcess;
            }
        }

        /// <summary>
        /// ログ出力、Information（手続の開始・成功）
        /// </summary>
        /// <param name="mainCode">
        /// ログ出力箇所のクラスやメソッドに対応する大項目コード
        /// </param>
        /// <param name="subCode">ログ出力箇所の中項目コード</param>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="ex">
        /// ログ出力する例外。ない場合は指定しない。
        /// （アクセス違反や書き込みエラーなど）
        /// </param>
        public static void Info(int mainCode, int subCode, string message,
            System.Exception ex = null)
        {
            try
            {
                // Any process other than CommunicationCenter drops logs silently, so the server is
                // not sent duplicate logs from multiple applications.
                if (!IsMyPortalProcess)
                    return;

                MethodInfo method = GetMethodInfo("Info");
                // The target must be public static with the signature (int, int, string,
                // Exception). A mismatch throws, and the exception is ignored.
                method.Invoke(null, new object[] { mainCode, subCode, message, ex });
            }
            catch
            {
                // ignore.
            }
        }

        /// <summary>
        /// ログ出力、Information（手続の開始・成功）
        /// </summary>
        /// <param name="mainCode">
        /// ログ出力箇所のクラスやメソッドに対応する大項目コード
        /// </param>
        /// <param name="subCode">ログ出力箇所の中項目コード</param>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="ex">
        /// ログ出力する例外。ない場合は指定しない。
        /// （アクセス違反や書き込みエラーなど）
        /// </param>
        public static void Info(MCodeMain mainCode, MCodeSub subCode,
            string message, System.Exception ex = null)
        {
            // Converts the enum codes to int and delegates, so the same filtering and reflection
            // path applies.
            Info((int)mainCode, (int)subCode, message, ex);
        }

        /// <summary>
        /// ログ出力、Fatal（プロセスの稼働が継続不可能な障害）
        /// </summary>
        /// <param name="mainCode">
        /// ログ出力箇所のクラスやメソッドに対応する大項目コード
        /// </param>
        /// <param name="subCode">ログ出力箇所の中項目コード</param>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="ex">
        /// ログ出力する例外。ない場合は指定しない。
        /// （アクセス違反や書き込みエラーなど）
        /// </param>
        public static void Fatal(int mainCode, int subCode, string message,
            System.Exception ex = null)
        {
            try
            {
                if (!IsMyPortalProcess)
                    return;

                MethodInfo method = GetMethodInfo("Fatal");
                // Logging never throws to the caller, even for Fatal.
                method.Invoke(null, new object[] { mainCode, subCode, message, ex });
            }
            catch
            {
                // ignore.
            }
        }

        /// <summary>
        /// ログ出力、Error（リトライ可能なエラー・ユーザーにエラー通知を表示したり、エラーログを記録する場合）
        /// </summary>
        /// <param name="mainCode">
        /// ログ出力箇所のクラスやメソッドに対応する大項目コード
        /// </param>
        /// <param name="subCode">ログ出力箇所の中項目コード</param>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="ex">
        /// ログ出力する例外。ない場合は指定しない。
        /// （アクセス違反や書き込みエラーなど）
        /// </param>
        public static void Error(int mainCode, int subCode, string message,
            System.Exception ex = null)
        {
            try
            {
                if (!IsMyPortalProcess)
                    return;

                MethodInfo method = GetMethodInfo("Error");
                method.Invoke(null, new object[] { mainCode, subCode, message, ex });
            }
            catch
            {
                // ignore.
            }
        }

        /// <summary>
        /// ログ出力、Error(列挙型のコード)
        /// </summary>
        public static void Error(MCodeMain mainCode, MCodeSub subCode,
            string message, System.Exception ex = null)
        {
            Error((int)mainCode, (int)subCode, message, ex);
        }
        /// <summary>
        /// ログ出力、Warn（リトライ可能なエラー・ユーザーにエラー通知を表示したり、エラーログを記録する場合）
        /// </summary>
        /// <param name="mainCode">
        /// ログ出力箇所のクラスやメソッドに対応する大項目コード
        /// </param>
        /// <param name="subCode">ログ出力箇所の中項目コード</param>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="ex">
        /// ログ出力する例外。ない場合は指定しない。
        /// （アクセス違反や書き込みエラーなど）
        /// </param>
        public static void Warn(int mainCode, int subCode, string message,
            System.Exception ex = null)
        {
            try
            {
                if (!IsMyPortalProcess)
                    return;

                MethodInfo method = GetMethodInfo("Warn");
                method.Invoke(null, new object[] { mainCode, subCode, message, ex });
            }
            catch
            {
                // ignore.
            }
        }

        /// <summary>
        /// ログ出力、Debug（開発中のデバック、仕様で使われているテーブルの説明などを記録して検証に利用する場合）
        /// </summary>
        /// <param name="mainCode">
        /// ログ出力箇所のクラスやメソッドに対応する大項目コード
        /// </param>
        /// <param name="subCode">ログ出力箇所の中項目コード</param>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="ex">
        /// ログ出力する例外。ない場合は指定しない。
        /// （アクセス違反や書き込みエラーなど）
        /// </param>
        public static void Debug(int mainCode, int subCode, string message,
            System.Exception ex = null)
        {
            try
            {
                if (!IsMyPortalProcess)
                    return;

                MethodInfo method = GetMethodInfo("Debug");
                method.Invoke(null, new object[] { mainCode, subCode, message, ex });
            }
            catch
            {
                // ignore.
            }
        }
    }
}
