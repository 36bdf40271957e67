/*
 * Drives the kitchen and room cleaning scripts, the desk's key return and one wrong-tool case
 * through simulated scenes, asserting what each step switches on, moves and loads. Kitchen builds
 * one shared scene for the three kitchen tests: it joins each button to its tool, tags and locks
 * the tools, then adds the controller and every trigger script so their fields bind to the same
 * named objects. Clean and Press are the two repeated player actions, a tool wiped over marks and
 * a button pressed then waited out. Both let play time pass, so the time between calls is part of
 * what is tested.
 */
using UnityEngine;
using Xunit;

public class KitchenTests
{
	// The kitchen as its scene joins it: the controller, the table basket, 3 cobwebs, 3 wall stains, the bin and
	// 3 floor stains, each with its trigger script, and the tools, which come in when their buttons are pressed.
	static KitchenClean Kitchen(Scene s)
	{
		// Same makes the tool's field name resolve to the button's object, so a script field named
		// spidersweaper and the button spisweapbtn are one object sharing its components.
		s.Same("spisweapbtn", "spidersweaper");
		s.Same("cleabtn", "cleaner");
		s.Same("binbtn", "dustbin");
		s.Same("room_btn", "RoomCleaner");
		// Each entry is an object name and its tag, split on the colon: for sweap:swsp the object
		// sweap gets the tag swsp. Tools start with collider and drag off; Press later asserts the
		// collider comes on.
		foreach (var tool in new[] { "sweap:swsp", "clean:drcl", "roomc:roomcl", "bin:wrb" })
		{
			var name = tool.Split(':')[0];
			s[name].tag = tool.Split(':')[1];
			s.Off<BoxCollider2D>(name);
			s.Off<NewDragForNewScenes>(name);
		}
		// Added after the joins because Add binds each GameObject field by looking up its name;
		// added first, fields would bind to separate objects that Same later replaces.
		var kitchen = s.Add<KitchenClean>("kitchen");
		s.Add<TriggerForTableObjects>("basket", "tbas");
		s.Add<TriggerForkura>("bin", "wrb");
		foreach (var mark in new[] { "sp", "sp2", "sp3" })
			s.Add<TriggerForSpiderWeb>(mark, mark);
		foreach (var mark in new[] { "dr", "dr2", "dr3" })
			s.Add<TriggerForCleanaaer>(mark, mark);
		foreach (var mark in new[] { "r1", "r2", "r3" })
			s.Add<TriggerForClearoom>(mark, mark);
		// Lets 0.1 seconds of play pass so the scripts' start-up work is done before the test
		// acts.
		Player.Run(0.1f);
		return kitchen;
	}

	// The tool goes over the mark until the mark is done with, as the player does; the last mark of a step
	// ends it, and the step's end is checked one mark before.
	static void Clean(Scene s, string tool, string[] marks, string ended)
	{
		// Wipes up to 10 times while the mark's collider is on, then asserts it went off. The cap
		// turns a mark that never finishes into a failed assertion instead of an endless loop.
		foreach (var mark in marks)
		{
			Assert.False(s.On<tk2dButton>(ended));
			for (int times = 0; times < 10 && s.On<BoxCollider2D>(mark); times++)
				s.DragTo(tool, mark, 0.1f);
			Assert.False(s.On<BoxCollider2D>(mark));
		}
		// The 2.5 seconds let the step's closing work finish before the caller checks its results.
		Player.Run(2.5f);
	}

	/// <summary>
	/// Asserts the pressed button turns itself off, waits 3.1 seconds, then expects the tool at
	/// (-3.98, -2.48) with its collider on. A null hint skips the hint check, as for the bin.
	/// </summary>
	static void Press(Scene s, KitchenClean kitchen, string button, string message, string tool, string hint)
	{
		s.Press(button, kitchen, message);
		Assert.False(s.On<tk2dButton>(button));
		Player.Run(3.1f);
		Scene.At(-3.98f, -2.48f, s[tool].transform.localPosition);
		Assert.True(s.On<BoxCollider2D>(tool) && (hint == null || s[hint].activeSelf));
	}

