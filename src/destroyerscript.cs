using UnityEngine;

public class destroyerscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Destroys whatever enters this trigger, with no tag check, so any collider reaching it is
	/// removed.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		Destroy(other.gameObject);
	}
}
