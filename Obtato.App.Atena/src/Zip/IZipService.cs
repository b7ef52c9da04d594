/*
 * Contract that turns a zip code into an address string through a swappable search wrapper.
 */
namespace Obtato.App.Atena.Zip
{
    public interface IZipService
    {
        IZipSearchControllerClassWrapper ZipSearchControllerClassWrapper { get; set; }

        bool TryGetAddress(string zipCode, out string address);
        void Initialize();
    }
}
