/*
 * Tests check building names, help tips and level-based production: a farm makes 0 before its
 * level is set and 300 at level 3. They also check that castle details list each resource's hourly
 * income and capacity from the game state, with wood first and silver capacity last.
 */
using Xunit;

public class BuildingTests : EngineTest
{
	[Fact]
	public void BuildingsShowNameTipAndProductionByLevel()
	{
		Farm farm = new Farm(7);
		Assert.Equal("Farm", farm.Name);
		Assert.Equal("Upgrade the farm to produce more food.", farm.HelpTip);
		Assert.Equal(0, farm.GetProduction());
		farm.Level = 3;
		Assert.Equal(300, farm.GetProduction());
		Assert.Equal((int)ResourceType.Food, farm.ResourceType);
		Assert.Equal("Barracks", new Barracks(2).Name);
	}

	[Fact]
	public void CastleDetailsListEachResourceFromTheGame()
	{
		Game.Instance.getResource((int)ResourceType.Wood).OverallHourlyIncome = 1200;
		Game.Instance.getResource((int)ResourceType.Wood).Capacity = 50000;
		Game.Instance.getResource((int)ResourceType.Silver).Capacity = 900;

		string details = new Castle(1).GetDetails();

		Assert.StartsWith("Wood Production: 1200\nWood Capacity: 50000\nStone Production: 0\n", details);
		Assert.EndsWith("Silver Capacity: 900", details);
	}
}
