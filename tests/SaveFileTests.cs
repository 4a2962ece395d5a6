using System.IO;
using UnityEngine;
using Xunit;

public class SaveFileTests : GameTest
{
	[Fact]
	public void FirstRunCreatesTheThreeSaveFilesWithTheirDefaults()
	{
		Start(0);
		Assert.Equal("99:99:99 99:99:99 00:25:01 no", SaveFile("recors01.txt")[0]);
		Assert.Equal("10", SaveFile("fuel01.txt")[0]);
		Assert.Equal(100, SaveFile("data01.txt").Length);
		Assert.Equal(10, JSelectMenu.PosoFuel);
	}
}
