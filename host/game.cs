// The game's start, which does the engine's part on top of the stand-in in stubs/: it builds the
// scenes of the build list with the objects their scripts need, wired as a scene would wire them,
// starts Home and then follows a player's typed input, one line at a time.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class game
{
	public static void Main()
	{
		start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			follow(line);
			Engine.Run(100);
		}
	}

	public static void start()
	{
		// List order is the build index: Home is 0, levels 1, a plain canyon 2 and canyon i is i +
		// 2, so canyon 36 is index 38; both canyon kinds share one builder.
		var list = new List<(string name, Action build)> { ("Home", home), ("levels", levels), ("canyon", level) };
		for (int i = 1; i <= 36; i++)
		{
			list.Add(("canyon " + i, level));
		}
		Engine.Boot(list);
	}

	// SCRIPT HANDLER, escape, miss, out or score N.
	public static void follow(string line)
	{
		// Trimming lets stray outer spaces still match the fixed words; inner spaces are not
		// collapsed, so "score  5" splits into three words, falls to the handler branch and is
		// refused.
		line = line.Trim();
		var words = line.Split(' ');
		// With no arrow-tagged object in the scene, miss and out fall through to the handler
		// branch and are reported as not followed.
		var arrow = Engine.objects.Find(o => o.tag == "arrow");
		if (line == "escape")
		{
			Engine.Press(KeyCode.Escape);
		}
		else if ((line == "miss" || line == "out") && arrow != null)
		{
			// miss makes the arrow enter the castlescript object's trigger, out the
			// destroyerscript object's.
			Engine.Enter(arrow, line == "miss" ? find<castlescript>().gameObject : find<destroyerscript>().gameObject);
		}
		else if (words.Length == 2 && words[0] == "score" && int.TryParse(words[1], out int score))
		{
			scoringscript.score = score;
		}
		else
		{
			// The first component, over all objects in list order and inactive ones included,
			// whose class name equals the first word exactly (case matters) gets the call.
			var script = Engine.objects.SelectMany(o => o.components).FirstOrDefault(c => c.GetType().Name == words[0]);
			// Only public, argument-free instance methods declared on that class itself are found,
			// so "homescript play" runs play() on the first homescript.
			var handler = words.Length == 2 ? script?.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes) : null;
			if (handler == null)
			{
				Console.WriteLine("cannot follow: " + line);
				return;
			}
			handler.Invoke(script, null);
		}
	}

	public static T find<T>()
	{
		// Searches every loaded object, active or not, in creation order; gives default (null for
		// classes) when none has the component.
		return Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	static void home()
	{
		// Each wired field becomes an object of its own; the mode and quit panels start hidden,
		// and sprites are named so an Image's output and the tests can tell them apart.
		var h = new GameObject("home").AddComponent<homescript>();
		h.easybtn = button("easy button");
		h.mediumbtn = button("medium button");
		h.hardbtn = button("hard button");
		h.easy1 = new Sprite { name = "easy1" };
		h.easy2 = new Sprite { name = "easy2" };
		h.medium1 = new Sprite { name = "medium1" };
		h.medium2 = new Sprite { name = "medium2" };
		h.hard1 = new Sprite { name = "hard1" };
		h.hard2 = new Sprite { name = "hard2" };
		h.sound = new GameObject("sound button");
		h.sound.AddComponent<soundscript>();
		h.ad = new GameObject("ad button");
		h.modepanel = new GameObject("mode panel", false);
		h.quitpanel = new GameObject("quit panel", false);
		functions();
	}

	static void levels()
	{
		functions().lpanel = new GameObject("lpanel", false);
	}

	static void level()
	{
		// A canyon reuses homescript for its in-level label and panels; the Home-only fields
		// (buttons, sprites, sound, ad) stay null here.
		var h = new GameObject("level").AddComponent<homescript>();
		h.target = new GameObject("target label").AddComponent<Text>();
		h.pausepanel = new GameObject("pause panel", false);
		h.levelfailed = new GameObject("level failed panel", false);
		h.levelcomplete = new GameObject("level complete panel", false);
		functions();
		new GameObject("scoring").AddComponent<scoringscript>();
		new GameObject("target").AddComponent<targ>();
		var c = new GameObject("castle").AddComponent<castlescript>();
		c.bow = new GameObject("bow");
		c.bow.AddComponent<bowscript>();
		c.bow.transform.position = new Vector3(-8, 1, 0);
		c.arrow = arrow(c.bow);
		// The castle's arrow is a template: taken out of the object list, it never gets Start or
		// Update and is not found by tag, while the second arrow at the bow is the one in play.
		Engine.objects.Remove(c.arrow);
		arrow(c.bow);
		c.laugh = new GameObject("laugh").AddComponent<AudioSource>();
		c.hitt = new GameObject("hit sound").AddComponent<AudioSource>();
		c.miss = new GameObject("miss");
		c.miss.AddComponent<Animator>();
		c.partics = new GameObject("partics");
		c.misstext = new GameObject("misstext").AddComponent<Text>();
		new GameObject("destroyer").AddComponent<destroyerscript>();
	}

	static Button button(string name)
	{
		// Each button carries an Image, whose sprite changes are what appear on output.
		var b = new GameObject(name).AddComponent<Button>();
		b.gameObject.AddComponent<Image>();
		return b;
	}

	static functionscript functions()
	{
		// Every scene gets one of these with a hidden loading screen; the levels scene also hangs
		// its level panel on it.
		var f = new GameObject("functions").AddComponent<functionscript>();
		f.loadingScreen = new GameObject("loading screen", false);
		return f;
	}

	static GameObject arrow(GameObject bow)
	{
		// This tag is how follow and the tests find the arrow in play.
		var a = new GameObject("arrow") { tag = "arrow" };
		a.transform.position = bow.transform.position;
		a.AddComponent<Rigidbody>();
		a.AddComponent<Collider>();
		a.AddComponent<arrowscript>();
		return a;
	}
}
