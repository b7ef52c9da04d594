/*
 * Static gateway to the drive service's WCF proxy. Each file operation fills a request container
 * with a server component name and a parameter, often after setting ExecMode on the entity that
 * DTYDCommon.GetTerminalEntity returns. It then passes the container to ExecuteApi, which picks
 * Upload, Download or Execute by container type and handles server faults by re-login, timed retry
 * or wrapping. Login and Logout call the proxy directly and keep AppModel.Singleton.AuthYDInfo in
 * step with the session, clearing ObtatoDriveService when a login does not hold. File transfers
 * choose between a byte-array path and a streamed path by size.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.ServiceModel;
using System.Transactions;
using Torrera.Transfer.Core;

using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.DTYD;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WCF
{
	/// <summary>
	/// ヤヨイドライブで使用するサーバーAPI
	/// </summary>
	public class ObtatoDriveServerApi
	{
		/// <summary>
		/// 直リトライ回数
		/// </summary>
		private const int IMMEDIATE_RETRY_COUNT = 3;

		/// <summary>
		/// 再ログイン回数
		/// </summary>
		private const int RELOGIN_COUNT = 3;

		/// <summary>
		/// ヤヨイドライブログイン
		/// </summary>
		/// <param name="accessToken">アクセストークン</param>
		/// <returns></returns>
		public static ResponseContainer<AuthObtatoDriveInfo> Login(string accessToken)
		{
			// Login goes straight to Proxy.Execute rather than through ExecuteApi, so a fault here
			// is neither retried nor wrapped; ExecuteApi in turn calls Login when it needs to
			// re-authenticate.
			RequestBase request = new RequestContainer<AuthenticationInfo>();

			AuthenticationInfo authInfo = new AuthenticationInfo();

			authInfo.Registration = accessToken;
			authInfo.Identification = (string)null;
            authInfo.AuthType = AuthenticationType.UniID;
			// The version sent is that of the assembly containing this code, not of the entry
			// application.
			authInfo.Version = Assembly.GetExecutingAssembly().GetName().Version;

			request.Component = "WrapLoginComponent";
			request.Parameter = authInfo;

			var response = (ResponseContainer<AuthObtatoDriveInfo>)ObtatoDriveService.Singleton.Proxy.Execute(request);

			// The result is stored even when it shows a failed login, so IsYDLogin reflects this
			// response. When it is false, the channel is torn down so the next Proxy access builds
			// a fresh one.
			AppModel.Singleton.AuthYDInfo = response.DataResult;
			if (!AppModel.Singleton.IsYDLogin)
			{
				ObtatoDriveService.Singleton.Clear();
			}

			return response;
		}

		/// <summary>
		/// ログアウト処理
		/// </summary>
		public static void Logout()
		{
			RequestBase request = new RequestBase();

			request.Component = "WrapLogoutComponent";
			request.Parameter = null;

			// The finally runs whether or not the server call throws, so local session state is
			// dropped either way; a server exception still reaches the caller afterwards.
			try
			{
				ObtatoDriveService.Singleton.Proxy.Execute(request);
			}
			finally
			{
				AppModel.Singleton.AuthYDInfo = null;
				ObtatoDriveService.Singleton.Clear();
			}
		}

		/// <summary>
		/// FileInfoBaseの取得
		/// </summary>
		/// <param name="rootId">クラウドルートID</param>
		/// <param name="fileId">ファイルID</param>
		/// <param name="accessToken">アクセストークン</param>
		/// <returns>FileInfoBase</returns>
		public static FileInfoBase GetFileInfoBase(long rootId, long fileId, string accessToken = "")
		{
			// An empty accessToken, the default here and in the methods below, makes ExecuteApi
			// throw on the first server fault instead of logging in again or retrying.
			var container = new RequestContainer<FileParam>();

			var param = new FileParam();

			param.RootId = rootId;
			param.FileId = fileId;

			container.Component = "WrapFileInfoBaseComponent";
			container.Parameter = param;

			return ((ResponseContainer<FileInfoBase>)ExecuteApi(container, accessToken)).DataResult;
		}

		/// <summary>
		/// ドライブロック
		/// </summary>
		/// <param name="target"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static FileInfoBase Lock(FileInfoBase target, string accessToken = "")
		{
			// Only the ExecMode of the entity that DTYDCommon.GetTerminalEntity returns is
			// changed; the request carries target as given, and the server's FileInfoBase is
			// returned.
			DTYDCommon.GetTerminalEntity(target).ExecMode = ExecModeType.GET_FILELOCK;

			RequestContainer<FileInfoBase> request = new RequestContainer<FileInfoBase>
			{
				Component = "WrapFileInfoComponent",
				Parameter = target
			};

			return ((ResponseContainer<FileInfoBase>)ExecuteApi(request, accessToken)).DataResult;
		}

		/// <summary>
		/// ドライブオープン
		/// </summary>
		/// <param name="target"></param>
		/// <param name="destStream"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static FileInfoBase Open(FileInfoBase target, out Stream destStream, string accessToken = "")
		{
			FileInfoBase fileInfo = DTYDCommon.GetTerminalEntity(target);

			fileInfo.ExecMode = ExecModeType.OPEN;
			// Files at or above the limit go through the message path, which returns a stream;
			// smaller files come back as bytes inside the entity. Example: with a limit of L, a
			// file of exactly L bytes takes the message path.
			if (fileInfo.FileSize >= DTYDCommon.GetBinaryBufferLimit())
			{
				return FileInfoMsgComponent(target, out destStream, accessToken);
			}
			else
			{
				return FileInfoComponent(target, out destStream, accessToken);
			}
		}

		/// <summary>
		/// ドライブアンロック
		/// </summary>
		/// <param name="target"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static bool Unlock(FileInfoBase target, string accessToken = "")
		{
			// Unlock and UnlockForce send the same component and differ only in ExecMode, NO_OPEN
			// versus NO_OPEN_FORCE; the server answers with a bool.
			DTYDCommon.GetTerminalEntity(target).ExecMode = ExecModeType.NO_OPEN;

			RequestContainer<FileInfoBase> request = new RequestContainer<FileInfoBase>
			{
				Component = "WrapFileReleaseComponent",
				Parameter = target
			};

			return ((ResponseContainer<bool>)ExecuteApi(request, accessToken)).DataResult;
		}

		/// <summary>
		/// ドライブアンロック(強制)
		/// </summary>
		/// <param name="target"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static bool UnlockForce(FileInfoBase target, string accessToken = "")
		{
			DTYDCommon.GetTerminalEntity(target).ExecMode = ExecModeType.NO_OPEN_FORCE;

			RequestContainer<FileInfoBase> request = new RequestContainer<FileInfoBase>
			{
				Component = "WrapFileReleaseComponent",
				Parameter = target
			};

			return ((ResponseContainer<bool>)ExecuteApi(request, accessToken)).DataResult;
		}

		/// <summary>
		/// ドライブダウンロード
		/// </summary>
		/// <param name="target"></param>
		/// <param name="destStream"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static FileInfoBase Download(FileInfoBase target, out Stream destStream, string accessToken = "")
		{
			FileInfoBase fileInfo = DTYDCommon.GetTerminalEntity(target);

			// Same size split as Open, with ExecMode Download instead of OPEN; on both paths
			// destStream is handed to the caller.
			fileInfo.ExecMode = ExecModeType.Download;
			if (fileInfo.FileSize >= DTYDCommon.GetBinaryBufferLimit())
			{
				return FileInfoMsgComponent(target, out destStream, accessToken);
			}
			else
			{
				return FileInfoComponent(target, out destStream, accessToken);
			}
		}

		/// <summary>
		/// ドライブ内ファイル情報取得
		/// </summary>
		/// <param name="target"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static List<FileInfoBase> GetFileList(FileInfoBase target, string accessToken = "")
		{
			DTYDCommon.GetTerminalEntity(target).ExecMode = ExecModeType.CHECK_WITH_LOCK;

			RequestContainer<List<FileInfoBase>> request = new RequestContainer<List<FileInfoBase>>
			{
				Component = "WrapFileListComponent"
			};

			// The server component takes a list, so a single target is sent as a one-element list.
			List<FileInfoBase> target_list = new List<FileInfoBase>();
			target_list.Add(target);

			request.Parameter = target_list;

			return ((ResponseContainer<List<FileInfoBase>>)ExecuteApi(request, accessToken)).DataResult;
		}

		/// <summary>
		/// ドライブ内ファイル情報取得
		/// </summary>
		/// <param name="targets"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static List<FileInfoBase> GetFileList(IEnumerable<FileInfoBase> targets, string accessToken = "")
		{
			RequestBase request = new RequestContainer<List<FileInfoBase>>
			{
				Component = "WrapFileListComponent"
			};

			List<FileInfoBase> target_list = new List<FileInfoBase>();
			// Each target's terminal entity gets CHECK_WITH_LOCK before the target is added; an
			// empty sequence sends an empty list and changes no ExecMode.
			foreach (var target in targets)
			{
				DTYDCommon.GetTerminalEntity(target).ExecMode = ExecModeType.CHECK_WITH_LOCK;
				target_list.Add(target);
			}

			request.Parameter = target_list;

			return ((ResponseContainer<List<FileInfoBase>>)ExecuteApi(request, accessToken)).DataResult;
		}

		/// <summary>
		/// ドライブから財務ファイル情報取得_小サイズ時に使用する。
		/// </summary>
		/// <param name="target"></param>
		/// <param name="destStream"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		private static FileInfoBase FileInfoComponent(FileInfoBase target, out Stream destStream, string accessToken)
		{
			RequestContainer<FileInfoBase> request = new RequestContainer<FileInfoBase>
			{
				Component = "WrapFileInfoComponent",
				Parameter = target
			};

			var response = (ResponseContainer<FileInfoBase>)ExecuteApi(request, accessToken);

			//ドライブから取得したファイルデータはバイナリに含まれるため、ファイル情報クラスのファイルデータは除外する。
			destStream = new MemoryStream(response.DataResult.FileData);
			// Clearing FileData after wrapping it means the bytes reach the caller only through
			// destStream, not through the returned entity.
			response.DataResult.FileData = null;

			return response.DataResult;
		}

		/// <summary>
		/// ドライブから財務ファイル情報取得_メッセージクラスを使用
		/// </summary>
		/// <param name="target"></param>
		/// <param name="destStream"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		private static FileInfoBase FileInfoMsgComponent(FileInfoBase target, out Stream destStream, string accessToken)
		{
			// The entity travels as an XML string, and ExecuteApi routes a MessageContainer to
			// Proxy.Download; the reply's Parameter holds the XML of the updated entity.
			MessageContainer container = new MessageContainer
			{
				Component = "FileInfoMsgComponent",
				Parameter = DTYDCommon.XmlSerialize(target)
			};

			//MessageDownloadと直リトライは競合してしまうので、ここで処理する
			var response = (StreamContainer)ExecuteApi(container, accessToken);

			// The response buffer is passed out as is; nothing here reads or closes it, so
			// disposing it is left to the caller.
			destStream = response.Buffer;

			return DTYDCommon.XmlDeserialize<FileInfoBase>(response.Parameter);
		}

		/// <summary>
		/// ファイル更新
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="dataStream"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static FileInfoBase ExecuteUpload(FileInfoBase entity, FileStream dataStream, string accessToken = "")
		{
			// 毎回、ストリームを巻き戻す。
			dataStream.Seek(0L, SeekOrigin.Begin);

			FileInfoBase response;
			//KB値はバイナリサイズの計算、本サイズはファイルサイズの計算
			if (dataStream.Length > 3145728L)
			{
				// Streams longer than 3,145,728 bytes (3 × 1024 × 1024) go by StreamContainer
				// through Proxy.Upload; a stream of exactly that length or less is read into
				// memory and sent inside the entity. Example: a 5,000,000-byte file is streamed, a
				// 1,000,000-byte file is buffered.
				StreamContainer container = new StreamContainer
				{
					Component = "FileUpdateMsgComponent",
					Parameter = YDUtils.GetEntityString(entity),
					Buffer = dataStream
				};

				//MessageUploadと直リトライは競合してしまうので、ここで処理する
				var mResponse = (StreamContainer)ExecuteApi(container, accessToken);
				// Buffer is dataStream itself, so the caller's FileStream is disposed here after a
				// successful upload; if ExecuteApi throws, this line is skipped and the stream
				// stays open.
				container.Buffer.Dispose();

				response = YDUtils.GetEntity(mResponse);
			}
			else
			{
				// On this branch Length is at most 3,145,728, so the cast to int below cannot
				// overflow.
				byte[] data = new byte[dataStream.Length];

				dataStream.Read(data, 0, (int)dataStream.Length);

				// The bytes are attached to the entity that YDUtils.GetTerminalEntity returns,
				// while entity itself is what is sent.
				YDUtils.GetTerminalEntity(entity).FileData = data;

				var responseContainer = new RequestContainer<FileInfoBase>
				{
					Component = "WrapFileUpdateComponent",
					Parameter = entity
				};

				response = ((ResponseContainer<FileInfoBase>)ExecuteApi(responseContainer, accessToken)).DataResult;
				// FileData is cleared on the result so the returned entity does not hold the
				// uploaded bytes.
				response.FileData = null;
				data = null;
			}

			return response;
		}

		/// <summary>
		/// ドライブでファイル更新
		/// </summary>
		/// <param name="target"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		public static FileInfoBase Rename(FileInfoBase target, string accessToken = "")
		{
			DTYDCommon.GetTerminalEntity(target).ExecMode = ExecModeType.Rename;

			RequestContainer<FileInfoBase> request = new RequestContainer<FileInfoBase>()
			{
				Component = "WrapFileRenameComponent",
				Parameter = target
			};

			return ((ResponseContainer<FileInfoBase>)ExecuteApi(request, accessToken)).DataResult;
		}

		/// <summary>
		/// サーバーAPIを実行
		/// </summary>
		/// <param name="request"></param>
		/// <param name="accessToken"></param>
		/// <returns></returns>
		private static object ExecuteApi(object request, string accessToken)
		{
			// response is assigned only on a successful attempt followed by break; on the last
			// attempt every failing path throws, so running out of attempts never falls through to
			// the return.
			object response = null;

			// There are at most 3 attempts. If the last attempt still asks for re-login or retry,
			// the server's exception is thrown.
			for (int retryNum = 1; retryNum <= IMMEDIATE_RETRY_COUNT; retryNum++)
			{
				try
				{
					// StreamContainer is tested before MessageContainer, so a request that is both
					// goes to Upload. Any other request must be a RequestBase, or the cast throws
					// an InvalidCastException that the catch below does not handle.
					if (request is StreamContainer)
					{
						var strm = (StreamContainer)request;
						// Rewinding on every attempt makes a retry resend the upload from the
						// start, not from where the failed attempt stopped.
						strm.Buffer.Seek(0L, SeekOrigin.Begin);
						response = ObtatoDriveService.Singleton.Proxy.Upload(strm);
					}
					else if (request is MessageContainer)
					{
						response = ObtatoDriveService.Singleton.Proxy.Download((MessageContainer)request);
					}
					else
					{
						response = ObtatoDriveService.Singleton.Proxy.Execute((RequestBase)request);
					}
					break;
				}
				catch (FaultException<WrapExceptionBase> ex)
				{
					// Only faults carrying WrapExceptionBase reach this point; any other exception
					// leaves the loop at once without a retry. detail is the server-side exception
					// that the checks below classify.
					BussinessExceptionBase detail = (BussinessExceptionBase)ex.Detail.GetException();

					// With a token, re-login and retry are allowed; with an empty token every
					// fault is final.
					if (accessToken != "")
					{
						//通常のログイン状態で再度Loginが必要な場合
						if (IsReloginException(detail))
						{
							// On the last attempt no further call would follow, so the server's
							// exception is thrown instead of logging in again.
							if (retryNum >= IMMEDIATE_RETRY_COUNT)
							{
								throw detail;
							}

							// 再ログイン処理
							for (int reloginNum = 1; reloginNum <= RELOGIN_COUNT; reloginNum++)
							{
								try
								{
									// 再ログインを試みる。
									Login(accessToken);
									break;
								}
								catch (Exception)
								{
									if (reloginNum >= RELOGIN_COUNT)
									{
										throw;
									}

									// 失敗した場合は、1秒後に再度ログイントライ
									Thread.Sleep(1000);
								}
							}

							// Example: attempt 1 faults with UnLoginException and Login succeeds.
							// Attempt 2 faults with a TimeoutException detail and waits one
							// second. Attempt 3 succeeds, and its response is returned.
							continue;
						}

						//サーバーメッセージに従ってリトライ処理を行う
						if (IsRetryException(detail))
						{
							if (retryNum >= IMMEDIATE_RETRY_COUNT)
							{
								throw detail;
							}

							Thread.Sleep(1000);
							continue;
						}

						// A fault that calls for neither re-login nor retry is wrapped, keeping
						// the fault as the inner exception and the server's message.
						throw new SeldeNoException(72020, ex, detail.ExceptionMessage);
					}
					else
					{
						//トークンログインのときには再ログイン発生しないはずのExceptionの確認
						if (IsReloginException(detail))
						{
							throw detail;
						}

						// Without a token there is no re-login, so re-login and retry faults both
						// surface as the server's own exception, everything else is wrapped, and
						// no second attempt is ever made.
						if (!IsRetryException(detail))
						{
							throw new SeldeNoException(72020, ex, detail.ExceptionMessage);
						}
						else
						{
							throw detail;
						}
					}
				}
			}

			return response;
		}

		/// <summary>
		/// ヤヨイドライブに再認証を促すExceptionであるか
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public static bool IsReloginException(Exception e)
		{
			// Only these two exception types, and types derived from them, count as a lost
			// session.
			if (e is UnLoginException ||
				e is IPAddressMismatchException)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// ヤヨイドライブにリトライを促すExceptionであるか
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public static bool IsRetryException(Exception e)
		{
			// These checks are applied to the server's detail exception, not to the WCF fault
			// itself; is also matches derived types.
			if (e is CommunicationException ||
				e is TransactionException ||
				e is TimeoutException ||
				e is System.Net.WebException ||
				e is System.Data.SqlClient.SqlException ||
				e is TimeoutException)
			{
				return true;
			}

			return false;
		}
	}
}
