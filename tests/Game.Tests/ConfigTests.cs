// The tables that ConfigContext reads from Resources/Config through SecurityParser, and the lookups the jobs use.
using System;
using System.IO;
using Xunit;

public class ConfigTests : GameTest
{
	[Fact]
	public void EveryTableLoadsWithoutAnErrorLine()
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// Console is redirected around GetInstance so every line the table loading prints can be
		// searched; finally restores it even if the call throws.
		Console.SetOut(output);
		try
		{
			Assert.NotNull(ConfigContext.GetInstance());
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.DoesNotContain("[Error]", output.ToString());
		// A printed "null" counts as a failed table read, just like an "[Error]" line.
		Assert.DoesNotContain("null", output.ToString());
		Assert.NotNull(ConfigContext.GetInstance().GetAllAchieveTypeModel());
	}

	[Fact]
	public void LookupsReturnTheTablesValues()
	{
		ConfigContext config = ConfigContext.GetInstance();
		HeroModel hero = config.GetHeroByID(1001);
		Assert.Equal("xyy", hero.Name);
		Assert.Equal(3, hero.HP);
		Assert.Equal("Wing", config.GetItemById(3001).getName());
		RechargeModel recharge = config.GetRechargeById(6002);
		Assert.Equal(4, recharge.Price);
		Assert.Equal(3011, recharge.ItemId);
		Assert.Equal(50, recharge.ItemNum);
		SignInModel dayThree = config.GetSignInModelByDay(3);
		Assert.Equal(3010, dayThree.getPrizeItemId());
		Assert.Equal(1000, dayThree.getPrizeItemCount());
		Assert.Equal("Top-up failed.", config.GetAlertTextById(12008).getText());
		// An id that no table holds gives null, not an exception.
		Assert.Null(config.GetAlertTextById(99999));
	}
}
