/*
 * Refills fuel over real time, one unit for every ten whole minutes since the "LaunchDate" kept in
 * PlayerPrefs, up to 10 in JSelectMenu.PosoFuel. Awake creates, reads and saves the fuel file and
 * then runs CheckHours. OnGUI reruns the check and rereads the file about once a second, and shows
 * a countdown to the next unit.
 */
using System;
using UnityEngine;

[Serializable]
public class PosesHoursForGetFuels : MonoBehaviour
{
	public GUISkin GuiSkin1;
	public GUISkin GuiSkin2;
	public GUISkin GuiSkin3;
	public GUISkin GuiSkin4;
	public float Counter;
	public float YpologismosPosaMinutesPerasan;
	public float YpologismosPosaSecondsPerasan;
	public long Seconds;
	public float PrintMinutes;
	public float PrintSeconds;

	public virtual void Awake()
	{
		Counter = 0;
		FileFuel.CreateFile();
		FileFuel.ReadFile();
		FileFuel.SaveFile();
		CheckHours();
	}

	public virtual void OnGUI()
	{
		if(Screen.width>500 && Screen.width<1800)
		{
			GUI.skin = GuiSkin1;
		}
		else if(Screen.width>=1800)
		{
			GUI.skin = GuiSkin2;
		}
		// Counter gains 25 per second, so it passes 25 after just over a second.
		Counter+=Time.deltaTime*25;
		if(Counter>25)
		{
			CheckHours();
			Counter = 0;
			FileFuel.ReadFile();
		}
		GUI.depth = 1;
		GUI.color = Color.white;
		// If 3m 20s have passed, the label shows "6m 39s".
		PrintMinutes = 9-YpologismosPosaMinutesPerasan;
		PrintSeconds = 59-Seconds;
		// The label is hidden when 2 seconds or less have passed, more than 600 have passed, fuel
		// is full, or minutes left are negative. In the last minute it shows seconds only.
		if(!(YpologismosPosaSecondsPerasan<=2 || YpologismosPosaSecondsPerasan>600 || JSelectMenu.PosoFuel>=10 || PrintMinutes<0))
		{
			if(PrintMinutes == 0)
			{
				GUI.Label( new Rect(Screen.width*0.1f*5.1f,Screen.height*0.02f*-1+1,Screen.width*0.1f,Screen.height*0.1f)," "+""+PrintSeconds+"s");
			}
			if(PrintMinutes>0)
			{
				GUI.Label( new Rect(Screen.width*0.1f*5.1f,Screen.height*0.02f*-1+1,Screen.width*0.1f,Screen.height*0.1f)," "+""+PrintMinutes+"m "+""+PrintSeconds+"s");
			}
		}
	}

	/// <summary>
	/// LaunchDate is saved as local-time text; when it is missing or cannot be read, it is set to
	/// now so no fuel is granted.
	/// </summary>
	public virtual void CheckHours()
	{
		string lastPauseDay = PlayerPrefs.GetString("LaunchDate");
		if(!System.DateTime.TryParse(lastPauseDay, out _))
		{
			lastPauseDay = System.DateTime.Now.ToString();
			PlayerPrefs.SetString("LaunchDate", lastPauseDay);
		}

		System.DateTime lastPauseDaySystemDate;
		System.DateTime.TryParse(lastPauseDay, out lastPauseDaySystemDate);
		System.DateTime currentTime = System.DateTime.Now;
		System.TimeSpan difference = currentTime.Subtract(lastPauseDaySystemDate);
		long diffDays = difference.Days;
		long diffHours = difference.Hours;
		long diffMinutes = difference.Minutes;
		long diffSeconds = difference.Seconds;
		Seconds = difference.Seconds;
		float fuels = JSelectMenu.PosoFuel;
		float FinalPosaFuel;
		// At full fuel the stamp keeps moving to now, so counting starts fresh once fuel drops.
		if(fuels>=10)
		{
			lastPauseDay = System.DateTime.Now.ToString();
			PlayerPrefs.SetString("LaunchDate", lastPauseDay);
		}
		YpologismosPosaMinutesPerasan = diffDays*24*60+diffHours*60+diffMinutes;
		YpologismosPosaSecondsPerasan = diffDays*24*60*60+diffHours*60*60+diffMinutes*60+diffSeconds;
		// 35 minutes give 3.5, floored to 3 units.
		float YpologisimoFuelsPlintikou = YpologismosPosaMinutesPerasan/10;
		FinalPosaFuel = Mathf.FloorToInt(YpologisimoFuelsPlintikou);
		// The stamp moves to now only when a unit is granted, so leftover minutes are dropped; 35
		// minutes grant 3 and lose 5. When 10 or more are earned, or the sum passes 10, fuel
		// becomes 10 and the stamp stays.
		if(FinalPosaFuel<10 && FinalPosaFuel+fuels<=10)
		{
			if(FinalPosaFuel>=1 && FinalPosaFuel+fuels>=1)
			{
				lastPauseDay = System.DateTime.Now.ToString();
				PlayerPrefs.SetString("LaunchDate", lastPauseDay);
				Debug.Log("0 eos 20 Hours, We Get Fuels :"+""+(FinalPosaFuel+fuels)+"  (Posa saved= "+""+fuels+" )");
				JSelectMenu.PosoFuel = FinalPosaFuel+fuels;
				FileFuel.SaveFile();
			}
		}
		else
		{
			if(FinalPosaFuel>=1)
			{
				Debug.Log("Perisoteresapo 20 Hours, We Get Fuels :"+""+(10));
				JSelectMenu.PosoFuel = 10;
				FileFuel.SaveFile();
			}
		}
	}
}
