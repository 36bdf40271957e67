/*
 * Exercises the lift, the room corridor, the washroom and the shower room through simulated
 * scenes. Doors and Clean build shared setups. Doors makes ten child doors with colliders off and
 * hides the three hints for a given room number. Clean runs the bin, two-stain and sweeping
 * sequence with either room's script set and returns the scene for the closing checks. Wipe does
 * the counted drags.
 */
using System;
using UnityEngine;
using Xunit;

public class RoomTests
{
	[Fact]
	public void LiftRidesToTheThirdFloor()
	{
		var s = new Scene();
		GameManager.Instance.storeroomno = 4;
		// Ten numbered children of help_pannel are made, and only room 4's renderer is turned off,
		// so turning it on can be checked.
		var rooms = s.Children("help_pannel", 10);
		s.Hide("help_pannel", "ind3rdf", "indstart");
		s.Off<MeshRenderer>("help_pannel/4");
		var lift = s.Add<lftView>("lift");
		Player.Run(2.1f);
		Scene.At(-0.6444f, -0.1377f, s["title_3rd"].transform.localPosition);
		Assert.True(s.On<MeshRenderer>("help_pannel/4"));
		Assert.True(s["start1_btn"].activeSelf && !s["start2_btn"].activeSelf);
		// Traces the title slide: at 2.1 seconds it is at y -0.1377, and after 5.2 more at 5.607
		// with the help panel up. Two seconds later the panel closes and the third-floor button
		// and hint show.
		Player.Run(5.2f);
		Scene.At(-0.6444f, 5.607f, s["title_3rd"].transform.localPosition);
		Assert.True(s["help_pannel"].activeSelf);
		Player.Run(2f);
		Assert.False(s["help_pannel"].activeSelf);
		Assert.True(s["ind3rdf"].activeSelf && s["btn_3rd"].activeSelf);
		lift.floor_3rd_btn();
		Assert.True(s["help_pannel"].activeSelf);
		lift.cross();
		Assert.False(s["help_pannel"].activeSelf);

		// Pressing btn_3rd moves the hint to the start button. After the ride, the background and
		// both doors are expected at their arrival spots with the door sound playing.
		s.Press("btn_3rd", lift, "btn_3rd_f");
		Assert.True(s["indstart"].activeSelf && !s["ind3rdf"].activeSelf);
		s.Press("start1_btn", lift, "start_btn_lft");
		Assert.False(s["indstart"].activeSelf);
		Player.Run(10.5f);
		Scene.At(-0.005f, -3.22f, s["bg"].transform.localPosition);
		Scene.At(-6.536f, 0f, s["door1"].transform.localPosition);
		Scene.At(4.92f, 0f, s["door2"].transform.localPosition);
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		Assert.True(s["opendoor"].GetComponent<AudioSource>().isPlaying);
		lift.next2();
		Player.Run(4.1f);
		Assert.Equal("13_room_Alot_Scene", Player.loadedLevel);
	}

	[Fact]
	public void LiftRidesToTheFourthFloorWhenTheRoomIsThere()
	{
		var s = new Scene();
		// countfloor 2 with room 8 is expected to pick the fourth floor: start2_btn instead of
		// start1_btn, help_pannel2, and a ride ending with the background at y -9.7.
		GameManager.Instance.countfloor = 2;
		GameManager.Instance.storeroomno = 8;
		s.Children("help_pannel2", 10);
		s.Off<MeshRenderer>("help_pannel2/8");
		var lift = s.Add<lftView>("lift");
		Player.Run(9.5f);
		Assert.True(s.On<MeshRenderer>("help_pannel2/8"));
		Assert.True(s["start2_btn"].activeSelf && !s["start1_btn"].activeSelf);
		Scene.At(-0.6444f, 5.607f, s["title_4th"].transform.localPosition);
		lift.floor_4th_btn();
		Assert.True(s["help_pannel2"].activeSelf);
		s.Press("btn_4th", lift, "btn_4th_f");
		s.Press("start2_btn", lift, "start_btn_lft");
		Player.Run(5.5f);
		Scene.At(-0.005f, -9.7f, s["bg"].transform.localPosition);
	}

