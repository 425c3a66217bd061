/*
 * Flashes the material between color0 and color1 every timer seconds; while Stroboscopie.on is not
 * 1, Update makes color0 equal color1, so the flashing becomes a steady colour.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Filtre_strob : MonoBehaviour
{
    /// <summary>
    /// At 0.05 s per half, one on/off cycle lasts 0.1 s, which gives ten flashes a second.
    /// </summary>
    public float timer = 0.05f;
    public Color color0 = Color.white;
    public Color color1 = Color.black;
	
	
	void Start () {
		StartCoroutine(playlight());
	}
	void Update () 
	{
	if(Stroboscopie.on == 1)
	color0 = Color.white;
	
	else
	color0 = color1;
	}

	public IEnumerator playlight()
	{
		while(true)
		{
			renderer.material.color = color0;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
		}

	}
}
