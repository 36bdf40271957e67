/*
 * Plays the main menu script in one scene: the intro timing, the sound toggles, the rate link, the
 * exit dialog, the settings panel slide and the delayed load of the first level. Handlers are
 * reached through SendMessage or called directly.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	// The intro, the sound setting, rate, the exit dialog, the settings panel, and play.
	[Fact]
	public void MainMenuPlaysItsIntroAndPlayLoadsTheFirstParkingLevel()
	{
		var s = new Scene();
		var menu = s.Add<mainscene>("menu");
		s["exitlog"].SetActive(false);
		// The second title animator is off after 1 second and on after 4, so the intro starts it
		// in between.
		Player.Run(1f);
		Assert.False(s.On<Animator>("titl2"));
		Player.Run(3f);
		Scene.At(-2.199f, 1.58f, s["titl"].transform.localPosition);
		Assert.True(s.On<Animator>("titl2"));
		Scene.At(-0.0903f, -1.5806f, s["pla"].transform.localPosition);
		Scene.At(0.7822f, -2.3031f, s["rat_btn"].transform.localPosition);

		menu.gameObject.SendMessage("voff");
		Assert.False(GameManager.Instance.musicOn);
		Assert.False(s.On<AudioSource>("bg"));
		menu.gameObject.SendMessage("von");
		Assert.True(GameManager.Instance.musicOn);
		Assert.True(s.On<AudioSource>("bg"));
		menu.gameObject.SendMessage("rateus");
		Assert.Contains("play.google.com", Player.openedURL);

		menu.exitaa();
		Assert.True(s["exitlog"].activeSelf);
		menu.cross();
		Assert.False(s["exitlog"].activeSelf);
		menu.exitaa();
		menu.tick();
		Assert.True(Player.quitAsked);

		// mdial is expected to open the panel to scale 1 and mdialf to close it to 0, each within
		// 2.5 seconds.
		menu.mdial();
		Player.Run(2.5f);
		Assert.True(s["d2"].activeSelf && !s["d1"].activeSelf);
		Assert.Equal(1f, s["pan"].transform.localScale.x, 3);
		Scene.At(0f, -2.43f, s["exi"].transform.localPosition);
		menu.mdialf();
		Player.Run(2.5f);
		Assert.Equal(0f, s["pan"].transform.localScale.x, 3);
		Scene.At(0f, 0f, s["vbtno"].transform.localPosition);

		// The click sounds at once, but the level loads later: nothing after 0.9 seconds, the
		// first parking level after 1.1.
		menu.gameObject.SendMessage("play_btn");
		Assert.True(s["clk"].GetComponent<AudioSource>().isPlaying);
		Player.Run(0.9f);
		Assert.Null(Player.loadedLevel);
		Player.Run(0.2f);
		Assert.Equal("2_parking1_scene", Player.loadedLevel);
	}
}
