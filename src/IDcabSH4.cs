/*
 * Each frame, mirrors MastercabSH.cab4 combined with MastercabSH.activ: textureOn under a
 * self-illuminated shader when both are true, textureOff under plain diffuse otherwise.
 */
using UnityEngine;

[System.Serializable]
public class IDcabSH4 : MonoBehaviour
{
	public Texture textureOn;
	public Texture textureOff;

void Update () {
	
		var shaderOn = Shader.Find("Self-Illumin/Diffuse");
		var shaderOff = Shader.Find("Diffuse");
		if(MastercabSH.cab4 && MastercabSH.activ)
		{
					renderer.material.shader = shaderOn;
					renderer.materials[0].mainTexture = textureOn;
			}
			else
			{
					renderer.material.shader = shaderOff;
					renderer.materials[0].mainTexture = textureOff;
			}
	}
}
