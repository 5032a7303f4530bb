/// <summary>
/// PlayerPrefs keys of the bus unlocks; each key's text is its name.
/// </summary>
public class gameEnum
{
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
}
