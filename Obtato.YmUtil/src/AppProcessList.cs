using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Obtato.IxroTo;

namespace Obtato.YmUtil
{
    /// <summary>
    /// 起動中のプログラムです。
    /// </summary>
    public class ExeData
    {
        /// <summary>実行ファイルのパス</summary>
        public string ExePath { get; set; }

        /// <summary>利用者に見せる名前 (ファイルの説明)。"[hidden]" で始まる名前は一覧に出しません。</summary>
        public string ExeJapaneseName { get; set; }
    }

    /// <summary>
    /// 起動中の製品のプログラムを調べます。製品は導入済みモジュールのうち実行ファイルのパス (ExePath) を持つものです。
    /// </summary>
    public static class AppProcessList
    {
        public static IEnumerable<ExeData> GetRunningProductApps()
        {
            var exePaths = InstalledModule.LoadFromRegistry(m => !string.IsNullOrEmpty(m.ExePath))
                .Select(m => Path.GetFullPath(m.ExePath)).ToList();
            var result = new List<ExeData>();
            foreach (var process in Process.GetProcesses())
            {
                try
                {
                    string path = process.MainModule.FileName;
                    if (exePaths.Contains(Path.GetFullPath(path), StringComparer.OrdinalIgnoreCase))
                    {
                        string name = FileVersionInfo.GetVersionInfo(path).FileDescription;
                        result.Add(new ExeData { ExePath = path, ExeJapaneseName = string.IsNullOrEmpty(name) ? Path.GetFileName(path) : name });
                    }
                }
                catch (Exception)
                {
                    // 終了したプロセスや、読めないプロセスは飛ばします。
                }
                finally
                {
                    process.Dispose();
                }
            }
            return result;
        }
    }
}
