/*
 * Counts run time only while the level has not failed and time is not frozen, and shows it as
 * minutes and seconds. After a failure it keeps copying the last shown string into
 * LevelFailScript's travel time text.
 */
using UnityEngine;

   
public class TimeScript : MonoBehaviour
{
	   
	int TimeInSeconds;
	public static float Start_Time;
	float Time_Sec;
	float Time_Init;
	int Time_RoundSec;
	
	
	int displaySeconds;
	int displayMinutes;
	int Total_Time;
	int countDownSeconds = 1000;
	string TimeString;
	 
	string Temp_Text;
	public GUIText MyTimeText;
	
	
	
    public static TimeScript myScript = null;
	string timedis;
	float sec;
	int min;
	int hou;
	TextMesh text;
	
	public bool startime;
	public static GUIText displaytimer;
	public int TimeInMin;
	void Start()
	{
		myScript = this;
		Total_Time = 0;
		Start_Time = 0;
		text = gameObject.GetComponent<TextMesh>();
		sec = 0;
		min =0;
		hou = 0;
	}
	
	void Update()
	{
		// This text is assigned before this frame's TimeFormatConverter call, so it always shows
		// the previous frame's value.
		MyTimeText.text = TimeString;
		
			
		if (!TunnelLoop.myScript.Is_LevelFail && Time.timeScale != 0)
		{
			Temp_Text = TimeFormatConverter();
			
			sec += Time.deltaTime;
        	
        	// Seconds roll over when their floor reaches 60, and any fraction past 60 is dropped.
        	// Example: min 3 and sec 7.8 display as "03:07".
        	if(Mathf.Floor(sec) == 60)
        	{
            	sec = 0;
            	min = min + 1;
         	}
         	if(min == 60)
         	{
            	min = 0;
             	hou = hou + 1;
         	}
         	timedis = hou.ToString() + ":" + min.ToString() + ":" + Mathf.Floor(sec).ToString();
			
		}
		else 
		{
			LevelFailScript.myScript.TravelTime_T.text = TimeString;
		}
			
			TimeInMin = min;
	}
	   
    string TimeFormatConverter () 
    {
    	TimeString = string.Format ( "{0:00}:{1:00}",min, Mathf.Floor(sec));
    	
        return TimeString;  
    }
	void OnGUI()
	{
	}
}
