/// <summary>
/// Keeps a private static flag; its Initialize method has an empty body.
/// </summary>
class Indexer
{
	private static bool initialized;

	internal static void Initialize()
	{
	}
}
