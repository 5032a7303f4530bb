/// <summary>
/// Selects wheels by axle; All equals Front | Back (1 | 2 = 3).
/// </summary>
public enum JWheelType
{
	Front = 1,
	Back = 2,
	All = 3,
}
