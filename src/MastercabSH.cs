/*
 * Drives four static flags, cab1 to cab4, through three patterns in a repeating order: a
 * one-at-a-time chase, all four flashing together, then alternating pairs. Each pattern is a
 * coroutine that counts its passes, and Update starts the next pattern when that count hits a
 * limit. The p key toggles the static activ flag, which IDcabSH1 to IDcabSH4 combine with their
 * cab flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MastercabSH : MonoBehaviour
{
	public static bool cab1;
	public static bool cab2;
	public static bool cab3;
	public static bool cab4;
	public float timer = 0.1f;
	public static bool activ;
	public float count;
	public float count2;
	public float count3;

	void Start () 
	{
	StartCoroutine (play ());
	}
	void Update () 
	{
	if(Input.GetKeyDown("p"))
	activ = ! activ;
	
	
	// The counter rises at the top of each pass, so it reaches 10 as the tenth pass begins; the
	// next Update cuts that pass short, leaving nine full chases of 5 × 0.1 = 0.5 s, about 4.5 s.
	if(count == 10)
	{
	// Moving past 10 keeps this branch from restarting play2 on every later frame, and zeroing
	// count2 lets play2's loop condition hold.
	count = 11;
	count2 = 0;
	StopAllCoroutines();
	StartCoroutine (play2 ());
	}
	
	if(count2 == 10)
	{
	count2 = 11;
	count3 = 0;
	StopAllCoroutines();
	StartCoroutine (play3 ());
	
	}
	
	// Twelve passes in play3 give eleven full pair swaps of 0.3 s before play runs again.
	if(count3 == 12)
	{
	count3 = 13;
	count = 0;
	StopAllCoroutines();
	StartCoroutine (play ());
	}
	}
	
public IEnumerator play()
	{
	while(count < 10)
	{
		count += 1;
		MastercabSH.cab1 = true;
		MastercabSH.cab2 = false;
		MastercabSH.cab3 = false;
		MastercabSH.cab4 = false;

		yield return new WaitForSeconds (timer);

		MastercabSH.cab1 = false;
		MastercabSH.cab2 = true;
		MastercabSH.cab3 = false;
		MastercabSH.cab4 = false;

		yield return new WaitForSeconds (timer);

		MastercabSH.cab1 = false;
		MastercabSH.cab2 = false;
		MastercabSH.cab3 = true;
		MastercabSH.cab4 = false;

		yield return new WaitForSeconds (timer);

		MastercabSH.cab1 = false;
		MastercabSH.cab2 = false;
		MastercabSH.cab3 = false;
		MastercabSH.cab4 = true;

		yield return new WaitForSeconds (timer);

		MastercabSH.cab1 = false;
		MastercabSH.cab2 = false;
		MastercabSH.cab3 = false;
		MastercabSH.cab4 = false;
		
		yield return new WaitForSeconds (timer);
	}
}

/// <summary>
/// Nine full on/off flashes of 0.4 s run, about 3.6 s, before count2 reaches 10 and Update moves
/// on.
/// </summary>
public IEnumerator play2()
	{
	while(count2 < 10)
	{
	count2 += 1;
	MastercabSH.cab1 = true;
	MastercabSH.cab2 = true;
	MastercabSH.cab3 = true;
	MastercabSH.cab4 = true;
	yield return new WaitForSeconds (0.2f);
	MastercabSH.cab1 = false;
	MastercabSH.cab2 = false;
	MastercabSH.cab3 = false;
	MastercabSH.cab4 = false;
	yield return new WaitForSeconds (0.2f);
	
	}
	}

public IEnumerator play3()
	{
	while(count3 < 12)
	{
	count3 += 1;
	MastercabSH.cab1 = true;
	MastercabSH.cab2 = false;
	MastercabSH.cab3 = true;
	MastercabSH.cab4 = false;
	yield return new WaitForSeconds (0.15f);
	MastercabSH.cab1 = false;
	MastercabSH.cab2 = true;
	MastercabSH.cab3 = false;
	MastercabSH.cab4 = true;
	yield return new WaitForSeconds (0.15f);
	}
	}
}
