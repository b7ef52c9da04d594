/*
 * Counts failed share-add attempts per login user and, after too many within a sliding window,
 * blocks further attempts until a stored time, keeping the state in one XML file. Limits come from
 * resource strings and fall back to 5 attempts, a 10-minute window and a 60-minute lock when a
 * value is missing, not a number or not positive. Each public operation reads the file again under
 * a static lock that orders callers within the process. SaveState reads it once more before
 * writing, so only the given user's entry is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("ShareAddLockStates")]
    public class YDShareAddLockState
    {
        private static readonly object StateFileSync = new object();
        public const string FILE_NAME = "YDShareAddLockState.Dat";
        private const int DefaultMaxInvalidAttempts = 5;
        private const int DefaultAttemptCountPeriodMinutes = 10;
        private const int DefaultLockDurationMinutes = 60;

        public YDShareAddLockState()
        {
            States = new List<UserShareAddLockState>();
        }

        [XmlElement("State")]
        public List<UserShareAddLockState> States { get; set; }

        private static int GetMaxAttempts()
        {
            int value;
            // A failed parse or a value of 0 or less gives the default; for example "0" yields 5.
            return int.TryParse(Properties.Resource.ShareAddLock_MaxInvalidAttempts, out value) && value > 0
                ? value
                : DefaultMaxInvalidAttempts;
        }

        private static int GetCountPeriodMinutes()
        {
            int value;
            return int.TryParse(Properties.Resource.ShareAddLock_AttemptCountPeriodMinutes, out value) && value > 0
                ? value
                : DefaultAttemptCountPeriodMinutes;
        }

        private static int GetLockMinutes()
        {
            int value;
            return int.TryParse(Properties.Resource.ShareAddLock_LockDurationMinutes, out value) && value > 0
                ? value
                : DefaultLockDurationMinutes;
        }

        private static UserShareAddLockState LoadState(string loginUserId)
        {
            var data = FileUtility.Deserialize<YDShareAddLockState>(FILE_NAME) ?? new YDShareAddLockState();
            // User ids compare ordinally and case-sensitively. An unknown user gets a new entry
            // whose LockUntil is DateTime.MinValue, so it is never locked; adding it here writes
            // nothing to the file.
            var state = data.States.FirstOrDefault(s => s.LoginUserId == loginUserId);
            if (state == null)
            {
                state = new UserShareAddLockState
                {
                    LoginUserId = loginUserId
                };
                data.States.Add(state);
            }
            return state;
        }

        private static void SaveState(UserShareAddLockState state)
        {
            // The file is read again rather than reusing LoadState's object, and every entry for
            // this user is removed before the given one is added.
            var data = FileUtility.Deserialize<YDShareAddLockState>(FILE_NAME) ?? new YDShareAddLockState();
            data.States.RemoveAll(s => s.LoginUserId == state.LoginUserId);
            data.States.Add(state);
            FileUtility.Serialize(data, FILE_NAME);
        }

        public static string GetLoginUserId()
        {
            // Uses the first entry of AuthInfoList as the user id.
            return AppModel.Instance.Login.AuthInfoList[0].Id;
        }

        public static bool IsLocked(string loginUserId, out DateTime lockUntil)
        {
            lock (StateFileSync)
            {
                var state = LoadState(loginUserId);
                lockUntil = state.LockUntil;
                // Locked only while the current local time is before LockUntil; once that time
                // passes, the lock ends with no write needed.
                return DateTime.Now < lockUntil;
            }
        }

        public static string FormatLockUntil(DateTime lockUntil)
        {
            return lockUntil.ToString("yyyy/MM/dd HH:mm");
        }

        public static bool IsShareAddLockAttempt(bool isRegistered, Exception backgroundError)
        {
            // Only an operation that finished without a background error yet did not register
            // counts as a failed attempt.
            return backgroundError == null && !isRegistered;
        }

        public static bool AddFailedAttempt(string loginUserId)
        {
            lock (StateFileSync)
            {
                var state = LoadState(loginUserId);
                var now = DateTime.Now;
                // An attempt made while locked is neither counted nor saved, and false is
                // returned.
                if (now < state.LockUntil)
                {
                    return false;
                }

                var countPeriodStart = now.AddMinutes(-GetCountPeriodMinutes());
                // Drops attempts older than the window before counting. Example with defaults:
                // attempts at 10:00, 10:03, 10:05, 10:08 and 10:09 are five within 10 minutes, so
                // the fifth sets LockUntil to 11:09 and clears the list. Had the first one been at
                // 9:58, it would fall before 9:59 and be dropped, leaving four.
                state.FailedAttempts.RemoveAll(a => a.Time < countPeriodStart);
                state.FailedAttempts.Add(new ShareAddLockFailedAttempt { Time = now });
                var shouldApplyLock = false;
                if (state.FailedAttempts.Count >= GetMaxAttempts())
                {
                    state.LockUntil = now.AddMinutes(GetLockMinutes());
                    state.FailedAttempts.Clear();
                    shouldApplyLock = true;
                }
                SaveState(state);
                // True only for the attempt that starts a lock.
                return shouldApplyLock;
            }
        }
    }

    [Serializable]
    public class UserShareAddLockState
    {
        public UserShareAddLockState()
        {
            FailedAttempts = new List<ShareAddLockFailedAttempt>();
        }

        [XmlElement("LoginUserId")]
        public string LoginUserId { get; set; }

        /// <summary>
        /// The default, DateTime.MinValue, means never locked.
        /// </summary>
        [XmlElement("LockUntil", DataType = "dateTime")]
        public DateTime LockUntil { get; set; }

        [XmlArray("FailedAttempts")]
        [XmlArrayItem("Attempt")]
        public List<ShareAddLockFailedAttempt> FailedAttempts { get; set; }
    }

    [Serializable]
    public class ShareAddLockFailedAttempt
    {
        [XmlAttribute("time")]
        public DateTime Time { get; set; }
    }
}
