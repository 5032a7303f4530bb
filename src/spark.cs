using UnityEngine;

public class spark : MonoBehaviour {
	
	// Use this for initialization
	GameObject parent;	
	int childCount;
	
	void Start () {
		parent = GameObject.Find("truck");
		// Children of "truck" are counted once here, so ones added later are not included.
		childCount = parent.transform.childCount;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter (Collision col)
	{
		for(int i=0; i < childCount; i++ )
		{
			
		}
	}
}
