/// <summary>
/// Bit flags for tile flips and a 90-degree rotation, held in bits 24 to 26.
/// </summary>
[System.Flags]
public enum tk2dTileFlags : int
{
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864,
}