	[Fact]
	public void KitchenIsCleanedToTheSecondKitchenAndTheRoom()
	{
		var s = new Scene(flat: true);
		var kitchen = Kitchen(s);
		// The sweeper button must stay off before each drop, so only the sixth plate may enable
		// it. The 1.1 seconds after each drag let the drop settle before the plate's parent is
		// checked.
		for (int i = 1; i <= 6; i++)
		{
			Assert.False(s.On<tk2dButton>("spisweapbtn"));
			s["plate" + i].tag = "tb1";
			s.DragTo("plate" + i, "basket", 1.1f);
			Assert.Equal(s["basket"].transform, s["plate" + i].transform.parent);
		}
		Assert.False(s.On<BoxCollider2D>("basket"));

		Press(s, kitchen, "spisweapbtn", "swaep_btn", "sweap", "webind");
		Clean(s, "sweap", new[] { "sp", "sp2", "sp3" }, "cleabtn");
		Assert.False(s["sp3"].activeSelf);
		Assert.True(s["sp3"].transform.localScale.x < 0.01f);
		Scene.At(-9f, -3.09f, s["sweap"].transform.localPosition);

		// Pressed without Press because the cleaner ends at (0.352, 0.0201), not at the shared
		// tool spot, and its hint is checked on its own.
		s.Press("cleabtn", kitchen, "clea_btn");
		Player.Run(3.1f);
		Scene.At(0.352f, 0.0201f, s["clean"].transform.localPosition);
		Assert.True(s["wallind"].activeSelf);
		Clean(s, "clean", new[] { "dr", "dr2", "dr3" }, "binbtn");
		Assert.False(s["dr3"].activeSelf);
		// Wall stains are expected to fade by alpha, while the cobweb above is expected to shrink
		// in scale.
		Assert.True(s["dr3"].GetComponent<tk2dSprite>().color.a < 0.01f);

		Press(s, kitchen, "binbtn", "bin_btn", "bin", null);
		Assert.True(s.On<Animator>("objAnima"));
		// room_btn must stay off before each wrapper, so only the seventh may enable it.
		for (int i = 1; i <= 7; i++)
		{
			Assert.False(s.On<tk2dButton>("room_btn"));
			s["wrapper" + i].tag = "wr";
			s.DragTo("wrapper" + i, "bin", 1.1f);
		}
		Assert.Equal(12, s["wrapper7"].GetComponent<tk2dSprite>().SortingOrder);

		Press(s, kitchen, "room_btn", "roombtn", "roomc", "floorind");
		Assert.Equal(2, GameManager.Instance.countobj);
		// In the kitchen the floor step is expected not to enable pardabtn; the next button moves
		// into place instead.
		Clean(s, "roomc", new[] { "r1", "r2", "r3" }, "pardabtn");
		Assert.False(s.On<tk2dButton>("pardabtn"));
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		// next2 and next3 are called straight on the controller, and each load is checked with no
		// wait. next3 is also expected to set ForRoomCheck, the flag the room test sets by hand.
		kitchen.next2();
		Assert.Equal("23_CleanKitchen2", Player.loadedLevel);
		kitchen.next3();
		Assert.Equal("24_RoomClean", Player.loadedLevel);
		Assert.True(GameManager.Instance.ForRoomCheck);
	}

	[Fact]
	public void RoomIsCleanedAndTheCurtainOpenedToTheKey()
	{
		var s = new Scene(flat: true);
		// Set before the scene is built so the controller starts as the room. The room button is
		// enabled by hand because the kitchen steps before it are skipped.
		GameManager.Instance.ForRoomCheck = true;
		var room = Kitchen(s);
		s["room_btn"].GetComponent<tk2dButton>().enabled = true;
		// Saved to show that in the room the floor step leaves the next button where it is until
		// the curtain opens.
		var next = s["next"].transform.localPosition;
		Press(s, room, "room_btn", "roombtn", "roomc", "floorind");
		Clean(s, "roomc", new[] { "r1", "r2", "r3" }, "pardabtn");
		Assert.Equal(next, s["next"].transform.localPosition);
		s.Press("pardabtn", room, "pardaro");
		Assert.False(s.On<tk2dButton>("pardabtn"));
		// The curtain's rotation is compared by its quaternion z component against the value for
		// -13 degrees about z, to 4 places.
		Assert.Equal(Quaternion.Euler(0f, 0f, -13f).z, s["pardabtn"].transform.localRotation.z, 4);
		Player.Run(2.1f);
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		// next4 is expected to load the key scene and clear ForRoomCheck.
		room.next4();
		Assert.Equal("16_return_key_scene", Player.loadedLevel);
		Assert.False(GameManager.Instance.ForRoomCheck);
	}

