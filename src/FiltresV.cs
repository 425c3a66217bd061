/*
 * Flashes this object's material in an endless four-step cycle: three color1 steps, then one
 * color0 step, each held timer seconds. Update rewrites color0 every frame from the m toggle while
 * the coroutine reads it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FiltresV : MonoBehaviour
{
	public float timer=1;
	public Color color0=Color.green;
	public Color color1=Color.black;
	public bool inversecolor;


	public virtual void Start ()
	{
		StartCoroutine (playlight ());
	}
	


	//Activation
	public virtual void Update ()
	{


		if (Input.GetKeyDown ("m")) {
			inversecolor = ! inversecolor; 

		}
		// color0 becomes green when toggled on and color1 otherwise, so the fourth step then
		// matches the other three and no flash shows.
		if (inversecolor) {
						color0 = Color.green;
				} else {
						color0 = color1;
				}
	}

	public virtual IEnumerator playlight () {


		while (true) {
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color0;
			yield return new WaitForSeconds (timer);
						
				}
	}
//Rajout de l'EC standard
//Style du clignotement
//Couleurs du clignotement
//Activation via la touche m
}
