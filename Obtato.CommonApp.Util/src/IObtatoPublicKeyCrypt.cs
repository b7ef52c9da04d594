/*
 * Defines the password generation and encryption contract, with a fixed Guid for interop, that
 * ObtatoPublicKeyCrypt implements.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Util
{
    [Guid("2465A4CF-3730-44E3-BAE1-68F0A2BDA522")]
    public interface IObtatoPublicKeyCrypt
    {
        string GenerateObtatoPassword(int length = 8);
        string GenerateObtatoAlphanumericPassword(int length = 8);
        string Encrypt(string strPassword);
    }
}
