/*
 * Exercises the game's three text save files (records, data and fuel) through Start(0) and the
 * SaveFile and ResetFile calls on FILES, FILES_DATA and FileFuel, reading each file back line by
 * line with SaveFile. The static arrays on PlayerCar_SUBARU and JSelectMenu.PosoFuel hold the
 * in-memory state, so tests change them, save, then check the written lines. A reload needs that
 * state cleared and the host and scenes reset before Start runs again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveFileTests : GameTest
{
	[Fact]
	public void FirstRunCreatesTheThreeSaveFilesWithTheirDefaults()
	{
		Start(0);
		// A fresh record row has four space-separated fields: two unset times of 99:99:99, a third
		// time and a no flag.
		Assert.Equal("99:99:99 99:99:99 00:25:01 no", SaveFile("recors01.txt")[0]);
		Assert.Equal("10", SaveFile("fuel01.txt")[0]);
		var data = SaveFile("data01.txt");
		Assert.Equal(100, data.Length);
		Assert.Equal(new[] { "16", "1000", "1" }, data[..3]);
		Assert.Equal(new[] { "0", "5000", "10000", "20000", "40000" }, data[6..11]);
		Assert.Equal(new[] { "1", "1", "1", "1" }, data[18..22]);
		Assert.Equal(10, JSelectMenu.PosoFuel);
	}

	[Fact]
	public void SavedValuesAreWrittenAndReadBackOnTheNextLaunch()
	{
		Start(0);
		PlayerCar_SUBARU.FilesDataDim[1] = 4321;
		PlayerCar_SUBARU.FilesDataDim[2] = 3;
		JSelectMenu.PosoFuel = 7;
		PlayerCar_SUBARU.Recors1[0] = "00:20:11";
		PlayerCar_SUBARU.Recors2[0] = "00:21:00";
		PlayerCar_SUBARU.Recors3[0] = "00:22:00";
		PlayerCar_SUBARU.OkNoPinakas[0] = "ok";
		FILES.SaveFile();
		FILES_DATA.SaveFile();
		FileFuel.SaveFile();
		Assert.Equal("00:20:11 00:21:00 00:22:00 ok", SaveFile("recors01.txt")[0]);
		Assert.Equal(new[] { "4321", "3" }, SaveFile("data01.txt")[1..3]);
		Assert.Equal("7", SaveFile("fuel01.txt")[0]);

		// The next launch: nothing in memory, the garage reads the files.
		PlayerCar_SUBARU.FilesDataDim = new float[100];
		JSelectMenu.PosoFuel = 0;
		PlayerCar_SUBARU.Recors1[0] = PlayerCar_SUBARU.OkNoPinakas[0] = "";
		Host.Reset();
		Scenes.Register();
		Start(0);
		Assert.Equal(new[] { 4321f, 3f }, PlayerCar_SUBARU.FilesDataDim[1..3]);
		Assert.Equal(7, JSelectMenu.PosoFuel);
		Assert.Equal("00:20:11", PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal("ok", PlayerCar_SUBARU.OkNoPinakas[0]);
		// After the relaunch, exactly one start-menu car clone must be live.
		Assert.Single(Host.LiveObjects(), g => g.name == "Car03StartMenuCarPrefab(Clone)");
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ResetPutsBackTheFirstRunFiles()
	{
		Start(0);
		string[] records = SaveFile("recors01.txt"), data = SaveFile("data01.txt"), fuel = SaveFile("fuel01.txt");
		PlayerCar_SUBARU.FilesDataDim[1] = 4321;
		PlayerCar_SUBARU.FilesDataDim[7] = 0;
		JSelectMenu.PosoFuel = 3;
		PlayerCar_SUBARU.Recors1[4] = "00:20:11";
		FILES.SaveFile();
		FILES_DATA.SaveFile();
		FileFuel.SaveFile();

		FILES.ResetFile();
		FILES_DATA.ResetFile();
		FileFuel.ResetFile();
		// Reset writes 120 record rows, but only the first 18 are compared with the first-run
		// file.
		Assert.Equal(120, SaveFile("recors01.txt").Length);
		Assert.Equal(records[..18], SaveFile("recors01.txt")[..18]);
		Assert.Equal(data, SaveFile("data01.txt"));
		Assert.Equal(fuel, SaveFile("fuel01.txt"));
	}

	[Fact]
	public void ARecordRowWithNoTimeIsSavedWithItsTargetTimeAndNo()
	{
		Start(0);
		PlayerCar_SUBARU.Recors3[5] = "00:01:00";
		PlayerCar_SUBARU.OkNoPinakas[5] = "ok";
		FILES.SaveFile();
		// Row 5's edits are not kept: with its first two times unset, the saved line is the
		// default row, third time and flag included.
		Assert.Equal("99:99:99 99:99:99 00:28:06 no", SaveFile("recors01.txt")[5]);
	}
}
