/*
 * Names five message kinds, each pairing a severity with a set of answers.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public enum MessageType
    {
        ErrorOK,

        ErrorOKCancel,

        WarnOK,

        WarnYesNo,

        InfoYesNo,
    }
}
