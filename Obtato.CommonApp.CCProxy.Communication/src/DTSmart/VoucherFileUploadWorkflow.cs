using System;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart
{
    /// <summary>
    /// 証憑ファイルアップロード画面を呼出し元のウィンドウの上に開き、結果をJSONで返します。
    /// </summary>
    public class VoucherFileUploadWorkflow
    {
        public string Execute(IntPtr parent, string jsonData)
        {
            using (DummyWindowManager dummyWindow = new DummyWindowManager(parent))
            {
                return new VoucherUploadDialogManager().Show(dummyWindow.Handle, parent, jsonData);
            }
        }
    }
}
