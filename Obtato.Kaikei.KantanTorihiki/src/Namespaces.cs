// Namespaces that files of this part name in using directives but take no type from; they are
// declared here so those directives resolve.
namespace Obtato.Kaikei.Dao
{
}

namespace Obtato.Kaikei.Base
{
}

namespace Obtato.Kaikei.Utility
{
}

namespace Obtato.Kaikei.KantanTorihiki.ViewModel
{
}

namespace Obtato.CommonApp.WPF.Control.Calendar
{
}

namespace CommonApp.WPF.Control.Misc
{
}