	/// <summary>
	/// Sets the room number before any script is added, then makes ten doors under door, tagged
	/// odoor1, with colliders off.
	/// </summary>
	static GameObject[] Doors(Scene s, int room)
	{
		GameManager.Instance.storeroomno = room;
		var doors = s.Children("door", 10, "odoor1");
		foreach (var door in doors)
			door.GetComponent<BoxCollider>().enabled = false;
		s.Hide("in1", "in2", "in3");
		return doors;
	}

	[Fact]
	public void KeyOpensTheRoomsDoor()
	{
		var s = new Scene();
		var doors = Doors(s, 4);
		var opened = s.Children("open_door", 10);
		s.Off<MeshRenderer>("open_door/4");
		// Makes the script's keyss field and the key one object.
		s.Same("key", "keyss");
		var room = s.Add<room_alot>("room");
		s.Add<roomtrigscript>("key", "key");
		Player.Run(4.5f);
		Assert.True(doors[4].GetComponent<BoxCollider>().enabled);
		Scene.At(10.24f, 0f, s["bg"].transform.localPosition);
		Scene.At(-4.2037f, -2.4254f, s["key"].transform.localPosition);
		Assert.True(s["in2"].activeSelf);

		// Expected on touch: door 4 hides, the open-door renderer shows, and the key loses its
		// renderer, collider and drag. Two seconds later the door is back with its closing sound
		// and the open renderer is off.
		s.DragTo("key", "door/4");
		Assert.False(doors[4].activeSelf || s["in2"].activeSelf);
		Assert.True(s.On<MeshRenderer>("open_door/4"));
		Assert.False(s.On<MeshRenderer>("key") || s.On<BoxCollider>("key") || s.On<NewDragForNewScenes>("key"));
		Player.Run(2f);
		Assert.True(doors[4].activeSelf && s["dorc"].GetComponent<AudioSource>().isPlaying);
		Assert.False(s.On<MeshRenderer>("open_door/4"));
		Player.Run(3f);
		Scene.At(3.77f, -2.2706f, s["next"].transform.localPosition);
		room.next2();
		Player.Run(4.1f);
		Assert.Equal("6_room_scene", Player.loadedLevel);
	}

	// Rooms 0-2 are in view, 3-5, 6-8 and 9 each a scroll further; the hint follows the room's place in its group.
	[Theory, InlineData(1, float.NaN, "in2"), InlineData(7, 19.06f, "in2"), InlineData(9, 22.56f, "in3")]
	public void RoomNumberPicksTheDoorTheViewAndTheHint(int number, float viewX, string hint)
	{
		var s = new Scene();
		var doors = Doors(s, number);
		var before = s["bg"].transform.localPosition.x;
		s.Add<room_alot>("room");
		Player.Run(4.5f);
		Assert.Equal(float.IsNaN(viewX) ? before : viewX, s["bg"].transform.localPosition.x, 2);
		// Every door is checked, so a collider on any other door also fails. Likewise only the
		// named hint may show.
		for (int i = 0; i < 10; i++)
			Assert.Equal(i == number, doors[i].GetComponent<BoxCollider>().enabled);
		foreach (var name in new[] { "in1", "in2", "in3" })
			Assert.Equal(name == hint, s[name].activeSelf);
	}

