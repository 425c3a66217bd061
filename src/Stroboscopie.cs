using UnityEngine;

/// <summary>
/// The strobe's switch: key s flips on between 0 and 1, and Filtre_strob flashes while it is 1.
/// </summary>
[System.Serializable]
public class Stroboscopie : MonoBehaviour
{
	public static int on;

	void Update () 
	{
	if(Input.GetKeyDown("s"))
	on = 1 - on;
	}
}
