/*
 * Cycles this object's light through color0 to color3, holding each colour for timer seconds, in
 * an endless coroutine started once in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Auto_spot : MonoBehaviour
{
    public float timer = 1;
    public Color color0 = Color.red;
    public Color color1 = Color.cyan;
    public Color color2 = Color.yellow;
    public Color color3 = Color.green;

	void Start () {
		StartCoroutine(playlight());
	}
	void Update () 
	{
		// Only enabled flips, so the coroutine keeps advancing colours while the light is off.
		if (Input.GetKeyDown("m"))
		light.enabled = !light.enabled;
	}

	public IEnumerator playlight()
	{
		while(true)
		{
			light.color = color0;
			yield return new WaitForSeconds (timer);
			light.color = color1;
			yield return new WaitForSeconds (timer);
			light.color = color2;
			yield return new WaitForSeconds (timer);
			light.color = color3;
			yield return new WaitForSeconds (timer);

		}

	}
}
