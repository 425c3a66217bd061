/*
 * Runs three static flags, cab1 to cab3, through three repeating patterns: a sweep that lights
 * them one after another and then drops them in order, all three flashing together, and a
 * one-at-a-time chase. Update starts the next pattern when the running coroutine's counter reaches
 * its limit. The o key toggles the static activ flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MastercabSH1 : MonoBehaviour
{
	public static bool cab1;
	public static bool cab2;
	public static bool cab3;
	public float timer = 0.6f;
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
	if(Input.GetKeyDown ("o"))
	activ = ! activ;
	
	
	// Setting count to 11 stops this test from firing on every later frame, and count2 is zeroed
	// so play2 can loop.
	if(count == 10)
	{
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
	
	// count3 reaches 15 as play3's fifteenth pass begins, so fourteen full 0.45 s chases, 6.3 s,
	// run before play restarts with count back at 0.
	if(count3 == 15)
	{
	count3 = 16;
	count = 0;
	StopAllCoroutines();
	StartCoroutine (play ());
	}
	}
	
public IEnumerator play()
	{
	// Each pass steps through six states of timer seconds, 3.6 s at the default 0.6, and nine full
	// passes run before Update switches to play2.
	while(count < 10)
	{
		count += 1;
		MastercabSH1.cab1 = true;
		MastercabSH1.cab2 = false;
		MastercabSH1.cab3 = false;

		yield return new WaitForSeconds (timer);

		MastercabSH1.cab1 = true;
		MastercabSH1.cab2 = true;
		MastercabSH1.cab3 = false;

		yield return new WaitForSeconds (timer);

		MastercabSH1.cab1 = true;
		MastercabSH1.cab2 = true;
		MastercabSH1.cab3 = true;

		yield return new WaitForSeconds (timer);

		MastercabSH1.cab1 = false;
		MastercabSH1.cab2 = true;
		MastercabSH1.cab3 = true;

		yield return new WaitForSeconds (timer);

		MastercabSH1.cab1 = false;
		MastercabSH1.cab2 = false;
		MastercabSH1.cab3 = true;

		yield return new WaitForSeconds (timer);

		MastercabSH1.cab1 = false;
		MastercabSH1.cab2 = false;
		MastercabSH1.cab3 = false;
		
		yield return new WaitForSeconds (timer);
	}
}

public IEnumerator play2()
	{
	while(count2 < 10)
	{
	count2 += 1;
	MastercabSH1.cab1 = true;
	MastercabSH1.cab2 = true;
	MastercabSH1.cab3 = true;
	yield return new WaitForSeconds (0.2f);
	MastercabSH1.cab1 = false;
	MastercabSH1.cab2 = false;
	MastercabSH1.cab3 = false;
	yield return new WaitForSeconds (0.2f);
	
	}
	}

public IEnumerator play3()
	{
	while(count3 < 15)
	{
	count3 += 1;
	MastercabSH1.cab1 = true;
	MastercabSH1.cab2 = false;
	MastercabSH1.cab3 = false;
	yield return new WaitForSeconds (0.15f);
	MastercabSH1.cab1 = false;
	MastercabSH1.cab2 = true;
	MastercabSH1.cab3 = false;
	yield return new WaitForSeconds (0.15f);
	MastercabSH1.cab1 = false;
	MastercabSH1.cab2 = false;
	MastercabSH1.cab3 = true;
	yield return new WaitForSeconds (0.15f);
	}
	}
}
