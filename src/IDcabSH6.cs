using System;
using UnityEngine;

[Serializable]
public class IDcabSH6 : MonoBehaviour
{
	public Texture textureOn; //metaltexte de l'IHM avec le tis allumé
	public Texture textureOff; //metaltexte de l'IHM sans le tis allumé


	public virtual void Update () {
	

		Shader shaderon = Shader.Find ("Self-Illumin/Diffuse"); //mode lumineux
		Shader shaderoff = Shader.Find ("Diffuse");//mode simple
		// Lit only while MastercabSH1.cab2 and MastercabSH1.activ are both true; any other state
		// gives the plain shader and textureOff.
		if (MastercabSH1.cab2 && MastercabSH1.activ) {
			renderer.material.shader = shaderon;//passage au mode lumineux
			renderer.materials[0].mainTexture=textureOn;//metatexture allumé

				} else {
			renderer.material.shader = shaderoff;//passage au mode simple
			renderer.materials[0].mainTexture=textureOff;//metatexture sans le tis 


				}


		}
//Rajout de l'IDC standard et du TIV
//Public puisque mis dans mastercab
}
