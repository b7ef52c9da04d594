/*
 * Turns a postal code into a single address string through the wrapper in
 * ZipSearchControllerClassWrapper, which must be assigned before either method runs. Initialize
 * passes the wrapper the dictionary path read by YRegKey, and TryGetAddress succeeds only when a
 * search yields exactly one row.
 */
using Obtato.App.Atena.RegKey;

namespace Obtato.App.Atena.Zip
{
    public class ZipService : IZipService
    {
        public IZipSearchControllerClassWrapper ZipSearchControllerClassWrapper { get; set; }
        public void Initialize()
        {
            var reg = new YRegKey().ReadZipDicPath();
            ZipSearchControllerClassWrapper.Initialize(reg);
        }

        public bool TryGetAddress(string zipCode, out string address)
        {
            try
            {
                ZipSearchControllerClassWrapper.Execute(zipCode);
            }
            catch
            {
                // Any exception from the search is reported as a failed lookup instead of being
                // thrown to the caller.
                address = string.Empty;
                return false;
            }

            if (ZipSearchControllerClassWrapper.ResultsetCount == 0)
            {
                address = string.Empty;
                return false;
            }

            if (ZipSearchControllerClassWrapper.ResultsetCount == 1)
            {
                ZipSearchControllerClassWrapper.MoveResultset(0);
                // The parts are joined with no separator, so State "X", City "Y" and Town "Z" give
                // "XYZ".
                address = $"{ZipSearchControllerClassWrapper.State}{ZipSearchControllerClassWrapper.City}{ZipSearchControllerClassWrapper.Town}";
            }
            else
            {
                address = string.Empty;
                return false;
            }

            return true;
        }
    }
}
