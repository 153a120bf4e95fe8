/*
 * Each click shifts this object down its local Y axis by one frame's deltaTime.
 */
using UnityEngine;

public class TimeLinePerguntas : MonoBehaviour 
{
	void Start () 
    {
	   
	}
	
	void Update () 
    {
	
	}

    void OnMouseDown()
    {
        transform.Translate(0, -Time.deltaTime, 0);
    }
}
