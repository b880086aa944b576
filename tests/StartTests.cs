using Life;
using Xunit;

public class StartTests
{
	[Fact]
	public void DayOneGivesTheCityAndTwoHundredDollarsOnce()
	{
		Game.Start();
		Game.Wait(2.5f);
		Assert.True(ItemWorkpieces.Have("Item_place_city"));
		Assert.Equal(200f, Player.Money());
		Assert.Equal("Earn a dollar", Game.Shown("Action_earn_dollar/Text"));
	}
}
