/*
 * While StartAnimation is set, shifts the renderer's texture x offset by 0.125 each time a
 * countdown expires, so eight steps advance one full texture width.
 */
using UnityEngine;
public class Pop : MonoBehaviour
{
	public bool StartAnimation;
	public float AnimationSpeed = 1f;
	public float intTimer = 1f;
	public bool ToLeft;
	public float offset;
	private void Update()
	{
		if (this.StartAnimation)
		{
			this.intTimer -= Time.deltaTime;
			if (this.intTimer <= 0f)
			{
				// The first step waits the initial intTimer; later steps wait AnimationSpeed
				// seconds.
				this.intTimer = this.AnimationSpeed;
				this.offset += 0.125f;
				renderer.material.mainTextureOffset = new Vector2(this.offset, renderer.material.mainTextureOffset.y);
			}
		}
	}
}
