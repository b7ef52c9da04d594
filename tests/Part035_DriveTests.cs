using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.StandInServer;
using Xunit;
using DriveFileNotFoundException = Obtato.Drive.Bussiness.Entity.Ex.Exception.FileNotFoundException;
using DuplicateNameException = Obtato.Drive.Bussiness.Entity.Ex.Exception.DuplicateNameException;

namespace Obtato.Tests
{
    /// <summary>
    /// The drive client's API layer (part 035: ApiBase, ProxyManager, ObtatoDriveServiceProxy) against
    /// the loopback stand-in of the drive service, which the client reaches through
    /// ObtatoDriveServiceProxy.ServiceUrl. The tree models hold a WPF image field that Mono cannot
    /// load, so the tests drive ApiBase with the entities the file commands send and receive.
    /// </summary>
    public class Part035_DriveTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "Part035_" + Guid.NewGuid().ToString("N"));
        private readonly DriveStandInServer _server;

        public Part035_DriveTests()
        {
            Directory.CreateDirectory(_folder);
            _server = new DriveStandInServer(Path.Combine(_folder, "server"));
            _server.Start();
            ObtatoDriveServiceProxy.ServiceUrl = _server.ServiceUrl;
            AppModel.Instance.Login.ProxyManager.Clear();
            AppModel.Instance.BinaryBufferLimit = 3 * 1024 * 1024;
        }

        public void Dispose()
        {
            _server.Dispose();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private static object Call(string api, object parameter) => new Transfer().Api(api, parameter);

        private static FileInfoBase Root()
        {
            return ((List<FileInfoBase>)Call(ApiBase.API_ROOT_SEARCH, null)).Single();
        }

        /// <summary>The request chain parent → child, as the models build it.</summary>
        private static FileInfoBase Chain(FileInfoBase parent, FileInfoBase child, ExecModeType mode)
        {
            var top = parent.Copy();
            var terminal = child.Copy();
            terminal.ExecMode = mode;
            top.ChildInfo.Add(terminal);
            return top;
        }

        private static FileInfoBase NewFile(FileInfoBase folder, string name, long size)
        {
            return new FileFileInfo { ParentId = folder.FileId, FileName = name, FileAttribute = FileAttributeType.File, FileSize = size, ExecMode = ExecModeType.TransferTerminalInfo };
        }

        /// <summary>
        /// Calls ApiBase's API call and transfer (inline or streamed by size) that the file commands
        /// use, on the foreground proxy of the login's ProxyManager.
        /// </summary>
        private sealed class Transfer : ApiBase
        {
            private readonly Torrera.Transfer.Core.IServiceBase _proxy = AppModel.Instance.Login.ProxyManager.GetProxy(ProxyType.ForegroundProxy);
            public Transfer() : base(false) { }
            public override void Execute(object parameter) { }
            public object Api(string api, object parameter) => ExecuteApi(api, parameter, _proxy);
            public FileInfoBase Upload(FileInfoBase request, FileStream data) => ExecuteUpload(request, data, _proxy);
            public FileInfoBase Download(FileInfoBase request, FileStream data) => ExecuteDownload(request, data, _proxy);
        }

        private FileStream Local(string text)
        {
            string path = Path.Combine(_folder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(path, text ?? string.Empty, Encoding.UTF8);
            return new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
        }

        private FileInfoBase Upload(FileInfoBase root, string name, string text)
        {
            using (var data = Local(text))
            {
                var request = root.Copy();
                request.ChildInfo.Add(NewFile(root, name, data.Length));
                return new Transfer().Upload(request, data);
            }
        }

        private string Download(FileInfoBase root, FileInfoBase file)
        {
            using (var data = Local(null))
            {
                new Transfer().Download(Chain(root, file, ExecModeType.Download), data);
                return new StreamReader(data, Encoding.UTF8).ReadToEnd();
            }
        }

        [Fact]
        public void UploadedFileIsListedAndDownloadsWithItsContent()
        {
            var root = Root();
            var request = root.Copy();
            var data = Encoding.UTF8.GetBytes("決算の報告");
            var file = NewFile(root, "報告書.txt", data.Length);
            file.FileData = data;
            request.ChildInfo.Add(file);

            var uploaded = (FileInfoBase)Call(ApiBase.API_FILE_UPDATE, request);

            var listRequest = root.Copy();
            listRequest.ExecMode = ExecModeType.List_File;
            var listed = ((List<FileInfoBase>)Call(ApiBase.API_FILE_LIST, new List<FileInfoBase> { listRequest })).Single();
            var entry = listed.ChildInfo.Single();
            Assert.Equal(uploaded.FileId, entry.FileId);
            Assert.Equal("報告書.txt", entry.FileName);
            Assert.Equal(data.Length, entry.FileSize);

            var downloaded = (FileInfoBase)Call(ApiBase.API_FILE_INFO, Chain(root, entry, ExecModeType.Download));
            Assert.Equal("決算の報告", Encoding.UTF8.GetString(downloaded.FileData));
        }

        [Fact]
        public void SignInGetsACustomerRootForTheRootTheDriveHolds()
        {
            // CallUniIDLogin past its access token (106's LoginExternal stops on WPF types here):
            // the login API, sent as ExecuteApi sends it (which adds the entry program's version,
            // absent under the test host), then one customer root per support entry, from its result.
            var root = Root();
            var authInfo = new Obtato.Drive.Client.Presentation.Entity.File.UniIDAuth();
            var auth = new AuthenticationInfo { AuthType = authInfo.AuthType, Registration = "access-token", Version = new Version(1, 0) };
            var answer = (AuthObtatoDriveInfo)AppModel.Instance.Login.ProxyManager.GenerateProxy(ProxyType.ForegroundProxy)
                .Execute(new Torrera.Transfer.Core.RequestContainer<AuthenticationInfo> { Component = ApiBase.API_LOGIN, Parameter = auth }).DataResult;

            var customer = new AuthResultModel(authInfo, answer.SupportList.Single());

            Assert.True(customer.IsSuccess);
            Assert.Equal(root.FileId, customer.FileId);
            Assert.Equal(root.FileName, customer.CustomerNo);
            // The refresh's common-root load then finds no second model of that root.
            Assert.Empty((List<FileInfoBase>)Call(ApiBase.API_ROOT_SEARCH, null));
        }

        [Fact]
        public void TransferGoesInlineUnderTheBufferLimitAndStreamedOverIt()
        {
            var root = Root();
            string small = "small", big = new string('x', 100) + "end";
            AppModel.Instance.BinaryBufferLimit = 16;

            var smallFile = Upload(root, "small.txt", small);
            var bigFile = Upload(root, "big.dat", big);
            Assert.Equal(new[] { "WrapFileUpdateComponent", "FileUpdateMsgComponent" }, _server.Received.Skip(1));

            Assert.Equal(Encoding.UTF8.GetByteCount(small) + 3, smallFile.FileSize);
            Assert.Equal(Encoding.UTF8.GetByteCount(big) + 3, bigFile.FileSize);
            Assert.Equal(small, Download(root, smallFile));
            Assert.Equal(big, Download(root, bigFile));
            Assert.Equal(new[] { "WrapFileInfoComponent", "FileInfoMsgComponent" }, _server.Received.Skip(3));
        }

        [Fact]
        public void ServiceErrorsComeBackAsTheBusinessExceptions()
        {
            var root = Root();
            var file = Upload(root, "a.txt", "1");

            Assert.Throws<DuplicateNameException>(() => Upload(root, "A.TXT", "2"));

            Call(ApiBase.API_FILE_DELETE, Chain(root, file, ExecModeType.Delete));
            Assert.Throws<DriveFileNotFoundException>(() => Download(root, file));
        }

        [Fact]
        public void UserCacheTakesAnotherUpdateAfterAUserMovedGroup()
        {
            // The moved user is added beside the old row of the same display name; the next
            // refresh must still merge into the cache.
            var cache = new ShMgUserModel();
            cache.CreateCache(new ShMgUserInfo("営業部", 7, "sato") { UserName = "佐藤" });
            cache.UpdateCache(new ShMgUserInfo("総務部", 7, "sato") { UserName = "佐藤" });

            cache.UpdateCache(new ShMgUserInfo("総務部", 7, "sato") { UserName = "佐藤" });

            Assert.Equal(new[] { "営業部", "総務部" }, cache.Users.Select(u => u.BusinessGroupName));
        }
    }
}