	// The washroom's and the shower room's common work: the bin and 4 wrappers, the first stain wiped 5 times, the
	// second as many times as given, then the sweeper's 8 sweeps; each step's end is checked one wipe before it.
	static (Scene, T) Clean<T, TBin, TClean, TSweep>(int secondWipes) where T : MonoBehaviour, new()
		where TBin : MonoBehaviour, new() where TClean : MonoBehaviour, new() where TSweep : MonoBehaviour, new()
	{
		var s = new Scene();
		// Each button is joined to every field name the scripts use for it, so what a script does
		// to btn1 shows on the object pressed as binbtn.
		s.Same("bt1", "binbtn", "btn1");
		s.Same("bt2", "cleabtn", "clea_btn", "btn2");
		s.Same("bt3", "sweapbtn", "btn3");
		s.Same("cleana", "cle");
		s.Same("sweap", "swaep");
		// Tools and the two later stains start without colliders. The step before each is expected
		// to turn them on.
		s.Off<BoxCollider>("bin", "cleana", "sweap", "drt2", "drt3");
		s.Hide("ind2", "ind3", "ind4", "ind7");
		var room = s.Add<T>("room");
		s.Add<TBin>("bin", "dbin");
		s.Add<TClean>("cleana", "dcle");
		s.Add<TSweep>("sweap", "dswea");
		// Distinct tags dcle, dcle2 and dcle3 tell the three stains apart.
		s["drt1"].tag = "dcle";
		s["drt2"].tag = "dcle2";
		s["drt3"].tag = "dcle3";
		Player.Run(1.1f);
		s.Press("binbtn", room, "bin_btn");
		Player.Run(3f);
		Scene.At(-4.0115f, -2.3938f, s["bin"].transform.localPosition);
		// Wrappers are dropped with no wait between them. The 5 seconds after let the bin finish
		// before the count and the last wrapper's parent are checked.
		for (int i = 1; i <= 4; i++)
		{
			s["wr" + i].tag = "dbin";
			s.DragTo("wr" + i, "bin", 0f);
		}
		Player.Run(5f);
		Assert.Equal(4, GameManager.Instance.wrapcount);
		Assert.Equal(s["bin"].transform, s["wr4"].transform.parent);
		Assert.False(s.On<BoxCollider>("wr4") || s.On<NewDragForNewScenes>("wr4"));

		s.Press("bt2", room, "clea_btn");
		Player.Run(3.1f);
		Assert.True(s["ind2"].activeSelf && s.On<BoxCollider>("cleana"));
		// The first stain ends when drt2's collider turns on. The second takes secondWipes, 7 in
		// the washroom and 8 in the shower, and ends when the sweeper button turns on.
		Wipe(s, "cleana", "drt1", 5, () => s.On<BoxCollider>("drt2"));
		Assert.True(s["ind3"].activeSelf && !s.On<BoxCollider>("drt1"));
		Wipe(s, "cleana", "drt2", secondWipes, () => s.On<tk2dButton>("bt3"));
		Assert.False(s.On<BoxCollider>("cleana") || s.On<NewDragForNewScenes>("cleana"));

		s.Press("bt3", room, "swaep_btn");
		Player.Run(3.1f);
		Assert.True(s["ind4"].activeSelf);
		// Sweeping ends when the sweeper loses its drag. Four seconds later it is expected parked
		// at (-6, -2.1102).
		Wipe(s, "sweap", "drt3", 8, () => !s.On<NewDragForNewScenes>("sweap"));
		Player.Run(4f);
		Scene.At(-6f, -2.1102f, s["sweap"].transform.localPosition);
		return (s, room);
	}

	/// <summary>
	/// With times 5: one drag and the alpha check, then drags for i = 2, 3 and 4, then done must
	/// still be false, and the fifth drag must make it true. A times below 2 still gives two drags.
	/// </summary>
	static void Wipe(Scene s, string tool, string stain, int times, Func<bool> done)
	{
		s.DragTo(tool, stain, 0.1f);
		// The first wipe is expected to take the stain's alpha to 0.8.
		Assert.Equal(0.8f, s[stain].GetComponent<tk2dSprite>().color.a, 3);
		for (int i = 2; i < times; i++)
			s.DragTo(tool, stain, 0.1f);
		Assert.False(done());
		s.DragTo(tool, stain, 0.1f);
		Assert.True(done());
	}

