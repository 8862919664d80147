/*
 * Delegate that maps a byte buffer to a result buffer, with a flag choosing the direction.
 */
namespace GooglePlayGames.BasicApi
{
	public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
