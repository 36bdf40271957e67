using UnityEngine;
using Xunit;

public class ClothesTests
{
	/// <summary>
	/// Two baskets, ba for the five whites tagged whi and ba2 for the five colours tagged col, each
	/// cloth with one child.
	/// </summary>
	static Scene PickUp()
	{
		var s = new Scene(flat: true);
		s.Add<TriggerForCloth>("ba", "ba");
		s.Add<TriggerForCloth>("ba2", "ba2");
		for (int i = 1; i <= 5; i++)
		{
			s.Children("white" + i, 1);
			s.Children("colour" + i, 1);
			s["white" + i].tag = "whi";
			s["colour" + i].tag = "col";
		}
		return s;
	}

	[Fact]
	public void ClothesAndObjectsArePickedUpToTheLaundry()
	{
		var s = PickUp();
		var pickUp = s.Add<ClothCollect>("pickUp");
		for (int i = 1; i <= 4; i++)
		{
			var shelf = i == 1 ? "sh" : "sh" + i;
			s.Add<TriggerForObjects>(shelf, shelf);
			s.Children(shelf, 1)[0].SetActive(false);
			s["ob" + i].tag = "ob" + i;
			s.DragTo("ob" + i, shelf, 0f);
		}
		Player.Run(1.5f);
		// The four objects count before any cloth, and "next" still does not move.
		Assert.Equal(4, GameManager.Instance.ObjectsCount);
		Assert.Equal("still", s.Moves("next"));
		for (int i = 1; i <= 5; i++)
		{
			s.DragTo("white" + i, "ba", 0f);
			s.DragTo("colour" + i, "ba2", 0f);
		}
		Player.Run(1.5f);
		// 14 is the 4 objects plus the 10 clothes.
		Assert.Equal(14, GameManager.Instance.ObjectsCount);
		Assert.False(s["ob1"].activeSelf);
		Assert.True(s["sh/0"].activeSelf && s["sh4/0"].activeSelf);
		// Once settled, the clothes lose their drag and collider and lie laid out.
		Player.Run(10f);
		Assert.False(s.On<NewDragForNewScenes>("white1") || s.On<BoxCollider2D>("colour5"));
		Scene.At(-0.9142f, -1.690627f, s["white1"].transform.localPosition);
		Scene.At(1.076022f, -1.690627f, s["colour5"].transform.localPosition);
		Assert.Equal(0.3f, s["white1"].transform.localScale.x, 3);
		Assert.Equal(3, s["colour5"].GetComponent<tk2dSprite>().SortingOrder);
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		// next2 is called directly because the stub button only carries the message.
		pickUp.next2();
		Assert.Equal("19_LaundaryScene", Player.loadedLevel);
	}

	// A white cloth dropped on the colours' basket is not taken, and stays in the player's hand.
	[Fact]
	public void ClothDroppedOnTheWrongBasketChangesNothing()
	{
		var s = PickUp();
		s.DragTo("white1", "ba2", 2f);
		Assert.Equal(0, GameManager.Instance.ObjectsCount);
		Assert.True(s.On<NewDragForNewScenes>("white1") && s.On<BoxCollider2D>("white1"));
	}

	// A cloth taken from its basket to the machine, washed, and back into the basket open for it.
	static void Wash(Scene s, string cloth, string basket)
	{
		s.DragTo(cloth, "machine", 2.5f);
		// The cloth in the machine shows its fourth child and hides the second.
		Assert.True(s["machine/4"].activeSelf && !s["machine/2"].activeSelf);
		Player.Run(0.5f);
		Assert.True(s.On<Animator>("machine") && s["machi_Sou"].GetComponent<AudioSource>().isPlaying);
		Player.Run(3f);
		// After the wash, the cloth's children 4 to 6 are all off.
		Assert.False(s[cloth + "/4"].activeSelf || s[cloth + "/5"].activeSelf || s[cloth + "/6"].activeSelf);
		Assert.False(s.On<Animator>("machine") || s.On<BoxCollider2D>("machine"));
		// Only now does the basket's collider come back, so the cloth can be put into it.
		Assert.True(s["ind3"].activeSelf && s.On<BoxCollider2D>(basket));
		s.DragTo(cloth, basket, 2.5f);
		Assert.False(s.On<BoxCollider2D>(basket));
	}

