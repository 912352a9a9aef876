/*
 * Drives the home screen and the in-level menus. On the Home scene it repaints the easy, medium
 * and hard buttons from the saved "hard" preference each frame and opens the quit panel on Escape.
 * On other scenes it watches the static counters in scoringscript every frame. It opens the failed
 * panel when arrows run out and the complete panel when the score reaches the target, saving the
 * highest unlocked level. The static pauseb is set whenever a panel opens and is cleared by resume
 * here or in functionscript.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class homescript : MonoBehaviour {
	public static int hardness;
	public Button easybtn;
	public Button mediumbtn;
	public Button hardbtn;
	public Sprite easy1,easy2,medium1,medium2,hard1,hard2;
	/// <summary>
	/// Per instance, so it resets with each scene load; it limits fail and complete to one delayed
	/// interstitial per scene.
	/// </summary>
	private bool adshow;
	public GameObject sound,ad;
	public GameObject pausepanel,levelfailed,levelcomplete,quitpanel;
	public Text target;
	public GameObject modepanel;
	private bool comp,faill;
	public int unityint,hzint;
	/// <summary>
	/// Static number of the level just beaten, derived from the scene build index.
	/// </summary>
	public static int slevel;
	public static bool pauseb;
	private bool isadshow;
	// Use this for initialization
	void Start () {
		AdsManager.Instance.HideBannner();
		pauseb=false;
		if(Application.loadedLevelName !="Home")
		{
			target.text ="Target:  "+scoringscript.targets.ToString();
		}
		DefaultSetting();
	}
	void DefaultSetting()
	{
		// On first launch the "hard" key is missing, so difficulty defaults to 1 and the buttons
		// are painted to match; later launches skip this, and Update repaints from the stored
		// value.
		if(!PlayerPrefs.HasKey("hard"))
		{
			PlayerPrefs.SetInt("hard",1);
			easybtn.GetComponent<Image>().sprite = easy2;
			mediumbtn.GetComponent<Image>().sprite = medium1;
			hardbtn.GetComponent<Image>().sprite = hard1;
		}
	}
	void Update () {
		if(Application.loadedLevelName =="Home")
		{
			// Values other than 1, 2 or 3 match no branch and leave the sprites as they are.
			if(PlayerPrefs.GetInt("hard")==1)
			{
				easybtn.GetComponent<Image>().sprite = easy2;
				mediumbtn.GetComponent<Image>().sprite = medium1;
				hardbtn.GetComponent<Image>().sprite = hard1;
			}
			else if(PlayerPrefs.GetInt("hard")==2)
			{
				easybtn.GetComponent<Image>().sprite = easy1;
				mediumbtn.GetComponent<Image>().sprite = medium2;
				hardbtn.GetComponent<Image>().sprite = hard1;
			}
			else if(PlayerPrefs.GetInt("hard")==3)
			{
				easybtn.GetComponent<Image>().sprite = easy1;
				mediumbtn.GetComponent<Image>().sprite = medium1;
				hardbtn.GetComponent<Image>().sprite = hard2;
			}

		}
		if(Application.loadedLevelName !="Home")
		{
			// Both checks are re-run every frame, so fail or complete is called again each frame
			// while its condition holds; adshow keeps the delayed ad from repeating.
			if(scoringscript.arrws == 0)
			{
				faill =true;
				pauseb=true;
			}
			// This is checked every frame while the score meets the target. The unlock therefore
			// repeats each frame until the scene changes; Completedscore grows only before the
			// completion panel opens, once per completion.
			if(scoringscript.score>=scoringscript.targets)
			{
				comp=true;
				// Scene build indexes 3 through 36 map to levels 1 through 34 (index minus 2): for
				// example, index 10 sets slevel to 8. Any other index leaves slevel at its
				// previous value.
				if(Application.loadedLevel == 3)
				{
					slevel=1;
				}
				else if(Application.loadedLevel == 4)
				{
					slevel=2;
				}
				else if(Application.loadedLevel == 5)
				{
					slevel=3;
				}
				else if(Application.loadedLevel == 6)
				{
					slevel=4;
				}
				else if(Application.loadedLevel == 7)
				{
					slevel=5;
				}
				else if(Application.loadedLevel == 8)
				{
					slevel=6;
				}
				else if(Application.loadedLevel == 9)
				{
					slevel=7;
				}
				else if(Application.loadedLevel == 10)
				{
					slevel=8;
				}
				else if(Application.loadedLevel == 11)
				{
					slevel=9;
				}
				else if(Application.loadedLevel == 12)
				{
					slevel=10;
				}
				else if(Application.loadedLevel == 13)
				{
					slevel=11;
				}
				else if(Application.loadedLevel == 14)
				{
					slevel=12;
				}
				else if(Application.loadedLevel == 15)
				{
					slevel=13;
				}
				else if(Application.loadedLevel == 16)
				{
					slevel=14;
				}
				else if(Application.loadedLevel == 17)
				{
					slevel=15;
				}
				else if(Application.loadedLevel == 18)
				{
					slevel=16;
				}
				else if(Application.loadedLevel == 19)
				{
					slevel=17;
				}
				else if(Application.loadedLevel == 20)
				{
					slevel=18;
				}
				else if(Application.loadedLevel == 21)
				{
					slevel=19;
				}
				else if(Application.loadedLevel == 22)
				{
					slevel=20;
				}
				else if(Application.loadedLevel == 23)
				{
					slevel=21;
				}
				else if(Application.loadedLevel == 24)
				{
					slevel=22;
				}
				else if(Application.loadedLevel == 25)
				{
					slevel=23;
				}
				else if(Application.loadedLevel == 26)
				{
					slevel=24;
				}
				else if(Application.loadedLevel == 27)
				{
					slevel=25;
				}
				else if(Application.loadedLevel == 28)
				{
					slevel=26;
				}
				else if(Application.loadedLevel == 29)
				{
					slevel=27;
				}
				else if(Application.loadedLevel == 30)
				{
					slevel=28;
				}
				else if(Application.loadedLevel == 31)
				{
					slevel=29;
				}
				else if(Application.loadedLevel == 32)
				{
					slevel=30;
				}
				else if(Application.loadedLevel == 33)
				{
					slevel=31;
				}
				else if(Application.loadedLevel == 34)
				{
					slevel=32;
				}
				else if(Application.loadedLevel == 35)
				{
					slevel=33;
				}
				else if(Application.loadedLevel == 36)
				{
					slevel=34;
				}
				// The saved "level" only ever rises, so replaying an earlier level cannot lower
				// unlock progress.
				if(slevel>PlayerPrefs.GetInt("level"))
				{
					PlayerPrefs.SetInt("level",slevel);
				}
				if(!levelcomplete.activeSelf)
				{
					PlayerPrefs.SetInt("Completedscore",PlayerPrefs.GetInt("Completedscore")+PlayerPrefs.GetInt("level"));
				}
			}
			// Completion is checked first, so when the last arrow also reaches the target, the
			// level counts as complete rather than failed.
			if(comp )
			{
				print("vbfhbv");
				complete();comp=false;
			}
			    else if(faill){
				fail();faill=false;
			}
			
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				pause();
			}
		}
		if(Application.loadedLevelName =="Home")
		{
			if(Input.GetKeyDown(KeyCode.Escape)){
                AdsManager.Instance.ShowInterstitial();
				modepanel.SetActive(false);
				ad.SetActive (false);
				sound.SetActive (false);
				quitpanel.SetActive(true);
			}
		}
	}
	public void load()
	{
		Application.LoadLevel("canyon");
	}
	
	public void pause()
	{
        AdsManager.Instance.ShowInterstitial();
		pausepanel.SetActive(true);
		pauseb=true;
	}
	public void resume()
	{
        // pauseb stays true for 0.5 seconds after resume is pressed; then the panel hides and the
        // flag clears together.
        StartCoroutine(res());
	}
	public void fail()
	{
		if(adshow==false ){
			StartCoroutine("failad");
			adshow=true;
		}
		if(isadshow==false ){
			isadshow=true;
		}
		levelfailed.SetActive(true);
		pauseb=true;faill=false;
	}	
	IEnumerator failad()
	{
		// Waits 16 frames (a goes 1 to 16, incremented before each yield), so the failed panel
		// activated in fail() is already up before the ad request.
		int a=0;
		while(a<=15)
		{
			a++;
			yield return new WaitForSeconds (0f);
		}
        AdsManager.Instance.ShowInterstitial();
	}
	public void complete()
	{
		if(adshow==false ){
			print ("Count on comp");
			StartCoroutine("completead");
			adshow=true;
		}
		
		levelcomplete.SetActive(true);
		pauseb=true;comp=false;
	}
	IEnumerator completead()
	{
		int aa=0;
		while(aa<=15)
		{
			aa++;
			yield return new WaitForSeconds (0f);
		}
        AdsManager.Instance.ShowInterstitial();    
	}
	public void restart()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	public void home()
	{
        AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel("home");
	}
	public void levels()
	{
		Application.LoadLevel("Home");
	}
	public void play()
	{
		Application.LoadLevel("levels");
	}
	public void yes()
	{
		Application.Quit();
	}
	public void quit()
	{
		quitpanel.SetActive(true);
	}
	public void notquit()
	{
		quitpanel.SetActive(false);
		sound.SetActive (true);
		ad.SetActive (true);
	}
	public void removeAds()
	{
		// Requests an interstitial only when the "Removeads" preference is 0 or absent; it does
		// not itself change that preference.
		if(PlayerPrefs.GetInt("Removeads",0)==0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
	}

		
	IEnumerator res()
	{
		yield return new WaitForSeconds (0.5f);
		pausepanel.SetActive(false);
		pauseb=false;
	}
	public void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Dallabex%20Tech&hl=en");
	}
	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.renvator.archery.target.master");
	}
	public void share()
	{
		SocialNetworks.ShareURL("Archery Target Master Sim","https://play.google.com/store/apps/details?id=com.renvator.archery.target.master");
	}
	public void g1()
	{
	}
	public void g2()
	{
		Application.OpenURL(string.Empty);
	}
	public void mode()
	{
		modepanel.SetActive(true);
	}
	public void easy(){
		// Each difficulty button stores its value both in the static hardness and in the saved
		// "hard" key, which Update reads to repaint the buttons.
		hardness=1;
		PlayerPrefs.SetInt("hard",hardness);
	}
	public void medium(){
		hardness=2;
		PlayerPrefs.SetInt("hard",hardness);
	}
	public void hard(){
		hardness=3;
		PlayerPrefs.SetInt("hard",hardness);
	}
	public void closemode()
	{
		modepanel.SetActive(false);
	}
}
