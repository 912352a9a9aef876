/*
 * Drives the game with the same lines a player types and checks scenes, panels, saved prefs and
 * the scripts' shared statics after a counted number of frames. All tests share process-wide
 * statics and standard output, so the assembly attribute below makes them run one at a time. play
 * sends one line and then runs frames, and seen counts exact output lines, so many checks are
 * about how often a line appeared. jobs walks through the features one by one; rules checks cases
 * where two of them meet.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh at Home, with the scripts' static state as a new run has it,
// and reads what a player would see from standard output.
public abstract class scene
{
	/// <summary>
	/// Holds every line the game writes during a test; level clears it so counts start inside the
	/// level.
	/// </summary>
	protected StringWriter output = new StringWriter();

	protected scene()
	{
		// Statics outlive scene loads and test objects, so without this a test would start with
		// the previous test's score, flags and chosen level.
		scoringscript.score = scoringscript.arrws = scoringscript.targets = 0;
		bowscript.down = bowscript.ht = arrowscript.shoott = arrowscript.rotate = targ.tarcam = targ.hitt = false;
		soundscript.isound = true;
		homescript.hardness = homescript.slevel = functionscript.level = 0;
		homescript.pauseb = false;
		// Must come before start so the first scene line is captured.
		Console.SetOut(output);
		game.start();
	}

	protected void play(string line, int frames = 100)
	{
		game.follow(line);
		Engine.Run(frames);
	}

	protected int seen(string line)
	{
		// Lines are compared whole, trimmed only at the end, so "laugh plays" counts only that
		// exact line and never a longer one.
		return output.ToString().Split('\n').Count(l => l.TrimEnd() == line);
	}

	protected void level(int n)
	{
		play("homescript play");
		// load N picks canyon N; its switch comes on the 62nd frame, so 100 frames cover the wait,
		// and clearing output drops the lines before the level.
		play("functionscript load" + n);
		output.GetStringBuilder().Clear();
	}

	// Something that is not an arrow enters the trigger of that script's object.
	protected GameObject rock<T>() where T : Component
	{
		// Its tag stays "Untagged", unlike the arrow's.
		var rock = new GameObject("rock");
		rock.AddComponent<Collider>();
		Engine.Enter(rock, game.find<T>().gameObject);
		return rock;
	}

	protected homescript home => game.find<homescript>();
	/// <summary>
	/// The first arrow-tagged object, or null between a spent arrow's removal and its replacement.
	/// </summary>
	protected GameObject arrow => Engine.objects.Find(o => o.tag == "arrow");
}

public class jobs : scene
{
	[Fact]
	public void difficulty()
	{
		// With no saved choice, Home stores difficulty 1 and shows easy's second sprite.
		Assert.Equal(1, PlayerPrefs.GetInt("hard"));
		Assert.Equal("easy2", home.easybtn.GetComponent<Image>().sprite.name);
		foreach (var (handler, hard) in new[] { ("easy", 1), ("medium", 2), ("hard", 3) })
		{
			play("homescript " + handler, 1);
			Assert.Equal(hard, PlayerPrefs.GetInt("hard"));
			var sprites = new[] { home.easybtn, home.mediumbtn, home.hardbtn }.Select(b => b.GetComponent<Image>().sprite.name);
			// For choice n, button n shows its 2 sprite and the rest their 1 sprite; medium (2)
			// gives easy1, medium2, hard1.
			Assert.Equal(new[] { "easy", "medium", "hard" }.Select((s, i) => s + (i + 1 == hard ? 2 : 1)), sprites);
		}
	}

	[Fact]
	public void modepanel()
	{
		play("homescript mode", 1);
		Assert.True(home.modepanel.activeSelf);
		play("homescript closemode", 1);
		Assert.False(home.modepanel.activeSelf);
	}

	[Fact]
	public void quitting()
	{
		play("homescript mode", 1);
		// Escape from the mode panel goes straight to the quit panel with one ad, hiding the ad
		// and sound buttons too.
		play("escape", 1);
		Assert.Equal(1, seen("interstitial ad shown"));
		Assert.False(home.modepanel.activeSelf || home.ad.activeSelf || home.sound.activeSelf);
		Assert.True(home.quitpanel.activeSelf);
		play("homescript notquit", 1);
		Assert.False(home.quitpanel.activeSelf);
		Assert.True(home.ad.activeSelf && home.sound.activeSelf);
		play("homescript yes", 1);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void links()
	{
		// Zero frames: these handlers act within the call itself.
		play("homescript more", 0);
		play("homescript rateus", 0);
		play("homescript share", 0);
		play("homescript removeAds", 0);
		var lines = output.ToString();
		Assert.Contains("open https://play.google.com/store/apps/developer?id=", lines);
		Assert.Contains("open https://play.google.com/store/apps/details?id=", lines);
		Assert.Matches("share sheet: .+ https://play.google.com/store/apps/details[?]id=", lines);
		Assert.Equal(1, seen("interstitial ad shown"));
	}

	[Fact]
	public void levelselect()
	{
		play("homescript play");
		// After 61 frames the game is still on levels with the loading screen up; the frame right
		// after loads canyon 13.
		play("functionscript load13", 61);
		Assert.Equal(1, seen("interstitial ad shown"));
		Assert.True(game.find<functionscript>().loadingScreen.activeSelf && game.find<functionscript>().lpanel.activeSelf);
		// Level 13's target is 32; level 3's is 35.
		Assert.Equal((32, 13), (scoringscript.targets, functionscript.level));
		Assert.Equal("levels", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal("canyon 13", Application.loadedLevelName);
		play("functionscript levels");
		play("escape");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void levelstart()
	{
		level(3);
		Assert.Equal("Target:  35", home.target.text);
	}

	[Fact]
	public void miss()
	{
		level(3);
		var shot = arrow;
		// Flags set by hand as if a shot were in flight; the miss clears down, shoott and rotate
		// but leaves hitt.
		bowscript.down = arrowscript.shoott = arrowscript.rotate = targ.hitt = true;
		// At 59 frames the spent arrow is still in the scene; two frames later it is gone, and 30
		// after that a new arrow sits on the bow.
		play("miss", 59);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { seen("miss animates miss"), seen("hit sound plays"), seen("laugh plays") });
		Assert.Equal(9, scoringscript.arrws);
		Assert.False(bowscript.down || arrowscript.shoott || arrowscript.rotate || shot.GetComponent<arrowscript>().enabled);
		Assert.True(bowscript.ht && targ.tarcam && shot.rigidbody.isKinematic);
		Assert.Contains(shot, Engine.objects);
		Engine.Run(2);
		Assert.Null(arrow);
		Engine.Run(30);
		Assert.Equal(game.find<castlescript>().bow.transform.position, arrow.transform.position);
		Assert.True(targ.hitt && !targ.tarcam && arrow.GetComponent<arrowscript>().enabled);
	}

	[Fact]
	public void destroyer()
	{
		level(3);
		var rock = rock<destroyerscript>();
		// One frame lets the queued removal of the rock take effect.
		Engine.Frame();
		Assert.DoesNotContain(rock, Engine.objects);
	}

	[Fact]
	public void failing()
	{
		level(3);
		// Last arrow: one miss fails the level.
		scoringscript.arrws = 1;
		play("miss", 1);
		Assert.True(home.levelfailed.activeSelf && homescript.pauseb);
	}

	[Fact]
	public void completing()
	{
		level(3);
		play("score 35", 1);
		Assert.True(home.levelcomplete.activeSelf && homescript.pauseb);
		Engine.Run(5);
		// A few frames after the panel, both the unlocked level and Completedscore become 3.
		Assert.Equal((3, 3), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("Completedscore")));
	}

	[Fact]
	public void pausing()
	{
		level(3);
		play("escape", 1);
		Assert.True(seen("interstitial ad shown") == 1 && home.pausepanel.activeSelf && homescript.pauseb);
		// Resume waits: still paused after 29 frames, unpaused by 31.
		play("homescript resume", 29);
		Assert.True(home.pausepanel.activeSelf && homescript.pauseb);
		Engine.Run(2);
		Assert.False(home.pausepanel.activeSelf || homescript.pauseb);
		play("homescript pause", 0);
		play("functionscript resume", 0);
		Assert.False(homescript.pauseb);
	}

	[Fact]
	public void leaving()
	{
		level(3);
		scoringscript.score = 20;
		play("homescript restart", 1);
		Assert.Equal(("canyon 3", 0), (Application.loadedLevelName, scoringscript.score));
		play("homescript home", 1);
		Assert.Equal("Home", Application.loadedLevelName);
		level(3);
		play("homescript levels", 1);
		Assert.Equal("Home", Application.loadedLevelName);
		level(3);
		Time.timeScale = 0.5f;
		play("functionscript home", 1);
		// Going home from a level resets a slowed time scale to 1.
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
		play("functionscript home1", 1);
		Assert.Equal(1, Application.loadedLevel);
		level(3);
		play("functionscript levels", 1);
		Assert.Equal("levels", Application.loadedLevelName);
	}

	[Fact]
	public void sound()
	{
		play("soundscript sound", 1);
		Assert.True(AudioListener.pause);
		level(3);
		// Sound toggled off at Home stays off across the load into the level, so the laugh on a
		// miss is not heard.
		play("miss", 1);
		Assert.Equal(0, seen("laugh plays"));
		play("functionscript home", 1);
		play("soundscript sound", 1);
		Assert.False(AudioListener.pause);
	}
}

public class rules : scene
{
	[Fact]
	public void castle_counts_arrows_alone()
	{
		level(3);
		// Only arrows count: a rock entering the castle leaves 10 arrows.
		rock<castlescript>();
		Assert.Equal(10, scoringscript.arrws);
	}

	[Fact]
	public void unlocked_level_only_rises()
	{
		// A saved unlocked level above the one just beaten is not lowered.
		PlayerPrefs.SetInt("level", 9);
		level(3);
		play("score 35", 1);
		Assert.Equal(9, PlayerPrefs.GetInt("level"));
		// slevel also keeps its value when the last level, 36, is completed.
		homescript.slevel = 7;
		level(36);
		play("score 50", 1);
		Assert.Equal(7, homescript.slevel);
	}

	[Fact]
	public void completing_beats_failing()
	{
		level(3);
		scoringscript.arrws = 1;
		// No frame runs between the score and the last miss, so both conditions hold at once and
		// completion wins.
		game.follow("score 35");
		play("miss", 1);
		Assert.True(home.levelcomplete.activeSelf);
		Assert.False(home.levelfailed.activeSelf);
	}

	[Fact]
	public void one_interstitial_per_load()
	{
		level(3);
		play("score 35");
		Assert.Equal(1, seen("interstitial ad shown"));
		play("homescript restart", 1);
		// Running out of arrows after the restart gives a second ad, one per load.
		scoringscript.arrws = 0;
		Engine.Run(100);
		Assert.Equal(2, seen("interstitial ad shown"));
	}

	[Fact]
	public void removeads_set_shows_none()
	{
		PlayerPrefs.SetInt("Removeads", 1);
		// With the Removeads pref set, removeAds shows no interstitial.
		play("homescript removeAds", 0);
		Assert.Equal(0, seen("interstitial ad shown"));
	}
}
