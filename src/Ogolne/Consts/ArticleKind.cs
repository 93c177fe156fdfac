namespace SelroTro.Ogolne.Consts
{
	/// <summary>
	/// The kind of an article on a document line.
	/// </summary>
	public enum ArticleKind
	{
	}
}
