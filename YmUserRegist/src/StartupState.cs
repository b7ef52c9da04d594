/*
 * Parses the command-line arguments once, in the constructor, into a launch mode and an optional
 * serial number; both are read-only afterwards. The mode is LoginSuggest when any argument equals
 * Resources.SuggestParam ignoring case. Otherwise it is UserRegistration, including for null or
 * empty arguments. The serial number is taken from the first argument made of /s: or /S: followed
 * by four letters and seven digits.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Obtato.UserRegistration.Properties;

namespace Obtato.UserRegistration
{
    /// <summary>
    /// 起動時の状態を表す
    /// </summary>
    internal class StartupState
    {
        /// <summary>
        /// 起動時の状態を初期化する
        /// </summary>
        /// <param name="args">引数</param>
        public StartupState(string[] args)
        {
            Mode = GetApplicationMode(args);
            SerialNumber = GetSerialNumber(args);
        }

        /// <summary>
        /// アプリケーションの起動モードを取得する
        /// </summary>
        public ApplicationMode Mode { get; private set; }

        /// <summary>
        /// シリアル番号を取得する
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// 引数からアプリケーションの起動モードを取得する
        /// </summary>
        /// <param name="args">引数</param>
        /// <returns>引数から取得したアプリケーションの起動モード</returns>
        private ApplicationMode GetApplicationMode(string[] args)
        {
            // 引数が無い場合はユーザー登録
            if (args == null || args.Length == 0)
            {
                return ApplicationMode.UserRegistration;
            }

            // ログイン提案画面起動オプション
            string option = args.FirstOrDefault(a => string.Equals(a, Resources.SuggestParam, StringComparison.CurrentCultureIgnoreCase));
            // The string is non-empty only when a matching argument was found, because
            // FirstOrDefault returns null otherwise.
            if (!string.IsNullOrEmpty(option))
            {
                return ApplicationMode.LoginSuggest;
            }

            return ApplicationMode.UserRegistration;
        }

        /// <summary>
        /// 指定された引数からシリアル番号を取得する
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        /// <returns>シリアル番号。
        /// 指定されていない場合はnull</returns>
        private string GetSerialNumber(string[] args)
        {
            if (args == null || args.Length == 0)
            {
                return null;
            }

            // The anchors require the whole argument to match. "/s:abcd1234567" matches, while an
            // eighth digit or any trailing text makes it fail.
            Regex regex = new Regex("^/(s|S):(?<sn>[a-zA-Z]{4}[0-9]{7})$");
            // Only the first matching argument is used; any later serial options are ignored.
            string option = args.FirstOrDefault(a => regex.IsMatch(a));

            if (!string.IsNullOrEmpty(option))
            {
                Match match = regex.Match(option);
                if (!match.Success)
                {
                    return null;
                }

                // The letters are upper-cased, so "/s:abcd1234567" and "/S:ABCD1234567" both yield
                // "ABCD1234567".
                return match.Groups["sn"].Value.ToUpper();
            }

            return null;
        }
    }
}
