/// <summary>
/// The edition being built, set in AD.adVersion; it picks the ad networks and the stores.
/// </summary>
public enum Version
{
	LeTang,
	Original,
	QuataNex,
	Amazon
}
