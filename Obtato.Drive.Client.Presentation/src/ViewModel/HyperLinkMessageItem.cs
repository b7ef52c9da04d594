/*
 * An immutable pair of link text and target URI, one per hyperlink that
 * HyperLinkMessageBoxViewModel shows after its message.
 */
namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class HyperLinkMessageItem
    {
        public HyperLinkMessageItem(string linkMessage, System.Uri linkUri)
        {
            this.LinkMessage = linkMessage;
            this.LinkUri = linkUri;
        }

        public string LinkMessage { get; private set; }

        public System.Uri LinkUri { get; private set; }
    }
}
