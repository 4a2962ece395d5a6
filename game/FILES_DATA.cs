using UnityEngine;
using System;
using System.IO;
using System.Globalization;

/// <summary>
/// Keeps PlayerCar_SUBARU.FilesDataDim (100 values) in a file, one value a line: [0] visits left
/// until the rating prompt, [1] credits, [2] chosen car 1..5, [car+5] price of the car (0 means
/// owned), [car*4+14 .. car*4+17] its engine, suspension, wheels and flip levels.
/// </summary>
[Serializable]
public class FILES_DATA : MonoBehaviour
{
	[NonSerializedAttribute] public static string fileName = "data01.txt";

	/// <summary>
	/// Writes the default file only when none exists yet, so saved data is kept.
	/// </summary>
	public static void CreateFile()
	{
		string filePath = Application.persistentDataPath + "/" + fileName;
		if (File.Exists(filePath))
		{
			return;
		}
		WriteDefaults(filePath);
	}

	/// <summary>
	/// Overwrites the file with the defaults. The in-memory values are not reloaded.
	/// </summary>
	public static void ResetFile()
	{
		string filePath = Application.persistentDataPath + "/" + fileName;
		File.Delete(filePath);
		WriteDefaults(filePath);
	}

	public static void SaveFile()
	{
		string filePath = Application.persistentDataPath + "/" + fileName;
		StreamWriter sw = File.CreateText(filePath);
		int i = 0;
		for (i = 0; i < PlayerCar_SUBARU.FilesDataDim.Length; i++)
		{
			sw.WriteLine(PlayerCar_SUBARU.FilesDataDim[i].ToString(CultureInfo.InvariantCulture));
		}
		sw.Close();
	}

	/// <summary>
	/// Loads line n into FilesDataDim[n]. A missing file leaves the values untouched.
	/// </summary>
	public static void ReadFile()
	{
		string filePath = Application.persistentDataPath + "/" + fileName;
		if (!File.Exists(filePath))
		{
			return;
		}
		StreamReader theReader = new StreamReader(filePath);
		string line = theReader.ReadLine();
		int m = 0;
		for (m = 0; line != null && m < PlayerCar_SUBARU.FilesDataDim.Length; line = theReader.ReadLine())
		{
			PlayerCar_SUBARU.FilesDataDim[m] = float.Parse(line, CultureInfo.InvariantCulture);
			m++;
		}
		theReader.Close();
	}

	// Defaults: rating countdown 16, 1000 credits, car 1 chosen and owned, cars 2..5 priced
	// 5000, 10000, 20000 and 40000, every car's four levels at 1, everything else 0.
	private static void WriteDefaults(string filePath)
	{
		float[] d = new float[100];
		d[0] = 16;
		d[1] = 1000;
		d[2] = 1;
		d[7] = 5000;
		d[8] = 10000;
		d[9] = 20000;
		d[10] = 40000;
		int car = 0;
		for (car = 1; car <= 5; car++)
		{
			d[car * 4 + 14] = 1;
			d[car * 4 + 15] = 1;
			d[car * 4 + 16] = 1;
			d[car * 4 + 17] = 1;
		}
		StreamWriter sw = File.CreateText(filePath);
		int i = 0;
		for (i = 0; i < d.Length; i++)
		{
			sw.WriteLine(d[i].ToString(CultureInfo.InvariantCulture));
		}
		sw.Close();
	}
}