	[Fact]
	public void WashroomIsCleanedToTheShowerRoom()
	{
		var (s, room) = Clean<washrrom, wrapbinw, cleandurtw, sweapw>(7);
		Assert.False(s.On<MeshRenderer>("drt1") || s.On<MeshRenderer>("drt2") || s.On<MeshRenderer>("drt3"));
		Scene.At(3.77f, -2.2706f, s["next"].transform.localPosition);
		room.next2();
		Player.Run(4.1f);
		Assert.Equal("15_shower_scene", Player.loadedLevel);
	}

	[Fact]
	public void ShowerRoomIsCleanedAndMendedToThePickUp()
	{
		// Eight second wipes. The pipe and tile setup is built only here because only the shower
		// room uses it.
		var (s, room) = Clean<showerroom, wrapbins, cleandurts, swaeps>(8);
		Assert.True(s["ind7"].activeSelf);
		s.Same("tile1", "til1");
		s.Same("pipe_panel", "panel_pipe");
		s.Hide("pipe_panel", "ind5", "ind8");
		s.Off<BoxCollider>("pipe", "npipe", "til1", "til2", "til3", "til4");
		s.Off<NewDragForNewScenes>("til1", "til2", "til3", "til4");
		s["pipe"].tag = "cpipe";
		s.Add<attchepipe>("npipe", "npipe");
		s.Add<tilesattach>("wall", "atiles");
		// Opening the panel swaps ind7 for ind6. Pressing fpipe then shows ind5 and, after 3.1
		// seconds, puts new_btn in place.
		s.Press("btn_panel", room, "pipe_panel_on");
		Assert.True(s["pipe_panel"].activeSelf && s["ind6"].activeSelf && !s["ind7"].activeSelf);
		s.Press("fpipe", room, "fault");
		Player.Run(3.1f);
		Scene.At(-1.75056f, -2.2221f, s["new_btn"].transform.localPosition);
		Assert.True(s["ind5"].activeSelf && !s["ind6"].activeSelf);
		// Dropping the pipe on npipe is expected to fit it, close the panel and turn on the tile
		// hint and pannel_btn2.
		s.DragTo("pipe", "npipe", 3.5f);
		Scene.At(1.9135f, 0.0426f, s["pipe"].transform.localPosition);
		Assert.True(s["ind8"].activeSelf && s.On<tk2dButton>("pannel_btn2"));
		Assert.False(s["pipe_panel"].activeSelf);

		for (int i = 1; i <= 4; i++)
		{
			// Tile 1 is tagged tiles and the others tiles2 to tiles4. Each must be draggable
			// before its drop and not after.
			s["til" + i].tag = i == 1 ? "tiles" : "tiles" + i;
			Assert.True(s.On<NewDragForNewScenes>("til" + i));
			s.DragTo("til" + i, "wall", 2.5f);
			Assert.False(s.On<NewDragForNewScenes>("til" + i));
		}
		Scene.At(1.37f, 1.684f, s["til4"].transform.localPosition);
		Assert.False(s["ind8"].activeSelf);
		Scene.At(3.77f, -2.2706f, s["next"].transform.localPosition);
		room.next2();
		Player.Run(4.1f);
		Assert.Equal("18_PickUpClothes", Player.loadedLevel);
	}

	// Anything but a wrapper dropped on the bin is not counted, and stays in the player's hand.
	[Fact]
	public void SomethingElseDroppedOnTheBinCountsForNothing()
	{
		var s = new Scene();
		s.Add<wrapbinw>("bin", "dbin");
		// dcle is a stain's tag, not the wrapper tag dbin that the bin script is added with.
		s["cleana"].tag = "dcle";
		s.DragTo("cleana", "bin", 3f);
		Assert.Equal(0, GameManager.Instance.wrapcount);
		Assert.True(s.On<NewDragForNewScenes>("cleana") && s.On<BoxCollider>("cleana"));
	}
}
