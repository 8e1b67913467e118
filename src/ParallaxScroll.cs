using UnityEngine;

public class ParallaxScroll : MonoBehaviour
{
	public float scrollSpeed;
	private float offset;
	
	// Use this for initialization
	void Start () 
	{
		offset = 0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The product is negated before % 1, so offset stays in (-1, 0]; the texture keeps
		// wrapping and the value stays small.
		offset = Time.time * scrollSpeed * -1 % 1;
		
		// Apply offset to texture
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0,offset));
	}
}
