/*
 * Carries device output settings: copies, optional orientation, page range, an untyped inner
 * object and a string serialization.
 */
namespace Obtato.CommonApp.Print.OutputDevice
{
    using System.Collections.Generic;
    using System.Printing;

    public interface IOutputDeviceInfo
    {
        int Copy { get; set; }
        PageOrientation? PageOrientation { get; set; }
        IEnumerable<int> Range { get; set; }
        string SerializedObject();
        object InternalObject { get; set; }
    }
}