	// The player leaves the kitchen with one thing of each step done; back in it, and then in the room, each step
	// still takes all its things.
	[Fact]
	public void KitchenLeftHalfDoneStartsAnew()
	{
		var s = new Scene(flat: true);
		Kitchen(s);
		foreach (var tool in new[] { "sweap", "clean", "roomc", "bin" })
			s[tool].GetComponent<BoxCollider2D>().enabled = s[tool].GetComponent<NewDragForNewScenes>().enabled = true;
		s["plate1"].tag = "tb1";
		s.DragTo("plate1", "basket", 1.1f);
		s["wrapper1"].tag = "wr";
		s.DragTo("wrapper1", "bin", 1.1f);
		Clean(s, "sweap", new[] { "sp" }, "cleabtn");
		Clean(s, "clean", new[] { "dr" }, "binbtn");
		Clean(s, "roomc", new[] { "r1" }, "next");
		// PlayOn keeps sameRun set, so the two full tests build their scenes without clearing
		// static fields. They pass only if nothing done here carries into them.
		Scene.PlayOn(KitchenIsCleanedToTheSecondKitchenAndTheRoom, RoomIsCleanedAndTheCurtainOpenedToTheKey);
	}

	// The cobweb sweeper wiped over a wall stain does nothing to it.
	[Fact]
	public void WrongToolOnAStainChangesNothing()
	{
		var s = new Scene(flat: true);
		// Only the stain's trigger is added, so the drag of the tagged sweeper onto it is the one
		// contact.
		s.Add<TriggerForCleanaaer>("dr", "dr");
		s["sweap"].tag = "swsp";
		Player.Run(0.1f);
		s.DragTo("sweap", "dr");
		Assert.Equal(1f, s["dr"].GetComponent<tk2dSprite>().color.a);
		Assert.True(s["dr"].activeSelf && s.On<BoxCollider2D>("dr"));
	}

	[Fact]
	public void KeyIsReturnedToTheDriveHome()
	{
		// A 3D scene, so drags touch through BoxCollider and OnTriggerEnter.
		var s = new Scene();
		// Six guests are made hidden and handed to the desk as pic2. The desk is expected to show
		// a clone of one of them, named guestN(Clone) with N from 0 to 5.
		var guests = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			guests[i] = s["guest" + i];
			guests[i].SetActive(false);
		}
		s.Hide("keyind", "roomkey", "keytrig", "text_pannel");
		s["roomkey"].tag = "key";
		var desk = s.Add<returnkey>("desk");
		desk.pic2 = guests;
		s.Add<keytrigreturn>("keytrig", "tkey");
		Player.Run(2.2f);
		var guest = returnkey.clone2;
		Assert.Matches("^guest[0-5]\\(Clone\\)$", guest.name);
		Assert.True(guest.activeSelf);
		Scene.At(0.91435f, -1.0297f, guest.transform.localPosition);
		Player.Run(3.1f);
		Assert.True(s["keyind"].activeSelf && s["roomkey"].activeSelf && s["keytrig"].activeSelf);

		// The key and its hint are expected gone at once. After 1 second the thanks panel shows
		// with particles playing, and 5 seconds later it is hidden again.
		s.DragTo("roomkey", "keytrig", 2.5f);
		Assert.False(s["keyind"].activeSelf || s["roomkey"].activeSelf);
		Player.Run(1f);
		Assert.True(s["text_pannel"].activeSelf && s["thnk"].GetComponent<ParticleSystem>().isPlaying);
		Player.Run(5f);
		Assert.False(s["text_pannel"].activeSelf);
		Scene.At(3.54f, -2.2706f, s["next"].transform.localPosition);
		// The level is checked only after 4.1 seconds of play.
		desk.next2();
		Player.Run(4.1f);
		Assert.Equal("17_parking1_byee", Player.loadedLevel);
	}
}
