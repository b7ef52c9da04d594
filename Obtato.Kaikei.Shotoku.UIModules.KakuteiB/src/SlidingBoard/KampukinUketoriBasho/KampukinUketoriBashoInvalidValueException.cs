/*
 * Signals a value that breaks a format rule; InvalidField carries the x:Name of the board element
 * to focus.
 */
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
    [Serializable]
    class KampukinUketoriBashoInvalidValueException : ApplicationException
    {
        public KampukinUketoriBashoInvalidValueException(string invalidField)
        {
            InvalidField = invalidField;
        }

        public string InvalidField
        {
            get;
            private set;
        }
    }
}
