/*
 * Converts a raw byte to FileAttributeType and back by plain casts, so stored attribute bytes map
 * directly onto enum values.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    public static class FileAttributeTypeExtension
    {
        public static FileAttributeType ToFileAttributeType(this byte b)
        {
            return (FileAttributeType)b;
        }

        public static byte ToByte(this FileAttributeType t)
        {
            return (byte)t;
        }
    }
}
