/*
 * Wraps one ZipSearchController, created with the wrapper, and passes calls and values straight
 * through. The one exception is ResultsetCount, which reports 0 after Execute was given a null or
 * empty code. Callers run Initialize with a dictionary path, then Execute, then MoveResultset to
 * choose a row before reading State, City, Town and ZipCode.
 */
using YAYOIZIPLib;

namespace Obtato.App.Atena.Zip
{
    public class ZipSearchControllerClassWrapper : IZipSearchControllerClassWrapper
    {
        private ZipSearchController _zip;
        private bool _noSearch;

        public int ResultsetCount
        {
            get { return _noSearch ? 0 : _zip.ResultsetCount; }
        }

        public string State
        {
            // These getters ignore _noSearch, so after a skipped search they return whatever the
            // controller still holds from an earlier search.
            get { return _zip.State; }
        }

        public string City
        {
            get { return _zip.City; }
        }

        public string Town
        {
            get { return _zip.Town; }
        }

        public string ZipCode
        {
            get { return _zip.ZipCode; }
        }

        public ZipSearchControllerClassWrapper()
        {
            _zip = new ZipSearchController();
        }
        public void Initialize(string zipDicPath)
        {
            _zip.Initialize(zipDicPath);
        }

        public void Execute(string zipCode)
        {
            // A null or empty code skips the search, so ResultsetCount reports no results until the
            // next search.
            if(string.IsNullOrEmpty(zipCode))
            {
                _noSearch = true;
                return;
            }

            _zip.Execute(zipCode);
            _noSearch = false;
        }

        public void MoveResultset(int index)
        {
            _zip.MoveResultset(index);
        }
    }
}
