/*
 * Loops the shared static flags cab1, cab2 and cab3 through three light patterns, which other
 * components read together with activ to light up. The patterns are a chase, then all three
 * blinking together, then a six-step fill and empty. Each pattern coroutine raises its own counter
 * once per pass, and Update watches the counters to stop one pattern and start the next.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MastercabSH2 : MonoBehaviour
{

	public static bool cab1;
	public static bool cab2;
	public static bool cab3;
	public float timer=0.6f;
	public static bool activ;
	public float count;
	public float count2;
	public float count3;



	public virtual void Start () {


		StartCoroutine(play());
		



	}
	public virtual void Update () {
		if (Input.GetKeyDown("i"))
						activ = ! activ;//activation
		// Setting count to 16 keeps this from firing again on every frame. It fires as soon as
		// play raises count to 15, so the fifteenth pass is cut after its cab1 step. That leaves
		// about 14 full passes of 3 × 0.6 s, roughly 25 s.
		if (count == 15) {
			count = 16;
			count2 =0;
			StopAllCoroutines();
			StartCoroutine (play2());
				}//passage au mode 2


		if (count2 == 10) {
			count2 = 11;
			count3=0;
			StopAllCoroutines();
						StartCoroutine (play3());
				}//passage au mode 3


		// Resetting count to 0 before restarting play is what makes the three modes repeat without
		// end.
		if (count3 == 10) {

			count3=11;
			count=0;
			StopAllCoroutines();
			StartCoroutine(play());
				}}//passage au mode 1






	public virtual IEnumerator  play (){
		while(count<15){
						count += 1;
						cab1 = true;
						cab2 = false;
						cab3 = false;
						yield return new WaitForSeconds (timer);
						cab1 = false;
						cab2 = true;
						cab3 = false;
						yield return new WaitForSeconds (timer);
						cab1 = false;
						cab2 = false;
						cab3 = true;
						yield return new WaitForSeconds (timer);
				}
	}
	// Mode 2 : Blink/Clignotement
	public virtual IEnumerator  play2 (){
		while(count2<10){
						count2 += 1;
						cab1=true; 
						cab2=true; 
						cab3=true;
						yield return new WaitForSeconds(0.2f);
						cab1=false; 
						cab2=false; 
						cab3=false;
						yield return new WaitForSeconds(0.2f);
				}
	}
	// Mode 3 : chenillard

	public virtual IEnumerator  play3 (){
		while(count3<10){
						count3 += 1;
						cab1=true; 
						cab2=false; 
						cab3=false;
						yield return new WaitForSeconds(0.15f);
						cab1=true;
						cab2=true;
						cab3=false;
						yield return new WaitForSeconds(0.15f);
						cab1=true;
						cab2=true;
						cab3=true;
						yield return new WaitForSeconds(0.15f);
						cab1=false;
						cab2=true;
						cab3=true;
						yield return new WaitForSeconds(0.15f);
						cab1=false;
						cab2=false;
						cab3=true;
						yield return new WaitForSeconds(0.15f);
						cab1=false;
						cab2=false;
						cab3=false;
						yield return new WaitForSeconds(0.15f);
				}
	}
//Rajout du début de l'IDC et du TIV
//Activation du mode de clignotement direct
//Activation via la touche i
}
