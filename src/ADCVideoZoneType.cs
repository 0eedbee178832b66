/// <summary>
/// Names three video zone kinds, None, Interstitial and V4VC, with fixed values.
/// </summary>
public enum ADCVideoZoneType
{
	None = 0,
	Interstitial = 1,
	V4VC = 2,
}
