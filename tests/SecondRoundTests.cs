using Xunit;

// The drive home ends at the main menu, and play there starts the game again in the same run: the scenes that
// count play their second round as their first, with nothing reset between the rounds but what the scenes reset.
public class SecondRoundTests
{
	[Fact]
	public void CountingScenesPlayAgainInTheSameRun()
	{
		var driving = new DrivingTests();
		var clothes = new ClothesTests();
		// This first drive starts fresh. Everything after it plays on from its state, so the
		// second round follows the first round's counts with no reset.
		driving.Level2DrivesToLevel3();
		Scene.PlayOn(clothes.ClothesAndObjectsArePickedUpToTheLaundry, clothes.EightClothesAreHungToTheIroning,
			driving.Level2DrivesToLevel3, clothes.ClothesAndObjectsArePickedUpToTheLaundry, clothes.EightClothesAreHungToTheIroning);
	}
}
