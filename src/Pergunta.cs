using UnityEngine;

public class Pergunta : MonoBehaviour {

	public Transform obj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Every click spawns another copy of obj; nothing limits duplicates.
	/// </summary>
	void OnMouseDown()
	{
		//Cria o instantiate
		Instantiate(obj, transform.position, transform.rotation);
	}
}
