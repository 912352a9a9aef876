/*
 * Two static flags, shared by every arrow rather than per instance.
 */
using UnityEngine;

public class arrowscript : MonoBehaviour {
	public static bool shoott,rotate;
}
