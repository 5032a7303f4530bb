/// <summary>
/// The bus the player picked in the bus selection ("Bus1".."Bus5").
/// </summary>
public class selectedBikeData
{
	public static string selectedbike;
}
