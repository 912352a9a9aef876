/*
 * Scene navigation and level loading for the menus. Button handlers load the home, level-select or
 * a canyon scene. Each loadN handler requests an interstitial, shows the loading screen and panel,
 * and stores the level's target in scoringscript.targets. It then starts a coroutine named levelN
 * that waits about 61 frames before loading scene "canyon N". Update keeps the global audio pause
 * in step with soundscript.isound and sends Escape on the level-select scene back home. Because
 * targets and level are static, they survive the scene load and are read by homescript in the next
 * scene.
 */
using UnityEngine;
using System.Collections;

public class functionscript : MonoBehaviour {
	/// <summary>
	/// Static, so it survives scene loads. Only load13 through load36 assign it, so after load1 to
	/// load12 it keeps whatever an earlier call left, or 0 at startup.
	/// </summary>
	public static int level;
	/// <summary>
	/// Panel shown by every loadN handler alongside the loading screen; nothing in this class hides
	/// it again, so it stays up until the scene changes.
	/// </summary>
	public GameObject lpanel;
	// Use this for initialization
	public GameObject loadingScreen;
	void Start () {
		// Each scene starts with the loading screen hidden; a loadN call turns it on just before
		// the deferred scene load.
		loadingScreen.SetActive(false);
		AdsManager.Instance.HideBannner();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame rather than once, so a change to soundscript.isound from any scene
		// takes effect within a frame; AudioListener.pause is global, not per source.
		if(!soundscript.isound)
		{
			AudioListener.pause=true;
		}
		else
		{
			AudioListener.pause=false;
		}
		// Escape only acts on the level-select scene here; on other scenes this component leaves
		// the key to scripts such as homescript.
		if (Application.loadedLevelName == "levels") {
			if(Input.GetKeyDown(KeyCode.Escape)){
				Application.LoadLevel("home");
			}
		}
	}