	[Fact]
	public void LaundryWashesBothBasketsToTheHanging()
	{
		var s = new Scene(flat: true);
		s.Same("basketwhite", "basket");
		s.Children("machine", 5);
		foreach (var basket in new[] { "basket", "basket2" })
		{
			var cloth = s.Children(basket, 2, "cl")[1].name;
			s.Children(cloth, 7);
			// Baskets and clothes start without collider and drag, so every later check proves the
			// script turned them on.
			s.Off<BoxCollider2D>(basket, cloth);
			s.Off<NewDragForNewScenes>(cloth);
		}
		s["ind2"].SetActive(false);
		var laundry = s.Add<LaundryScript>("laundry");
		s.Add<TriggerForMachine>("machine", "ma");
		s.Add<TriggerForBasket>("basket", "ba");
		s.Add<TriggerForBasket>("basket2", "ba");
		Player.Run(0.1f);
		laundry.opendor();
		Assert.True(s["opendo"].activeSelf && !s.On<MeshRenderer>("clodo"));
		Player.Run(2.5f);
		Scene.At(-3.368f, -2.51f, s["basket"].transform.localPosition);
		Assert.True(s["ind2"].activeSelf && s.On<NewDragForNewScenes>("basket/1"));

		Wash(s, "basket/1", "basket");
		// FirstBasketDone is static, and the second basket's cloth becomes draggable only after
		// it.
		Assert.True(TriggerForBasket.FirstBasketDone && s.On<NewDragForNewScenes>("basket2/1"));
		Scene.At(-3.368f, -2.51f, s["basket2"].transform.localPosition);
		// The first basket leaves to x -8 as the second takes its place.
		Scene.At(-8f, -2.51f, s["basket"].transform.localPosition);
		Wash(s, "basket2/1", "basket2");
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		laundry.next2();
		Assert.Equal("20_HangingCloth", Player.loadedLevel);
	}

