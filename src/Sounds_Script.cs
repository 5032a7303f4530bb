using UnityEngine.UI;
using UnityEngine;

public class Sounds_Script : MonoBehaviour
{
    public static Sounds_Script myscript;
    public GameObject sound_button;

    // Use this for initialization
    void Start()
    {
        // Only set in Start, so the static reference is null before this object starts; the last
        // instance to start wins.
        myscript = this;
    }

    // Update is called once per frame
    void Update()
    {

    }


}
