using System;
using UnityEngine;
using Xunit;

public class DrivingTests
{
	// A parking level as its scene joins it: the controller, the car (tagged cartrig) and the trigger boxes, each
	// "name:tag", with the trigger script on it.
	static (Scene, T) Road<T, TBox>(params string[] boxes) where T : MonoBehaviour, new() where TBox : MonoBehaviour, new()
	{
		var s = new Scene();
		s.Same("btn_rite", "btn_rte");
		s["car"].tag = "cartrig";
		var level = s.Add<T>("level");
		foreach (var box in boxes)
			s.Add<TBox>(box.Split(':')[0], box.Split(':')[1]);
		Player.Run(0.1f);
		return (s, level);
	}

	// The car meets a box: it stops, the box's collider goes off, the button comes on; pressed, the car turns and goes.
	static void Turn(Scene s, MonoBehaviour level, string box, string button, string message, string heading, bool boxOff = true)
	{
		s.Touch("car", box);
		Player.Run(0.1f);
		// Meeting a box clears car_move and stops the car until a button is pressed.
		Assert.False(GameManager.Instance.car_move);
		Assert.Equal("still", s.Moves("car"));
		Assert.Equal(boxOff, !s.On<BoxCollider>(box));
		s.Press(button, level, message);
		Player.Run(1.6f);
		// The pressed button is off again 1.6 seconds later.
		Assert.False(s.On<tk2dButton>(button));
		Assert.Equal(heading, s.Moves("car"));
	}

	static void End(Scene s, string box, float wait, string level, bool boxOff = true)
	{
		s.Touch("car", box);
		// The next level loads inside a window: with a wait of 4, none is loaded at 3.8 seconds
		// and it is loaded by 4.1.
		Player.Run(wait - 0.2f);
		Assert.Equal(boxOff, !s.On<BoxCollider>(box));
		Assert.True(s["fire"].GetComponent<ParticleSystem>().isPlaying && s["end"].GetComponent<AudioSource>().isPlaying);
		Assert.Null(Player.loadedLevel);
		Player.Run(0.3f);
		Assert.Equal(level, Player.loadedLevel);
	}

	[Fact]
	public void Level1DrivesToLevel2()
	{
		var (s, level) = Road<parking1, cartrig>("col1:cartrig1", "col2:cartrig2", "col3:caartrig3", "col4:cartrig5");
		Assert.True(s["bgs"].GetComponent<AudioSource>().isPlaying);
		Assert.Equal("right", s.Moves("car"));
		Turn(s, level, "col1", "btn_dwn", "on_down", "down");
		Turn(s, level, "col2", "btn_lft", "on_lft", "left");
		Turn(s, level, "col3", "btn_dwn", "on_down", "down");
		End(s, "col4", 4f, "3_parking1_scene");
	}

	[Fact]
	public void Level2DrivesToLevel3()
	{
		var (s, level) = Road<parkingg2, cartrig2>("col1:cartrig1", "col2:cartrig2", "col3:caartrig3", "col4:cartrig4",
			"col5:cartrig5", "col6:carttrig6", "box7:carttrig7", "box8:cartrig8");
		Assert.Equal("left", s.Moves("car"));
		Turn(s, level, "col1", "btn_up", "on_up", "up");
		Turn(s, level, "col2", "btn_lft", "on_lft", "left");
		Turn(s, level, "col3", "btn_dwn", "on_dwn", "down");
		Turn(s, level, "col4", "btn_rte", "on_rite", "right");
		Turn(s, level, "col5", "btn_dwn", "on_dwn", "down");
		Turn(s, level, "col6", "btn_lft", "on_lft", "left");
		// the seventh box turns off the fifth box's collider, not its own
		Turn(s, level, "box7", "btn_dwn", "on_dwn", "down", boxOff: false);
		// After the seventh box, cartriger3 is 4.
		Assert.Equal(4, GameManager.Instance.cartriger3);
		End(s, "box8", 4f, "4_parking1_scene", boxOff: false);
	}

