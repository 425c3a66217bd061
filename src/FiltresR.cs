/*
 * Loops through four material steps of timer seconds each, where only the first step shows color0,
 * one step before FiltresB; the m key toggles inversecolor, which makes color0 red or a copy of
 * color1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FiltresR : MonoBehaviour
{
    public float timer = 1;
    public Color color0 = Color.red;
    public Color color1 = Color.black;
    public bool inversecolor;
	
	void Start () {
		StartCoroutine(playlight());
	}
	void Update () 
	{
		if (Input.GetKeyDown("m"))
		inversecolor = !inversecolor;
		
		if(inversecolor)
		color0 = Color.red;
		
		else
		color0 = color1;
		
	
	}

	public IEnumerator playlight()
	{
		while(true)
		{
			// The first pass reaches this line inside Start, before any Update, so the first
			// second shows the inspector color0 even while inversecolor is false.
			renderer.material.color = color0;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
		}

	}
}
