using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu
{
}