	// Level 3 starts its count anew, whatever the level before left in it.
	[Fact]
	public void Level3DrivesToLevel4()
	{
		// Set to 4 before the level starts, to prove level 3 resets it.
		GameManager.Instance.cartriger3 = 4;
		var (s, level) = Road<parking3, cartrig3>("col1:cartrig1", "col2:cartrig2", "col3:caartrig3", "col4:cartrig4",
			"col5:cartrig5", "col6:carttrig6");
		// col6 stays hidden until the turn at col5 shows it.
		s["col6"].SetActive(false);
		Turn(s, level, "col1", "btn_up", "on_up", "up");
		Turn(s, level, "col2", "btn_lft", "on_lft", "left");
		Turn(s, level, "col3", "btn_dwn", "on_dwn", "down");
		Turn(s, level, "col4", "btn_rte", "on_rite", "right");
		Assert.False(s["col6"].activeSelf);
		Turn(s, level, "col5", "btn_up", "on_up", "up");
		Assert.True(s["col6"].activeSelf);
		Player.Run(5f);
		// After 5 seconds the road has scrolled to y -4.83.
		Scene.At(0.03f, -4.83f, s["bg"].transform.localPosition);
		End(s, "col6", 4f, "5_parking1_scene");
	}

	[Fact]
	public void Level4DrivesToTheCashier()
	{
		var (s, level) = Road<parkingg4, cartrig5>("col1:cartrig1", "col2:cartrig2");
		// Set after Road, as level 3 leaves it when this level begins.
		GameManager.Instance.cartriger3 = 1; // as level 3 leaves it
		Assert.Equal("up", s.Moves("car"));
		Turn(s, level, "col1", "btn_dwn", "on_dwn", "down");
		End(s, "col2", 5f, "10_cashier_scene");
	}

	[Fact]
	public void DriveHomeWaitsForUpAndEndsAtTheMainMenu()
	{
		var (s, level) = Road<parkingg17, cartrig17>("col1:cartrig1", "col2:cartrig2");
		Assert.Equal("still", s.Moves("car"));
		s.Press("btn_up", level, "on_up");
		Assert.Equal("up", s.Moves("car"));
		Turn(s, level, "col1", "btn_lft", "on_lft", "left");
		End(s, "col2", 5f, "1_Main_scene");
	}

	// parkingg2's down button reads how many down boxes the car has met: the first two scroll the road on,
	// none turns the car up.
	[Fact]
	public void DownPressFollowsTheCountOfDownBoxes()
	{
		var (s, level) = Road<parkingg2, cartrig2>();
		GameManager.Instance.cartriger3 = 1;
		level.on_dwn();
		Player.Run(8f);
		// One down box scrolls the road to y -5.96 and two to -12.67.
		Scene.At(0.03f, -5.96f, s["bg"].transform.localPosition);
		GameManager.Instance.cartriger3 = 2;
		level.on_dwn();
		Player.Run(6f);
		Scene.At(0.03f, -12.67f, s["bg"].transform.localPosition);
		GameManager.Instance.cartriger3 = 0;
		level.on_dwn();
		Assert.Equal("up", s.Moves("car"));
	}

	// The music of every scene plays when the sound is on and stops when it is off.
	[Theory, InlineData(true), InlineData(false)]
	public void MusicFollowsTheSoundSetting(bool on)
	{
		var levels = new Action<Scene>[] { s => s.Add<parking1>("c"), s => s.Add<parkingg2>("c"), s => s.Add<parking3>("c"),
			s => s.Add<parkingg4>("c"), s => s.Add<parkingg17>("c"), s => s.Add<lftView>("c"), s => s.Add<room_alot>("c"),
			s => s.Add<washrrom>("c"), s => s.Add<showerroom>("c"), s => s.Add<ClothCollect>("c"), s => s.Add<LaundryScript>("c"),
			s => s.Add<HangingCloth>("c"), s => s.Add<IronScritps>("c"), s => s.Add<KitchenClean>("c"), s => s.Add<returnkey>("c") };
		foreach (var add in levels)
		{
			var s = new Scene();
			GameManager.Instance.musicOn = on;
			s.Same("bgs", "bgss");
			s.Children("door", 10);
			// The music starts in the state opposite to the setting, so the check proves the
			// controller changed it.
			s["bgs"].GetComponent<AudioSource>().Play();
			if (on)
				s["bgs"].GetComponent<AudioSource>().Stop();
			add(s);
			// One frame is enough for every controller to apply the setting.
			Player.Run(Player.frameLength);
			Assert.Equal(on, s["bgs"].GetComponent<AudioSource>().isPlaying);
		}
	}
}
