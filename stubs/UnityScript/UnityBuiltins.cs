// Stand-in for the UnityScript runtime's built-in functions that the game's scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) => value;
	}
}