	// Each cloth hung brings the next: clothes 1-4 to the lower row, 5-8 to the upper.
	[Fact]
	public void EightClothesAreHungToTheIroning()
	{
		var s = new Scene(flat: true);
		var clothes = new GameObject[8];
		var spots = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			clothes[i] = s["cloth" + (i + 1)];
			clothes[i].tag = "cl1";
			spots[i] = s["spot" + i];
			s.Off<BoxCollider2D>(clothes[i].name);
			s.Off<NewDragForNewScenes>(clothes[i].name);
			// Only the first spot takes a cloth at first; each hang opens the next.
			if (i > 0)
				s.Off<BoxCollider2D>(spots[i].name);
		}
		var hanging = s.Add<HangingCloth>("hanging");
		for (int i = 0; i < 8; i++)
		{
			var spot = s.Add<TriggerForCoth>(spots[i].name, "cls1");
			// Every spot gets both full arrays, so any of them can bring the next cloth and spot.
			spot.Clothsss = clothes;
			spot.shcloths = spots;
		}
		Player.Run(1.6f);
		for (int i = 0; i < 8; i++)
		{
			// Clothes 1-4 come to y -2.52, clothes 5-8 to y -1.43, all at x 4.12.
			Scene.At(4.12f, i < 4 ? -2.52f : -1.43f, clothes[i].transform.localPosition);
			Assert.True(s.On<NewDragForNewScenes>(clothes[i].name));
			s.DragTo(clothes[i].name, spots[i].name, 2f);
			Assert.Equal(spots[i].transform.localPosition.x, clothes[i].transform.localPosition.x, 3);
			Assert.False(s.On<NewDragForNewScenes>(clothes[i].name));
			// countCloth is static, so this count only holds if it starts at 0.
			Assert.Equal(i + 1, TriggerForCoth.countCloth);
			// Each hung spot is hidden, except the eighth.
			Assert.Equal(i == 7, spots[i].activeSelf);
		}
		Player.Run(2f);
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		hanging.next2();
		Assert.Equal("21_PressingCloth", Player.loadedLevel);
	}

	[Fact]
	public void ThreeClothesAreIronedAndPutAwayToTheKitchen() => Iron(3);

	// The player leaves the ironing after the first cloth; back in it, the clothes are taken from the first again.
	[Fact]
	public void IroningLeftHalfDoneStartsAnew()
	{
		Iron(1);
		Scene.PlayOn(() => Iron(3));
	}

	static void Iron(int clothes)
	{
		var s = new Scene(flat: true);
		s.Same("presscloth", "placeCloth");
		var pressed = s.Children("presscloth", 3);
		var shelves = s.Children("kabar", 3);
		var basket = new[] { s["b0"], s["b1"], s["b2"] };
		for (int i = 0; i < 3; i++)
		{
			// Pressed clothes and shelf items start hidden and appear one per cloth.
			pressed[i].SetActive(false);
			shelves[i].SetActive(false);
			basket[i].tag = "cl";
			var folded = s.Children(pressed[i].name, 1, "pcl")[0].name;
			s.Off<MeshRenderer>(folded);
			s.Off<NewDragForNewScenes>(folded, "b" + i);
			// Only b0 keeps its collider; each cloth put away opens the next basket cloth.
			if (i > 0)
				s.Off<BoxCollider2D>("b" + i);
		}
		s.Off<BoxCollider2D>("kabar");
		var ironing = s.Add<IronScritps>("ironing");
		s.Add<TriggerForPlaceCloth>("board", "pl");
		s.Add<TriggerForplacekabar>("kabar", "al").basketcloth = basket;
		s["b0"].GetComponent<NewDragForNewScenes>().enabled = true;
		Player.Run(0.1f);
		for (int i = 0; i < clothes; i++)
		{
			s.DragTo("b" + i, "board", 2.5f);
			Assert.True(pressed[i].activeSelf && !basket[i].activeSelf);
			Scene.At(-0.21f, -1.65f, s["iron"].transform.localPosition);
			s.Press("iron", ironing, "irondwn");
			// After 3.9 seconds the pressed cloth is still not a button, and after 6.1 in all the
			// iron can be lifted.
			Player.Run(3.9f);
			Assert.False(s.On<tk2dButton>(pressed[i].name));
			Player.Run(2.2f);
			ironing.ironup();
			Scene.At(3.37f, -1.65f, s["iron"].transform.localPosition);
			s.Press(pressed[i].name, ironing, "packcloth");
			Assert.False(s.On<MeshRenderer>(pressed[i].name) || s.On<tk2dButton>(pressed[i].name));
			Assert.True(s.On<MeshRenderer>(pressed[i].name + "/0") && s["ind3"].activeSelf);
			s.DragTo(pressed[i].name + "/0", "kabar", 2.5f);
			Assert.True(shelves[i].activeSelf && !s[pressed[i].name + "/0"].activeSelf);
			Assert.True(i == 2 || s.On<NewDragForNewScenes>("b" + (i + 1)) && s.On<BoxCollider2D>("b" + (i + 1)));
		}
		// A partial run stops here without leaving the scene.
		if (clothes < 3)
			return;
		// The three static counters are back at 0 after the third cloth, which
		// IroningLeftHalfDoneStartsAnew needs.
		Assert.Equal(0, IronScritps.count_press_cloth + TriggerForPlaceCloth.count_place_cloth + TriggerForplacekabar.counter);
		Scene.At(2.54f, -2.2706f, s["next"].transform.localPosition);
		ironing.next2();
		Assert.Equal("22_CleanKitchen", Player.loadedLevel);
	}

	// Let go before the 4 seconds are up, the iron stops and the cloth is not pressed.
	[Fact]
	public void IronReleasedEarlyPressesNothing()
	{
		var s = new Scene(flat: true);
		s.Children("presscloth", 3);
		var ironing = s.Add<IronScritps>("ironing");
		ironing.irondwn();
		Player.Run(2f);
		ironing.ironup();
		Player.Run(3f);
		// Lifting the iron early also stops the iron's animation.
		Assert.False(s.On<tk2dButton>("presscloth/0") || s.On<Animator>("iron"));
		Assert.False(s["steam"].GetComponent<ParticleSystem>().isPlaying);
	}
}
