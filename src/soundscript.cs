using UnityEngine;

/// <summary>
/// The sound toggle. functionscript pauses all sound while isound is false.
/// </summary>
public class soundscript : MonoBehaviour {
	public static bool isound=true;
	public void sound()
	{
		isound=!isound;
	}
}
