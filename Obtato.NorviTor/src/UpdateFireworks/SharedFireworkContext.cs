/*
 * Wraps the status file shared by all products, which lives in the common update folder without a
 * product subfolder.
 */
using System;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.YmUtil.Toolkit;

namespace Obtato.NorviTor.UpdateFireworks
{
    public class SharedFireworkContext
    {
        /// <summary>
        /// 共通更新情報
        /// </summary>
        private CommonUpdateStatusInfoFile updateStatus;

        public SharedFireworkContext()
        {
            // The file is opened if present, and otherwise a new status bound to the same folder
            // is used.
            string dir = FilePath.GetObtatoAppDataDir("YmUpdate");
            updateStatus = CommonUpdateStatusInfoFile.Open(dir);
            if (updateStatus == null)
            {
                updateStatus = new CommonUpdateStatusInfoFile(dir);
            }
        }

        public bool IsConnectionRestraintForUpdateNotification()
        {
            return updateStatus.IsConnectionRestraintForUpdateNotification();
        }

        public void SaveCommonUpdateStatusInfo()
        {
            // Every save stamps the urgent-received time with the current UTC time, including
            // saves that only record a version.
            updateStatus.UrgencyReceivedUtcDateTime = DateTime.UtcNow;
            updateStatus.Save();
        }

        public void SaveCommonUpdateStatusInfo(string selfUpdateVersion)
        {
            updateStatus.SelfupdateLatestVersion = selfUpdateVersion;
            SaveCommonUpdateStatusInfo();
        }
        public Version GetSelfupdateLatestVersion()
        {
            // Returns null when no version has been saved. A malformed stored string makes new
            // Version throw.
            if (!String.IsNullOrEmpty(updateStatus.SelfupdateLatestVersion))
            {
                return new Version(updateStatus.SelfupdateLatestVersion);
            }

            return null;
        }
    }
}
