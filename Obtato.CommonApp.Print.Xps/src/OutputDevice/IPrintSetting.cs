/*
 * Gives access to the current writer and document, the dialog open and close callbacks, and
 * SaveCommonSetting.
 */
namespace Obtato.CommonApp.Print.OutputDevice
{
    using System;

    public interface IPrintSetting
    {
        IWriter CurrentWriter { get; }

        OutputDocument CurrentDocument { get; }

        Action OnOpenDialog { get; }

        Action OnCloseDialog { get; }

        void SaveCommonSetting();
    }
}
