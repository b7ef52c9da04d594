namespace Obtato.Kaikei.eTax.Config
{
	/// <summary>
	/// One fixed line of the cover-sheet settings: the document's title and an optional note shown
	/// under it.
	/// </summary>
	public class DocumentItemView
	{
		public DocumentItemView(string title)
			: this(title, string.Empty)
		{
		}

		public DocumentItemView(string title, string description)
		{
			this.Title = title;
			this.Description = description;
		}

		public string Title { get; private set; }

		public string Description { get; private set; }
	}
}
