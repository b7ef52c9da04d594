/*
 * Zip-code lookup exposed as a result set that is initialized from a dictionary path and then
 * executed, navigated by index and read through address-part properties.
 */
namespace Obtato.App.Atena.Zip
{
    public interface IZipSearchControllerClassWrapper
    {
        int ResultsetCount { get;}
        string State { get; }
        string City { get; }
        string Town { get; }
        string ZipCode { get; }

        void Initialize(string zipDicPath);
        void Execute(string zipCode);
        void MoveResultset(int index);
    }
}
