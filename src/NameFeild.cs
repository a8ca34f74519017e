/*
 * Lets the player edit a driver name on the name-plate page with the touch-screen keyboard. Start
 * loads the saved name from PlayerPrefs, and Update copies it into two GUIText labels. When the
 * edit button is clicked, Update reopens the keyboard with empty text. OnGUI then copies the
 * keyboard text into StringToEdit every frame. The name is only read from PlayerPrefs here, never
 * written back.
 */
using SmartLocalization;
using UnityEngine;
using System.Text.RegularExpressions;

public class NameFeild : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it holds the instance that started most recently.
    /// </summary>
    public static NameFeild myScript;
    public GUIText Name;

    public GUIText NameMain;
    public string StringToEdit;
    private int maxCharacters = 10;
    private string textField = "Player";

    private bool textFieldEnabled = true;
    private Rect position = new Rect (20, 20, 200, 30);
    private Regex regularExpression = new Regex("^[a-zA-Z0-9_]*$");
    private char[] newLine = "\n\r".ToCharArray();


    private TouchScreenKeyboard keyboard;
    private string Temp_Str;
    private bool Is_KeyBoardShow;

    public GUITexture Btn_Edit;
    public Texture Btn_EditText;
    public bool done;
    public GUIStyle NewSkin = new GUIStyle();

    // Use this for initialization
    void Start ()
    {
        myScript = this;
        StringToEdit = PlayerPrefs.GetString (MyEnum.DriverName);
        Is_KeyBoardShow = true;
        // Opening a keyboard here means OnGUI has one to read before the edit button is first
        // clicked; without it, keyboard.text would fail on a null reference.
        keyboard = TouchScreenKeyboard.Open (StringToEdit, TouchScreenKeyboardType.Default);
        keyboard.active = false;

    }
	
    // Update is called once per frame
    void Update ()
    {
        Name.text = StringToEdit;

        if (MenuNew.myScript.Is_NamePlatePage) {
            NameMain.text = StringToEdit;
        }
        //==== it use Name edit button anywhere 
        if (Input.GetMouseButtonDown (0)) {
            if (Btn_Edit.GetScreenRect ().Contains (Input.mousePosition)) {
                if (MenuNew.myScript.Is_NamePlatePage) {
                    // The click only opens the keyboard while the button shows the edit texture,
                    // so swapping the texture turns editing off.
                    if (Btn_Edit.texture == Btn_EditText) {
                        keyboard = TouchScreenKeyboard.Open (StringToEdit, TouchScreenKeyboardType.Default);
                        keyboard.text = string.Empty;
                        StringToEdit = string.Empty;
                        Name.text = string.Empty;
                        print ("Keyboard Open");
                    }
                }
            }
        }

            
    }

    void OnMouseDown ()
    {
        if (MenuNew.myScript.Is_NamePlatePage) {
        }
    }

    void OnGUI ()
    {      
        if (MenuNew.myScript.Is_NamePlatePage)
        {
            // Keyboard text is cut to maxCharacters (10) and copied every frame, so typing past 10
            // is dropped and deletions show.
            if (keyboard.text.Length > maxCharacters)
                keyboard.text = keyboard.text.Substring (0, maxCharacters);
            StringToEdit = keyboard.text;


            if (keyboard.done) {
                // If the keyboard finishes with empty text, the saved name is restored, so
                // clearing and closing never leaves a blank name.
                if (keyboard.text == string.Empty) {
                    StringToEdit = PlayerPrefs.GetString (MyEnum.DriverName);
                }
            }
        }
    }



}
