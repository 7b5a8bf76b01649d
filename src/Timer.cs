/*
 * Counts a level timer down from 45 seconds. Once a second it writes the remaining time to
 * TimeDisplay as "MM:SS", and it sets TimeOver when the count reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public Text TimeDisplay;
	bool TimeOver;
	int targetTime = 45;

	void Start () {
		Time.timeScale = 1;
		targetTime = 45;
		StartCoroutine (LevelTimeDisplay ());
	}

	void Update () {
	}

	public IEnumerator LevelTimeDisplay()
	{
		// With 45 seconds minute is 0, so the text reads "00:44", one step a second, down to
		// "00:01", then "00:00".
		int minute = targetTime / 60;

		while(targetTime > 0)
		{
			yield return new WaitForSeconds(1f);
			targetTime--;

			// Each drop onto a whole minute lowers minute. With 125 seconds, minute starts at 2
			// and 124 shows "02:04"; at 120 minute turns to 1 and the text shows "01:00".
			if(targetTime%60==0)
			{
				minute--;
			}

			if(targetTime > 60)
			{
				if((targetTime - (targetTime/60)*60) > 9)
				{
					TimeDisplay.text = "0"+minute+":" + (targetTime-(targetTime/60)*60).ToString();
				}
	
				else
				{
					TimeDisplay.text = "0"+minute+":0" + (targetTime-(targetTime/60)*60).ToString();
				}
			}

			else
			{
				if (targetTime > 9)
					TimeDisplay.text = "0" + minute + ":" + targetTime.ToString();
				else
					TimeDisplay.text = "0" + minute + ":0" + targetTime.ToString();
			}
		}
		TimeDisplay.text = "00:00";
		TimeOver = true;
	}
}
