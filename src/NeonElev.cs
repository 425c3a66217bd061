using System;
using UnityEngine;

/// <summary>
/// Switched by key p alone, not by the shared cycle. changes starts true, which means plain shader
/// and color1.
/// </summary>
[Serializable]
public class NeonElev : MonoBehaviour
{
	public bool changes = true; //changement 
	public Color color0; //couleur quand mode enlumanation allumé
	public Color color1; //couleur quand mode enlumanation éteint



	public virtual void Update ()
	{
		Shader shaderon = Shader.Find ("Self-Illumin/Diffuse");//Shader enlumineur
		Shader shaderoff = Shader.Find ("Diffuse");//Shader simple
		// PhareArnac also listens to p, so one press lights this neon and starts the beacon
		// colours together.
		if (Input.GetKeyDown ("p")) {
						changes = ! changes;//si j'appui sur p, les mode changes de position

				}
		if (changes == false) {
						renderer.material.shader = shaderon; // passe au shader enlumanant
						renderer.material.color = color0; // change la couleur au neon	 
				}
		if (changes) {
				
						renderer.material.shader = shaderoff;	 //passe au shader simple
						renderer.material.color = color1;  //change la couleur au neon	

				}
}
//Rajout du début de l'EC standard
//Changement de la couleurs du neon
//Utilisation du mode enluminateur du neon
//Activation via la touche p
}
