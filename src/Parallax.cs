using UnityEngine;

// Move no X

public class Parallax : MonoBehaviour {
	
	private Material material;
	
	public float velocidade;
	private float offset;
	
	public bool ativarParallax = false;
	
	// Use this for initialization
	void Start () 
	{
		material = renderer.material;
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		if (ativarParallax == true)
		{
			AtivarParallax();
		}
		
	}
	
	void AtivarParallax()
	{
		// Offset grows by a fixed step each frame, so scroll speed depends on frame rate;
		// velocidade scales it.
		offset += 0.001f;
		material.SetTextureOffset("_MainTex", new Vector2(offset*velocidade,0) );	
	}
}
