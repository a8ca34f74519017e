/*
 * Counts down from 100 seconds and draws the remaining time with OnGUI as mm:ss in yellow. Its
 * font size and position both scale with the screen width.
 */
using UnityEngine;
 
 public class TimerScript : MonoBehaviour
 {
 	
     int targetseconds;
     int displaySeconds;
     int displayMinutes;
     string text;
     float countDownSeconds = 100;
	public Font myFont;
	 GUIStyle myStyle = new GUIStyle();
	 public float Xval;
	 public float Yval;
	 void Start ()
	 {
	 		if (Application.loadedLevelName == "LEVEL_USERS")
	 		{
				
	 		}
	
     }
     
     void Update ()
     {
	    // The clamp's upper bound is the current value, so the timer only falls and stops at 0.
	    // Example: 100 seconds gives 1 minute and 40 seconds, shown as "01:40".
	    countDownSeconds = Mathf.Clamp(countDownSeconds - Time.deltaTime, 0, countDownSeconds);
	    displayMinutes = (int)countDownSeconds / 60;
	    displaySeconds = (int)countDownSeconds % 60;
     }
     
     void OnGUI()
     {
	    myStyle.font = myFont;
	    myStyle.normal.textColor = Color.yellow;
	    myStyle.fontSize = Screen.width  / 30;
        text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
        
        
        GUI.Label(new Rect(Screen.width  / Xval,Screen.width / Yval, Screen.width / 3.5f, Screen.width / 3.5f),text, myStyle);
     }
 }
