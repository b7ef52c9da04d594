/*
 * Writes a consumption-tax settings record as XML into a spool folder read from the local-machine
 * registry, merging it with any file already stored for the same office. Save builds the file path
 * and tries UpdateFile first, which opens the file with retries, deserializes it, merges stored
 * years with the input through UpdateDoc and rewrites the file. If any of that fails, it falls
 * back to CreateNew, which overwrites the file with the input alone. Failures are logged, and
 * those the user should see leave a text in ErrorMessage, which stays empty otherwise.
 * IsValidInputData is also called by the caller before Save, to check that the years form an
 * unbroken sequence.
 */
using Obtato.Kaikei.ShohizeiExport.Properties;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace Obtato.Kaikei.ShohizeiExport
{
    /// <summary>
    /// 消費税精算書XMLを出力するクラス
    /// </summary>
    public class Exporter
    {
        /// <summary>
        /// ログオブジェクト
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// 会計情報 spool フォルダ格納場所取得用レジストリーキー
        /// </summary>
        private const string KEY_NAME = @"SOFTWARE\Obtato";
        /// <summary>
        /// 会計情報 spool フォルダ格納場所取得用レジストリー値
        /// </summary>
        private const string VAL_NAME = "ObtatoSpoolFolder";

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 消費税精算書XMLを出力するクラスのコンストラクタ
        /// </summary>
        /// <param name="logger">ログ出力クラス</param>
        public Exporter(ILog logger)
        {
            this._logger = logger;
            // Starts empty so the caller can tell that no step left a user-facing message; Open,
            // CreateNew's access failure and Write are what set it.
            this.ErrorMessage = string.Empty;
        }

        /// <summary>
        /// 会計ソフトに設定情報を書き出す
        /// </summary>
        /// <param name="inputData">入力情報</param>
        /// <returns>正常に出力されたらtrue そうでなければfalse</returns>
        public bool Save(ObtatoKaikeiShohizeiConfig inputData)
        {
            _logger.Info(Resources.LogMsg_StartSaveShohi);

            // Null and empty both mean the registry lookup failed; ErrorMessage is left empty
            // here, so this failure is only logged and no dialog follows.
            string spoolFolderPath = GetSpoolFolderPath();
            if (string.IsNullOrEmpty(spoolFolderPath))
            {
                _logger.Error(Resources.LogMsg_OutputFolderNotFound);
                return false;
            }

            // The file name is the raw hex office name in braces followed by the office GUID, so
            // hex ABCD and GUID g1 give {ABCD}g1.xml under the Shohizei subfolder; JigyoshoMeiHex
            // comes only from the command line and is never read back from the XML.
            StringBuilder guid = new StringBuilder();
            guid.Append("{");
            guid.Append(inputData.JigyoshoMeiHex);
            guid.Append("}");
            guid.Append(inputData.JigyoshoGuid);
            string path = string.Format(@"{0}\Shohizei\{1}.xml", spoolFolderPath, guid.ToString());

            // An existing file is merged rather than replaced, so stored years that are absent
            // from this input are kept.
            if (File.Exists(path))
            {
                if (UpdateFile(path, inputData))
                {
                    return true;
                }
                // 失敗したら新規作成を試みる
            }
            // Reached for a new file or after a failed update; FileMode.Create truncates whatever
            // is there, so stored years that could not be opened, read or merged are lost.
            return CreateNew(path, inputData);
        }

        /// <summary>
        /// 年度情報が有効であることを確認する
        /// </summary>
        /// <param name="checkNendo">チェック対象の年度情報</param>
        /// <returns>チェック対象年度情報が有効ならtrue, 不正ならfalse</returns>
        public bool IsValidInputData(List<NendoInfo> checkNendo)
        {
            // Compares each neighbouring pair, so an empty or single-item list passes; the list
            // must already be ordered by year ID.
            for (int i = 0; i < checkNendo.Count - 1; i++)
            {
                // 年度ID(0001 0002 0003 などが)連番でなければエラー
                if (int.Parse(checkNendo[i].NendoId) + 1 != (int.Parse(checkNendo[i + 1].NendoId)))
                {
                    // IDs are compared as integers, so 0001 then 0002 (1 and 2) pass while 0001
                    // then 0003 fail; a null or non-numeric ID makes int.Parse throw instead of
                    // returning false.
                    return false;
                }

                // 次の年度の期首が当年度の期末の翌日であることを確認する
                DateTime kimatsu = DateTime.ParseExact(checkNendo[i].Kimatsu, "yyyyMMdd", DateTimeFormatInfo.InvariantInfo).AddDays(1);
                // The day after Kimatsu is re-formatted as yyyyMMdd with invariant digits so it
                // can be compared with the next Kishu as text; AddDays carries month and year
                // ends, so a period ending on the 31st of a month must be followed by one starting
                // on the 1st of the next. A Kimatsu not in that format throws.
                string tomorrow = string.Format("{0:D4}{1:D2}{2:D2}", kimatsu.Year, kimatsu.Month, kimatsu.Day);
                if (string.Compare(tomorrow, checkNendo[i + 1].Kishu, true) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 会計事務所情報のspoolフォルダへの出力先パスを取得する
        /// </summary>
        /// <returns>フォルダ出力先パス</returns>
        private string GetSpoolFolderPath()
        {
            string jigyoSyoSpoolFolderPath = string.Empty;
            try
            {
                // A missing key makes OpenSubKey return null and the next line throw, and a
                // non-string value makes the cast throw; either is caught below and the empty
                // string is returned. A missing value yields null.
                RegistryKey jigyoSyoSpoolFolderPathRegKey = Registry.LocalMachine.OpenSubKey(KEY_NAME);
                jigyoSyoSpoolFolderPath = (string)jigyoSyoSpoolFolderPathRegKey.GetValue(VAL_NAME);
                jigyoSyoSpoolFolderPathRegKey.Close();
            }
            catch (Exception e)
            {
                this._logger.Error(e);
            }

            return jigyoSyoSpoolFolderPath;
        }
        /// <summary>
        /// 既存データと入力データとを合わせて年度情報を更新する
        /// </summary>
        /// <param name="loaded">ファイルから読み出したデータ</param>
        /// <param name="input">ユーザーが入力したデータ</param>
        /// <returns>合わせて更新されたデータ</returns>
        internal ObtatoKaikeiShohizeiConfig UpdateDoc(ObtatoKaikeiShohizeiConfig loaded, ObtatoKaikeiShohizeiConfig input)
        {
            // Builds a fresh object: office fields come from the input, and the stored years are
            // copied into a new list, so removing and adding below does not change loaded's list.
            ObtatoKaikeiShohizeiConfig updated = new ObtatoKaikeiShohizeiConfig();
            updated.NendoInfo = new List<NendoInfo>();
            updated.JigyoshoGuid = input.JigyoshoGuid;
            updated.JigyoshoMei = input.JigyoshoMei;
            updated.FileName = input.FileName;
            updated.NendoInfo = loaded.NendoInfo.ToList();
            foreach (NendoInfo inputNendo in input.NendoInfo)
            {
                // 対象の年度情報が保存されていたら、先に削除しておく
                NendoInfo removeTarget = updated.NendoInfo.Find(val => { return val.NendoId == inputNendo.NendoId; });
                // An input year replaces the stored year with the same ID as a whole; stored years
                // with other IDs stay.
                if (removeTarget != null)
                {
                    updated.NendoInfo.Remove(removeTarget);
                }
                // Input years are copied so the returned object shares no year instances with
                // input.
                updated.NendoInfo.Add(CopyNendoInfo(inputNendo));
            }

            // Sorts by ID as text, which matches numeric order only while all IDs have the same
            // width, such as zero-padded 0001 to 0003.
            updated.NendoInfo = updated.NendoInfo.OrderBy(val => { return val.NendoId; }).ToList();

            // 年度情報を参照しやすいようにソートしたデータから、エラーチェックする
            if (!IsValidInputData(updated.NendoInfo))
            {
                _logger.Warn(Resources.LogMsg_DeleteOrgData);
                // If the merged years break the sequence, the stored years are dropped and only
                // the input is written; the input itself already passed the same check in Main.
                return input;
            }
            return updated;
        }

        /// <summary>
        /// spool file を新規作成する
        /// </summary>
        /// <param name="path">出力先</param>
        /// <param name="inputData">入力データ</param>
        /// <returns>正常に出力されたらtrue そうでなければfalse</returns>
        private bool CreateNew(string path, ObtatoKaikeiShohizeiConfig inputData)
        {
            _logger.Info(Resources.LogMsg_FileNewCreate);

            FileStream fileStream;
            try
            {
                // CreateDirectory does nothing if the folder already exists; a folder that can't be
                // made fails like the file.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // FileMode.Create truncates an existing file; write-only access is enough because
                // nothing is read back.
                fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
            }
            catch (UnauthorizedAccessException e)
            {
                _logger.Error(Resources.LogMsg_UnauthorizedAccess, e);
                // Only an access error gets a user-facing message; other failures to open are just
                // logged.
                this.ErrorMessage = Resources.Msg_UnauthorizedAccess;
                return false;
            }
            catch (Exception e)
            {
                _logger.Error(Resources.LogMsg_WriteFailed, e);
                return false;
            }

            // Write catches its own exceptions, so the stream is closed here on both outcomes.
            bool isWriteDone = Write(fileStream, inputData);
            fileStream.Close();
            return isWriteDone;
        }

        /// <summary>
        /// 更新データをspool fileに書き出す
        /// </summary>
        /// <param name="path">出力先パス</param>
        /// <param name="inputData">ユーザーが入力したデータ</param>
        /// <returns>正常に出力されたらtrue そうでなければfalse</returns>
        private bool UpdateFile(string path, ObtatoKaikeiShohizeiConfig inputData)
        {
            FileStream fileStream;
            bool isWriteDone = false;
            // Open already retries and sets ErrorMessage on failure; returning false lets Save try
            // CreateNew.
            if (!this.Open(path, FileMode.Open, out fileStream))
            {
                return false;
            }

            ObtatoKaikeiShohizeiConfig loadedData;
            // If the file cannot be deserialized, isWriteDone stays false, the stream is closed
            // below and Save falls back to CreateNew.
            if (this.Load(fileStream, out loadedData))
            {
                _logger.Info(Resources.LogMsg_FileUpdate);
                fileStream.Close();
                // The read stream is closed and the file reopened with FileMode.Create so the
                // merged XML replaces the old content instead of being written after the read
                // position.
                if (!this.Open(path, FileMode.Create, out fileStream))
                {
                    return false;
                }

                isWriteDone = this.Write(fileStream, this.UpdateDoc(loadedData, inputData));
            }

            fileStream.Close();
            return isWriteDone;
        }

        /// <summary>
        /// 年度情報のハードコピーを作成する
        /// </summary>
        /// <param name="src">ハードコピーする年度情報</param>
        /// <returns>コピーした年度情報</returns>
        private NendoInfo CopyNendoInfo(NendoInfo src)
        {
            // Copies every NendoInfo property one by one; a property added to NendoInfo must be
            // added here too or it is dropped during a merge.
            return new NendoInfo
            {
                NendoId = src.NendoId,
                Kishu = src.Kishu,
                Kimatsu = src.Kimatsu,
                Jigyoshakubun = src.Jigyoshakubun,
                KazeiHoshiki = src.KazeiHoshiki,
                KanikazeiJigyoKubun = src.KanikazeiJigyoKubun,
                KeiriHoshiki = src.KeiriHoshiki,
                TanaoroshiShisan = src.TanaoroshiShisan,
                Heiyo5Per = src.Heiyo5Per,
                Heiyo8Per = src.Heiyo8Per,
                KazeiKikanKaishibi = src.KazeiKikanKaishibi,
            };
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="fileMode">ファイルモード</param>
        /// <param name="fileStream">開いたファイルストリーム</param>
        /// <returns>開けたらtrue そうでなければfalse</returns>
        private bool Open(string path, FileMode fileMode, out FileStream fileStream)
        {
            string errMsg = Resources.Msg_ReadWriteErr;
            // Tries up to 10 times, sleeping 100 ms after each IOException (a sharing violation or
            // a missing file), so a locked file is waited on for about one second; access errors
            // and any other error stop at once.
            for (int i = 1; i <= 10; i++)
            {
                try
                {
                    fileStream = new FileStream(path, fileMode, FileAccess.ReadWrite);
                    return true;
                }
                catch (IOException e)
                {
                    _logger.Error(string.Format(Resources.LogMsg_FileNotOpenedRetry, i), e);
                    Thread.Sleep(100);
                }
                catch (UnauthorizedAccessException e)
                {
                    _logger.Error(Resources.LogMsg_UnauthorizedAccess, e);
                    // Replaces the generic read/write message with the access message shown to the
                    // user.
                    errMsg = Resources.Msg_UnauthorizedAccess;
                    break;
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                    break;
                }
            }

            _logger.Error(Resources.LogMsg_FileNotOpened);
            // Set on every failed open, so Main shows a dialog for this case.
            this.ErrorMessage = errMsg;
            fileStream = null;
            return false;
        }

        /// <summary>
        /// 自分自身の情報に、設定情報をロードする
        /// </summary>
        /// <param name="fileStream">設定情報ファイルストリーム</param>
        /// <param name="loadedData">ファイルから読み出したデータ</param>
        /// <returns>ロード成功 true, ロード失敗 false</returns>
        private bool Load(FileStream fileStream, out ObtatoKaikeiShohizeiConfig loadedData)
        {
            try
            {
                // Any deserialization error, such as malformed XML or a different root element, is
                // logged and reported as false with a null result.
                XmlSerializer serializer = new XmlSerializer(typeof(ObtatoKaikeiShohizeiConfig));
                loadedData = (ObtatoKaikeiShohizeiConfig)serializer.Deserialize(fileStream);
                return true;
            }
            catch (Exception e)
            {
                _logger.Error(Resources.LogMsg_CannotReadFile, e);
            }
            loadedData = null;
            return false;
        }

        /// <summary>
        /// ShohizeiSetteiFile にシリアル化（XMLファイルに出力）する
        /// </summary>/// <param name="fileStream">設定情報ファイル</param>
        /// <param name="configData">XMLに変換するデータ</param>
        /// <returns>シリアル化成功 true, シリアル化失敗 false</returns>
        private bool Write(FileStream fileStream, ObtatoKaikeiShohizeiConfig configData)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ObtatoKaikeiShohizeiConfig));
                // Writes from the stream's current position; callers pass a stream opened with
                // FileMode.Create, so the file holds only this document, without JigyoshoGuid and
                // JigyoshoMeiHex, which are marked XmlIgnore.
                serializer.Serialize(fileStream, configData);
                _logger.Info(string.Format(Resources.LogMsg_WriteComplete, configData.JigyoshoGuid));
                return true;
            }
            catch (Exception e)
            {
                _logger.Error(Resources.LogMsg_WriteFailed, e);
                // Overwrites any message an earlier step left with the generic read/write message.
                ErrorMessage = Resources.Msg_ReadWriteErr;
                return false;
            }
        }
    }
}
