/// <summary>
/// Combinable tile flags in bits 24 to 26: flip X, flip Y, rotate 90.
/// </summary>
[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 0x01000000,
	FlipY = 0x02000000,
	Rot90 = 0x04000000,
}
