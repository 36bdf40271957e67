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
		try
		{
			for (int round = 1; round <= 2; round++)
			{
				driving.Level2DrivesToLevel3();
				Scene.sameRun = true;
				clothes.ClothesAndObjectsArePickedUpToTheLaundry();
				clothes.EightClothesAreHungToTheIroning();
			}
		}
		finally
		{
			Scene.sameRun = false;
		}
	}
}
