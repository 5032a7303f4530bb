using UnityEngine;
/// <summary>
/// Required on the player bus by JControlledCar; it has no behaviour.
/// </summary>
public class JControlObjectSwitch : MonoBehaviour
{
}
