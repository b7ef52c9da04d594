using System;
using log4net;

namespace WebInstallerClient {
    /// <summary>
    /// 会計ソフトから渡されたコマンドライン引数ただひとつ
    /// 「モジュールURL,モジュールID,ファイルサイズ」または「最新モジュールリストの保存先フォルダ」
    /// </summary>
    public class CommandLineParameter {
        public string commandLine { get; private set; }
        public string moduleURL { get; set; }
        public string moduleID { get; set; }
        public uint fileSize { get; set; }
        public string latestModuleListPath { get; set; }
        public bool bParamSingle { get; set; }

        /// <summary>
        /// コマンドライン解析
        /// </summary>
        /// <returns>不正な引数ならfalse</returns>
        public bool Parse(string[] args) {
            var logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName);

            if (args.Length == 0) {
                logger.Error("コマンドライン引数なし");
                return false;
            }

            commandLine = args[0].ToString();
            var cmdsplit = commandLine.Split(',');
            if(cmdsplit.Length == 3) {
                bParamSingle = false;
                moduleURL = cmdsplit[0].Trim();
                moduleID = cmdsplit[1].Trim();
                if (moduleID.Length != 10) {
                    logger.ErrorFormat("ModuleID不正:{0}", moduleID);
                    return false;
                }
                uint fileSize_;
                if (UInt32.TryParse(cmdsplit[2].Trim(), out fileSize_)) {
                    this.fileSize = fileSize_;
                } else {
                    logger.ErrorFormat("ファイルサイズ不正:{0}", cmdsplit[2]);
                    return false;
                }
            }else if(cmdsplit.Length == 1){
                bParamSingle = true;
                latestModuleListPath = cmdsplit[0].Trim();
            } else {
                logger.ErrorFormat("コマンドライン引数不正:{0}", commandLine);
                return false;
            }
            return true;
        }
    }
}
