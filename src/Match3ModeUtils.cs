/// <summary>
/// Values that outlive a scene change, read by the next scene.
/// </summary>
public class Match3ModeUtils
{
	public static int match3LevelNumberLoaded;
	public static int hogLevelScreenLoaded;
	public static int nNumberOfAdsShown;
}
