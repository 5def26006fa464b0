/*
 * Highlights a menu object red under the pointer and white otherwise, and offers handlers that
 * each either quit the application or go somewhere else, decided by the shared isQuit flag.
 */
using UnityEngine;

[System.Serializable]
public class MenuButton : MonoBehaviour
{
    /****************************************
    * Function to change the color
    *              of the button
    * ****************************************/
    public void OnMouseEnter()
    {
        // Unity sends this when the pointer enters the object's collider, so the highlight needs a
        // collider.
        GetComponent<Renderer>().material.color = Color.red;
    }

    public void OnMouseExit()
    {
        GetComponent<Renderer>().material.color = Color.white;
    }

    /*****************************************
     *  Function to Change the loading
     *          scene for each buttons
     * ***************************************/
    public void OnMouseUpLoadMainMenu()
    {
        // With isQuit true every handler below quits instead, so one component serves as either a
        // quit button or a navigation button.
        if (isQuit == true)
        {
            Application.Quit();
        }
        else
        {
            // The named scene must be in the build settings to load.
            Application.LoadLevel("MainMenu");
        }
    }

    public void OnMouseUpLoadMainMenuZOMBIE()
    {
        if (isQuit == true)
        {
            Application.Quit();
        }
        else
        {
            Application.LoadLevel("ZM_MainMenu");
        }
    }

    public void OnMouseUpLoadMain()
    {
        if (isQuit == true)
        {
            Application.Quit();
        }
        else
        {
            Application.LoadLevel("Main");
        }
    }


    public void OnMouseUpLoad1()
    {
        if (isQuit == true)
        {
            Application.Quit();
        }
        else
        {
            Application.LoadLevel("1");
        }
    }

    public void OnMouseUpandroidgamesmultiplayer()
    {
        if(isQuit == true)
        {
            Application.Quit();
        }
        else
        {
            // Opens an external web page instead of loading a scene.
            Application.OpenURL("https://www.facebook.com/ExampleStudioPage/");
        }
    }

    /// <summary>
    /// Defaults to false, which makes every handler navigate.
    /// </summary>
    public bool isQuit;
 }
