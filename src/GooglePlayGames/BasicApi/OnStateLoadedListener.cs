/*
 * Callback contract for slot-based saved state: load results, save results, and conflict
 * resolution that returns the bytes to keep.
 */
namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener
	{
		void OnStateLoaded(bool success, int slot, byte[] data);
		byte[] OnStateConflict(int slot, byte[] localData, byte[] serverData);
		void OnStateSaved(bool success, int slot);
	}
}
