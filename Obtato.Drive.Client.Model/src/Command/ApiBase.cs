/*
 * Shared base for commands that call the file service: it holds the component names sent as each
 * request's Component, chooses the proxy, and wraps entities into request containers. Transfers of
 * contents are split by size against AppModel.Instance.BinaryBufferLimit: larger ones go through
 * the proxy's stream upload or download with the entity sent as XML text, smaller ones travel
 * inside the entity's FileData through ExecuteApi. Request trees are treated as single chains, and
 * GetTerminalEntity finds the entity an operation is about by following first children. Each
 * network path first calls SecurityProtocolUtil.SetTLS12.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Torrera.Transfer.Core;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// API基準クラス
    /// </summary>
    public abstract class ApiBase : CommandBase
    {
        /// <summary>バックグラウンドで動作するか</summary>
        protected bool _isBackground;

        /// <summary>ログインAPI名称</summary>
        public const string API_LOGIN = "WrapLoginComponent";
        
        /// <summary>ログアウトAPI名称</summary>
        public const string API_LOGOUT = "WrapLogoutComponent";

        /// <summary>ルートディレクトリ取得API名称</summary>
        public const string API_ROOT_SEARCH = "WrapRootSearchComponent";

        /// <summary>ファイルリストAPI名称</summary>
        public const string API_FILE_LIST = "WrapFileListComponent";

        /// <summary>共通情報取得API名称</summary>
        public const string API_COMMON_INFO = "WrapCommonInfoComponent";

        /// <summary>共通情報設定API名称</summary>
        public const string API_COMMON_SET = "WrapCommonSetComponent";

        /// <summary>ファイル登録API名称</summary>
        public const string API_FILE_UPDATE = "WrapFileUpdateComponent";

        /// <summary>ファイル情報取得API名称</summary>
        public const string API_FILE_INFO = "WrapFileInfoComponent";

        /// <summary>ファイル削除API名称</summary>
        public const string API_FILE_DELETE = "WrapFileDeleteComponent";

        /// <summary>ファイル移動API名称</summary>
        public const string API_FILE_MOVE = "WrapFileMoveComponent";

        /// <summary>ファイル公開設定API名称</summary>
        public const string API_FILE_RELEASE = "WrapFileReleaseComponent";

        /// <summary>ファイル名変更API名称</summary>
        public const string API_FILE_RENAME = "WrapFileRenameComponent";

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="isBackground">バックグラウンドで動作するか</param>
        public ApiBase(bool isBackground)
        {
            _isBackground = isBackground;
        }

        /// <summary>
        /// ファイルをストリームで受け取る
        /// </summary>
        /// <param name="entity">送信情報フォーマット</param>
        /// <param name="stream">受信ストリーム</param>
        /// <param name="proxy">通信用プロキシ</param>
        /// <returns>受信モデル</returns>
        /// <remarks>サイズの大きいものを受け取れます。直接ストリームに受信したデータが入るので、ファイルに入っているも同様です。</remarks>
        protected FileInfoBase ExecuteDownload(FileInfoBase entity, FileStream stream, IServiceBase proxy)
        {
            // Sizes are compared with >= here but with > in ExecuteUpload: with a limit of 1000, a
            // 1000-byte file is downloaded by stream but uploaded inline.
            FileInfoBase ret;

            // ダウンロードメソッドを利用してダウンロードを行う
            if (GetTerminalEntity(entity).FileSize >= AppModel.Instance.BinaryBufferLimit)
            {
                // https有効化を行う
                SecurityProtocolUtil.SetTLS12();

                // ダウンロードを行う
                var request = new MessageContainer();
                request.Component = "FileInfoMsgComponent";
                // The stream download carries the entity as XML text produced by GetEntityString
                // rather than as a typed request container.
                request.Parameter = GetEntityString(entity);

                // The proxy must also implement IMessageDownload; otherwise this cast throws
                // InvalidCastException.
                StreamContainer response = ((IMessageDownload)proxy).Download(request);
                try
                {
                    var buffer = new byte[8192];
                    int readSize = 0;
                    // Writing starts at position 0 of the caller's stream, and after Flush the
                    // position is set back to 0 so the caller can read the contents from the
                    // start.
                    stream.Seek(0, SeekOrigin.Begin);
                    while ((readSize = response.Buffer.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        stream.Write(buffer, 0, readSize);
                    }
                    stream.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                }
                finally
                {
                    // The response buffer is disposed even if copying fails; the entity is read
                    // afterwards from response.Parameter, which does not need the buffer.
                    if (response != null && response.Buffer != null)
                    {
                        response.Buffer.Dispose();
                    }
                }

                // エンティティに変換する
                ret = GetEntity(response);
            }
            else
            {
                // API呼び出しを行い結果を取得
                ret = (FileInfoBase)ExecuteApi(API_FILE_INFO, entity, proxy);

                // コンテンツはストリームにエンティティへは入れない
                stream.Seek(0, SeekOrigin.Begin);
                // Small files arrive inside FileData; the bytes are copied to the caller's stream,
                // and FileData is then cleared so the returned entity holds no second copy.
                stream.Write(ret.FileData, 0, ret.FileData.Length);
                stream.Flush();
                stream.Seek(0, SeekOrigin.Begin);
                ret.FileData = null;
            }

            return ret;
        }

        /// <summary>
        /// ファイルをストリームで送る
        /// </summary>
        /// <param name="entity">送信情報フォーマット</param>
        /// <param name="dataStream">送信ストリーム</param>
        /// <param name="proxy">通信用プロキシ</param>
        /// <returns>受信モデル</returns>
        /// <remarks>サイズの大きいものを送信できます。直接ストリームから発信されるので、ファイルに入っているも同様です。</remarks>
        protected FileInfoBase ExecuteUpload(FileInfoBase entity, FileStream dataStream, IServiceBase proxy)
        {
            // Rewinds first so the whole stream is sent, whatever position the caller left it at.
            dataStream.Seek(0, SeekOrigin.Begin);
            FileInfoBase ret;
            var logger = new Logger();
            logger.Info("アップロードを開始しました。"
                + " ファイルサイズ " + dataStream.Length.ToString() + "バイト"
                + "  ビッグサイズ閾値 " + AppModel.Instance.BinaryBufferLimit.ToString() + "バイト");
            // Streams longer than the limit use the stream upload; a stream of exactly the limit's
            // size goes inline through ExecuteApi.
            if (dataStream.Length > AppModel.Instance.BinaryBufferLimit)
            {
                // https有効化を行う
                SecurityProtocolUtil.SetTLS12();

                var request = new StreamContainer();
                request.Component = "FileUpdateMsgComponent";
                request.Parameter = GetEntityString(entity);
                // The caller's FileStream is used directly as the upload body, so its contents are
                // not copied into memory on this path.
                request.Buffer = dataStream;

                // アップロードを行う
                request = ((IMessageUpload)proxy).Upload(request);
                // request now holds the response, so this disposes the response's buffer before
                // its Parameter is parsed into the result entity.
                request.Buffer.Dispose();           // ここでストリームを破棄しておきたいから直だし
                ret = GetEntity(request);
            }
            else
            {
                // コンテンツはエンティティに入れる
                var buffer = new byte[dataStream.Length];
                // Reads the stream into one array of its full Length; the size check above keeps
                // this path to streams no larger than the limit.
                dataStream.Read(buffer, 0, (int)dataStream.Length);
                var terminalEntity = GetTerminalEntity(entity);
                // The contents go on the terminal entity, the one the operation is about, not on
                // the top of the tree.
                terminalEntity.FileData = buffer;

                // 通常通信でAPI呼び出しを行い結果を取得
                ret = (FileInfoBase)ExecuteApi(API_FILE_UPDATE, entity, proxy);

                // 受け取った値の調整
                ret.FileData = null;
                // FileData is cleared on both the response and the request after the call, so
                // neither tree keeps the bytes.
                terminalEntity.FileData = null;
                buffer = null;
            }

            // This end message is logged only when the upload returns without throwing.
            logger.Info("アップロードを終了しました。");
            return ret;
        }

        /// <summary>
        /// API呼び出しを実施する。
        /// </summary>
        /// <param name="apiName">api名称</param>
        /// <param name="param">パラメータ</param>
        /// <param name="proxy">通信用プロキシ</param>
        /// <returns>APIの戻り値</returns>
        protected object ExecuteApi(string apiName, object param, IServiceBase proxy)
        {
            // https有効化を行う
            SecurityProtocolUtil.SetTLS12();

            RequestBase request;
            // The container type is chosen by the runtime type of param; the list branch matches
            // only List<FileInfoBase> exactly, and any other type falls through to the untyped
            // RequestBase.
            if (param is FileInfoBase)
            {
                request = new RequestContainer<Bussiness.Entity.Ex.Tracking.FileInfoBase>
                {
                    Component = apiName,
                    Parameter = (FileInfoBase)param,
                };
            }
            else if (param is System.Collections.Generic.List<FileInfoBase>)
            {
                request = new RequestContainer<System.Collections.Generic.List<FileInfoBase>>
                {
                    Component = apiName,
                    Parameter = (System.Collections.Generic.List<FileInfoBase>)param,
                };
            }
            else if (param is AuthenticationInfo)
            {
                // 自分のバージョンも音のパラメータに附加する
                var version = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                ((AuthenticationInfo)param).Version = new System.Version(version.FileVersion);

                // The caller's AuthenticationInfo has just been changed in place: its Version
                // comes from the entry assembly's file version string, and System.Version throws
                // if that string is missing or not a version.
                request = new RequestContainer<Bussiness.Entity.Ex.Plain.AuthenticationInfo>
                {
                    Component = apiName,
                    Parameter = (AuthenticationInfo)param,
                };
            }
            else
            {
                // 上記以外はExecuteApi<object>の使用を推奨
                request = new RequestBase
                {
                    Component = apiName,
                    Parameter = param,
                };
            }
            // Only DataResult of the proxy's response is returned; callers cast it to the type
            // they expect.
            return proxy.Execute(request).DataResult;
        }

        /// <summary> ファイル幕の種類（ポータル or お客様）に見合ったプロキシを取得します。 </summary>
        public IServiceBase GetProxy(RootInfoBaseModel root = null)
        {
            // In foreground mode the root is ignored. In background mode a null root or a
            // CommonRootModel selects the common background proxy, and any other root selects the
            // customer background proxy keyed by the root's FileName.
            if (!_isBackground)
            {
                // 通常動作時がデフォルト
                return AppModel.Instance.Login.ProxyManager.GetProxy(ProxyType.ForegroundProxy, null);
            }
            else if (null == root || root is CommonRootModel)
            {
                // 一般ファイル幕の場合は一般ファイル幕背景プロキシ
                return AppModel.Instance.Login.ProxyManager.GetProxy(ProxyType.CommonBackgroundProxy, null);
            }
            else
            {
                // お客様ファイル幕の場合はお客様フォルダ背景プロキシ
                return AppModel.Instance.Login.ProxyManager.GetProxy(
                    ProxyType.CustomerBackgroundProxy, root.FileName);
            }
        }

        /// <summary>
        /// EntityからStringに変換する
        /// </summary>
        /// <param name="entity">被変換物</param>
        /// <returns>変換結果</returns>
        protected string GetEntityString(FileInfoBase entity)
        {
            string ret = string.Empty;

            using (var stream = new MemoryStream())
            {
                // Serializes against the FileInfoBase type and decodes the bytes as UTF-8;
                // GetEntity below reverses this, so both must keep the same type and encoding.
                var serializer = new XmlSerializer(typeof(FileInfoBase));
                serializer.Serialize(stream, entity);
                ret = Encoding.UTF8.GetString(stream.ToArray());
            }

            return ret;
        }

        /// <summary>
        /// StringからEntityに変換する
        /// </summary>
        /// <param name="stream">被変換物</param>
        /// <returns>変換結果</returns>
        protected FileInfoBase GetEntity(StreamContainer stream)
        {
            FileInfoBase ret = null;

            using (var fstrm = new MemoryStream(Encoding.UTF8.GetBytes(stream.Parameter)))
            {
                var serializer = new XmlSerializer(typeof(FileInfoBase));
                ret = (FileInfoBase)serializer.Deserialize(fstrm);
            }

            return ret;
        }

        /// <summary>
        /// もっとも下層の親情報を取得する
        /// </summary>
        /// <param name="entity">基準情報</param>
        /// <returns>もっとも下層の親情報</returns>
        public FileInfoBase GetTerminalEntity(FileInfoBase entity)
        {
            // Only the first child is followed at each level. For root, then folder A, then folder
            // B with no children, B is returned; an entity with no children is returned as is.
            // ChildInfo must not be null at any level.
            while (entity.ChildInfo.Count > 0)
            {
                entity = entity.ChildInfo[0];
            }

            return entity;
        }
    }
}
