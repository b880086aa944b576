/*
 * The game's three languages; English, listed first, has value 0.
 */
namespace Life
{
	public enum Languages
	{
		English,
		Russian,
		French
	}
}
