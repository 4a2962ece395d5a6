using UnityEngine;
using System;
using System.IO;
using System.Globalization;

/// <summary>
/// Keeps JSelectMenu.PosoFuel in a file of one line. Full is 10.
/// </summary>
[Serializable]
public class FileFuel : MonoBehaviour
{
	[NonSerializedAttribute] public static string fileName = "fuel01.txt";

	/// <summary>
	/// Writes the default (full fuel) only when no file exists yet.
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
	/// Overwrites the file with full fuel. JSelectMenu.PosoFuel is not reloaded.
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
		sw.WriteLine(JSelectMenu.PosoFuel.ToString(CultureInfo.InvariantCulture));
		sw.Close();
	}

	/// <summary>
	/// A missing or empty file leaves JSelectMenu.PosoFuel untouched.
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
		theReader.Close();
		if (line != null)
		{
			JSelectMenu.PosoFuel = float.Parse(line, CultureInfo.InvariantCulture);
		}
	}

	private static void WriteDefaults(string filePath)
	{
		StreamWriter sw = File.CreateText(filePath);
		sw.WriteLine("10");
		sw.Close();
	}
}
