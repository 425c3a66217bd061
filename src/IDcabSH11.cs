using System;
using UnityEngine;

/// <summary>
/// Screen that lights up whenever cab3 of MastercabSH2 is on, so it follows all three modes of that
/// cycle.
/// </summary>
[Serializable]
public class IDcabSH11 : MonoBehaviour
{
	public Texture textureOn; //metaltexte de l'IHM avec le tis allumé
	public Texture textureOff; //metaltexte de l'IHM sans le tis allumé


	public virtual void Update () {
	

		Shader shaderon = Shader.Find ("Self-Illumin/Diffuse"); //mode lumineux
		Shader shaderoff = Shader.Find ("Diffuse");//mode simple
		// Also needs activ, so key i darkens it while the cycle keeps running.
		if (MastercabSH2.activ && MastercabSH2.cab3) {
			renderer.material.shader = shaderon;//passage au mode lumineux
			renderer.materials[0].mainTexture=textureOn;//metatexture allumé

				} else {
			renderer.material.shader = shaderoff;//passage au mode simple
			renderer.materials[0].mainTexture=textureOff;//metatexture sans le tis 


				}


		}
//Rajout du début de l'IDC et du TIV
//Public puisque mis dans mastercab

}
