/*
 * Cycles this object's material through color1 to color4, holding each for timer seconds, which is
 * 1.6 s per round at 0.4. Update rewrites those four colors every frame from the p toggle.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PhareArnac : MonoBehaviour
{
	public float timer=0.4f;
	public Color color0; //couleur de base
	public Color color1=Color.red; //premiere couleur
	public Color color2=Color.cyan; //deuxieme couleur
	public Color color3=Color.yellow;//troisieme couleur
	public Color color4=Color.green;//quatrieme couleur
	public bool inversecolor;


	public virtual void Start () {
		StartCoroutine (playlight()); 
	}
	
	//Activation
	public virtual void Update () {
	
		if (Input.GetKeyDown ("p")) {
						inversecolor = !inversecolor;
				}
		// inversecolor starts false, so all four steps show color0 and the object stays one color.
		// Toggling it on restores the fixed red, cyan, yellow and green, overriding any values set
		// in the inspector.
		if (inversecolor == false) {
						color1 = color0;
						color2 = color0;
						color3 = color0;
						color4 = color0;
				} else {
						color1 = Color.red;
						color2 = Color.cyan;
						color3 = Color.yellow;
						color4 = Color.green;

				}
	}

	public virtual IEnumerator  playlight(){
		while (true) {
			renderer.material.color = color1;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color2;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color3;
			yield return new WaitForSeconds (timer);
			renderer.material.color = color4;
			yield return new WaitForSeconds (timer);
				}
	}
//Rajout de l'EC standard
//Couleurs généraintales (inversables via la touche p)
}
