/*
 * Declares the presenter contract for the futures statement view, which exposes a 申告書B as BindData
 * and is initialized with an IShinkokuSakimonoMeisaiView.
 */
#region

using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;

#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View
{
    public interface IShinkokuSakimonoMeisaiViewPresenter
    {
        申告書B BindData
        {
            get;
        }

        void Initialize(
            IShinkokuSakimonoMeisaiView view);
    }
}
