using UnityEngine;

public class BgSoundManager : MonoBehaviour
{
	void Start()
	{
		//dont destroy
		DontDestroyOnLoad(gameObject);
		
		
	}
	
	void OnLevelWasLoaded(int level)
	{
		//destroy this player when the loaded scene has a GameManager
		if(GameObject.Find("GameManager"))
		{
			// Leaves a single player per scene, since Start marks it to survive loads.
			Destroy(gameObject);
		}
	}
	
	void Update()
	{
		// let the gameObject follow the camera
		if(Camera.main) {
		
		// Keeps the sound source at the camera.
		transform.position = Camera.main.transform.position;
		}
	}
}
