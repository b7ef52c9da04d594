// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Library.UserCtrls.HukidashiLayer: IW_FudosanView.cs
//   Contract.Service: Obtato/Kaikei/Shotoku/UIModules/W_Fudosan/W_FudosanModule.cs
//   Library.UserCtrls.TextBox, Microsoft.Practices.Composite.Unity: Page2/W_FudosanPage2.xaml.cs
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.HukidashiLayer { }
namespace Obtato.Kaikei.Shotoku.Contract.Service { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.TextBox { }
namespace Microsoft.Practices.Composite.Unity { }
