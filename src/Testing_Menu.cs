using UnityEngine.UI;
using UnityEngine;

public class Testing_Menu : MonoBehaviour
{
    public GUITexture home;
    // Use this for initialization
    void Start()
	{
    }

    // Update is called once per frame
    void Update()
	{
        // True only on the frame the left mouse button goes down; the branch does nothing yet.
        if (Input.GetMouseButtonDown(0))
        {
            
        }
    }
}
