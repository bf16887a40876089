/*
 * Pairs a source label with a web service URL. ToString shows Source, a colon and a space, then
 * Url, and a null part shows as empty.
 */
namespace Evrinia.SimpleVC.ClientApp
{
    public class WSUrl
    {
        private string _source;

        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        private string _url;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public override string ToString()
        {
            return Source + ": " + Url;
        }
    }
}
