/*
 * Loads the data file, adds 10 to PlayerCar_SUBARU.FilesDataDim[5] and saves it, so every start
 * adds another 10.
 */
using System;
using UnityEngine;

[Serializable]
public class g : MonoBehaviour
{

	public virtual void Start()
	{
		FILES_DATA.CreateFile();
		FILES_DATA.ReadFile();
		PlayerCar_SUBARU.FilesDataDim[5] += 10;
		FILES_DATA.SaveFile();
	}

	public virtual void Update()
	{
		
	}
}