	public void load()
	{
		// Loads the scene named "canyon" directly, with no loading screen or target set, unlike
		// the numbered loadN handlers.
		Application.LoadLevel("canyon");
	}
	public void home()
	{
		Application.LoadLevel(0);
		// Time.timeScale is global and persists across scene loads, so resetting it undoes any
		// slowdown or freeze carried over from the scene being left.
		Time.timeScale=1;
	}
	public void restart()
	{
		// Reloads the current scene by build index, which rebuilds every scene object, while
		// static fields such as scoringscript.targets and level keep their values.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void home1()
	{
		// Loads build index 1 and then requests an interstitial; unlike home, it leaves
		// Time.timeScale unchanged.
		Application.LoadLevel(1);
		AdsManager.Instance.ShowInterstitial();
	}
	public void resume()
	{
		// Clears the shared pause flag that homescript sets when its pause, fail or complete
		// panels open; this handler does not hide any panel itself.
		homescript.pauseb=false;
		AdsManager.Instance.HideBannner();
	}
	
	public void levels()
	{
		
		Application.LoadLevel ("levels");
	}

	/// <summary>
	/// Pattern for every loadN: the ad request first, then the loading screen, the deferred scene
	/// load, the target and the panel. The order among the later steps does not matter, because the
	/// coroutine's first yield keeps the scene load from happening before this method returns.
	/// Example: load1 sets targets to 25 and about 61 frames later loads "canyon 1".
	/// </summary>
	public void load1()
	{
		AdsManager.Instance.ShowInterstitial();
		// The coroutine is started by name, so this string must match the method name exactly. A
		// mismatch is not caught when compiling and only shows up at run time when the button is
		// pressed.
		StartCoroutine("level1");
		loadingScreen.SetActive(true);
		// Static, so the value outlives the scene load; homescript shows it as the "Target:" text
		// and compares scoringscript.score against it to decide completion.
		scoringscript.targets=25;
		lpanel.SetActive(true);
	}
	public void load2()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level2");
		scoringscript.targets=30;
		lpanel.SetActive(true);
	}
	public void load3()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level3");
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load4()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level4");
		// Targets do not rise steadily: they go 25, 30 and 35 for levels 1 to 3, then drop to 27
		// for level 4.
		scoringscript.targets=27;
		lpanel.SetActive(true);
	}
	public void load5()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level5");
		scoringscript.targets=32;
		lpanel.SetActive(true);
	}
	public void load6()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level6");
		scoringscript.targets=37;
		lpanel.SetActive(true);
	}
	public void load7()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level7");
		scoringscript.targets=30;
		lpanel.SetActive(true);
	}
	public void load8()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level8");
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load9()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		lpanel.SetActive(true);
		StartCoroutine("level9");
		scoringscript.targets=40;
	}
	public void load10()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level10");
		scoringscript.targets=30;
		lpanel.SetActive(true);
	}
	public void load11()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level11");
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load12()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level12");
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load13()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level13");
		// From level 13 on, each handler also writes a number into the static field level before
		// the scene changes.
		level=13;
		scoringscript.targets=32;
		lpanel.SetActive(true);
	}
	public void load14()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level14");
		level=14;
		scoringscript.targets=37;
		lpanel.SetActive(true);
	}
	public void load15()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level15");
		level=15;
		scoringscript.targets=42;
		lpanel.SetActive(true);
	}
	public void load16()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level16");
		level=16;
		scoringscript.targets=34;
		lpanel.SetActive(true);
	}
	public void load17()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level17");
		level=17;
		scoringscript.targets=39;
		lpanel.SetActive(true);
	}
	public void load18()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level18");
		level=18;
		scoringscript.targets=44;
		lpanel.SetActive(true);
	}
	public void load19()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level19");
		level=19;
		scoringscript.targets=35;
		lpanel.SetActive(true);
	}
	public void load20()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level20");
		level=20;
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load21()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level21");
		level=21;
		scoringscript.targets=45;
		lpanel.SetActive(true);
	}
	public void load22()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level22");
		level=22;
		scoringscript.targets=36;
		lpanel.SetActive(true);
	}
	public void load23()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level23");
		level=23;
		scoringscript.targets=41;
		lpanel.SetActive(true);
	}
	public void load24()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level24");
		level=24;
		scoringscript.targets=46;
		lpanel.SetActive(true);
	}
	public void load25()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level25");
		level=24;
		scoringscript.targets=38;
		lpanel.SetActive(true);
	}
	public void load26()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level26");
		level=24;
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load27()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level27");
		level=24;
		scoringscript.targets=42;
		lpanel.SetActive(true);
	}
	public void load28()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level28");
		level=24;
		scoringscript.targets=40;
		lpanel.SetActive(true);
	}
	public void load29()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level29");
		level=24;
		scoringscript.targets=45;
		lpanel.SetActive(true);
	}
	public void load30()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level30");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load31()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level31");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load32()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level32");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load33()
	{

        AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level33");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load34()
	{	AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level34");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load35()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level35");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}
	public void load36()
	{
		AdsManager.Instance.ShowInterstitial();
		loadingScreen.SetActive(true);
		StartCoroutine("level36");
		level=24;
		scoringscript.targets=50;
		lpanel.SetActive(true);
	}



	/// <summary>
	/// Defers the scene load so the loading screen and ad have frames to appear. The loop runs
	/// while aa is 0 through 60, so it yields 61 times. WaitForSeconds(0f) resumes no earlier than
	/// the next frame. Only then is "canyon 1" loaded.
	/// </summary>
	IEnumerator level1()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 1");
	}
	
	
	IEnumerator level2()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 2");
	}

	
	IEnumerator level3()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 3");
	}
	
	
	IEnumerator level4()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 4");
	}
	
	
	IEnumerator level5()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 5");
	}
	
	
	IEnumerator level6()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 6");
	}
	
	
	IEnumerator level7()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 7");
	}
	
	
	IEnumerator level8()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 8");
	}
	
	
	IEnumerator level9()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 9");
	}
	
	
	IEnumerator level10()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 10");
	}
	
	
	IEnumerator level11()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 11");
	}
	
	
	IEnumerator level12()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 12");
	}
	
	
	IEnumerator level13()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 13");
	}
	
	
	IEnumerator level14()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 14");
	}
	
	
	IEnumerator level15()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 15");
	}
	
	
	IEnumerator level16()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 16");
	}
	
	
	IEnumerator level17()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 17");
	}
	
	
	IEnumerator level18()
	{
		int aa=0;
		while(aa<=60)
		{
			yield return new WaitForSeconds(0f);
			aa++;
		}
		Application.LoadLevel("canyon 18");
	}
	
	
	IEnumerator level19()
	{
		int aa=0;
		while(aa<=60)
		{
			// Here aa is incremented before the yield instead of after, but the count is the same:
			// aa goes 1 to 61 across 61 yields, and the loop ends when aa reaches 61.
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 19");
	}
	IEnumerator level20()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 20");
	}
	IEnumerator level21()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 21");
	}
	IEnumerator level22()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 22");
	}
	IEnumerator level23()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 23");
	}
	IEnumerator level24()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 24");
	}
	IEnumerator level25()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 25");
	}
	IEnumerator level26()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 26");
	}
	IEnumerator level27()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 27");
	}
	IEnumerator level28()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 28");
	}
	IEnumerator level29()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 29");
	}
	IEnumerator level30()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 30");
	}
	IEnumerator level31()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 31");
	}
	IEnumerator level32()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 32");
	}
	IEnumerator level33()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 33");
	}
	IEnumerator level34()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 34");
	}
	IEnumerator level35()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 35");
	}
	/// <summary>
	/// If this component's GameObject is deactivated or destroyed during the 61 frames, the
	/// coroutine stops with it and the scene never loads.
	/// </summary>
	IEnumerator level36()
	{
		int aa=0;
		while(aa<=60)
		{
			aa++;
			yield return new WaitForSeconds(0f);
		}
		Application.LoadLevel("canyon 36");
	}

}
