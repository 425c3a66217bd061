using System;
using UnityEngine;

[Serializable]
public class NeonBoule3 : MonoBehaviour
{
	
	public Color color0; //couleur quand mode enlumanation allumé
	public Color color1; //couleur quand mode enlumanation éteint
	public virtual void Update ()
	{

		var shaderon = Shader.Find ("Self-Illumin/Diffuse"); //mode lumineux
		var shaderoff = Shader.Find ("Diffuse");//mode simple

        // Lit with color0 only while MastercabSH1.activ and cab3 are both true; otherwise plain
        // shader and color1. Both are set every frame.
        if (MastercabSH1.activ && MastercabSH1.cab3)  {
						renderer.material.shader = shaderon; //passage au mode lumineux avec cette couleur
						renderer.material.color = color0;

				} else {
						renderer.material.shader= shaderoff; // si le neon n'est pas lumineux, le passe en mode simple
						renderer.material.color = color1; // et change sa couleur

				}
	}
//Rajout du début de l'EC standard
//couleurs du neon
//utilisation du mode lumineux du neon
}
