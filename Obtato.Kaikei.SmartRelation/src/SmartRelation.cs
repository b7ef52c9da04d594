using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.UI.Utility;

namespace Obtato.Kaikei.SmartRelation
{
	/// <summary>
	/// 会計本体が COM で生成して呼ぶ SmartRelation の入口。
	/// </summary>
	[ComVisible(true)]
	[Guid("0E6A3C0B-5B8D-4C41-9F0E-2C7D6B1A9E53")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SmartRelation : ISmartRelation
	{
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public bool Retrieve(
			IntPtr application,
			IntPtr parent,
			int smartMode,
			int settingMode,
			int pageId,
			string messageCaption,
			bool isFirstExecute,
			bool needToSendBumonList,
			out bool needRerun)
		{
			MessageBoxManager.Caption = messageCaption;
			var workflow = new SmartRelationWorkflow()
			{
				ApplicationPointer = application,
				ParentHandle = parent,
			};
			return workflow.Execute((SmartRelationMode)smartMode,
									(SmartSettingMode)settingMode,
									(SmartPageId)pageId,
									isFirstExecute,
									needToSendBumonList,
									out needRerun);
		}

		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public void Feedback(IntPtr parent)
		{
			new FeedbackWorkflow() { ParentHandle = parent }.Execute();
		}
	}
}
