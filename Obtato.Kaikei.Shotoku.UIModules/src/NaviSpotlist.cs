/*
 * Maps string keys to Spotlight entries, plus an assignable LazyInitializeMessage callback.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    public class NaviSpotlist : Dictionary<string, Spotlight>
    {
        public Action LazyInitializeMessage;
    }
}
