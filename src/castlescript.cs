/*
 * Reacts to an arrow entering this trigger as a miss. It spends one of scoringscript.arrws, plays
 * sounds, and freezes and disables that arrow. It then resets shared static flags in bowscript,
 * arrowscript and targ.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class castlescript : MonoBehaviour {
	public GameObject arrow,bow;
	public AudioSource laugh,hitt;
	public GameObject miss,partics;
	public Text misstext;
	void Start () {
		
	}
	
	
	void Update () {
	
	
	}
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "arrow")
		{
			Destroy(other.gameObject,1f);
			miss.GetComponent<Animator>().SetTrigger("miss");
			scoringscript.arrws-=1;
			bowscript.down=false;
			hitt.Play();
			laugh.Play();
			partics.SetActive(false);
			arrowscript.shoott=false;
			other.gameObject.rigidbody.isKinematic=true;
			other.gameObject.GetComponent<arrowscript>().enabled=false;
			arrowscript.rotate=false;
			arrowscript.shoott=false;
			bowscript.ht=true;
			targ.tarcam=true;
			StartCoroutine(respawn());
		}
	}
	IEnumerator respawn()
	{
		// After 1.5 seconds a fresh arrow spawns at the bow; the old one was already destroyed at
		// 1 second.
		yield return new WaitForSeconds(1.5f);
		Instantiate(arrow,bow.transform.position,Quaternion.identity);
		targ.hitt=true;
		targ.tarcam=false;
	}
}
