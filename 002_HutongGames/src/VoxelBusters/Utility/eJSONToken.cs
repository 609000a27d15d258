/*
 * Enumerates JSON token kinds: brackets, punctuation, value literals, whitespace, and NONE.
 */
namespace VoxelBusters.Utility
{
	public enum eJSONToken
	{
		CURLY_OPEN,
		CURLY_CLOSE,
		SQUARED_OPEN,
		SQUARED_CLOSE,
		COLON,
		COMMA,
		STRING,
		NUMBER,
		WHITE_SPACE,
		TRUE,
		FALSE,
		NULL,
		NONE,
	}
}
