/*
 * Switches between fullscreen and windowed display, showing only the object for the other mode:
 * Windowed while fullscreen, Full while windowed. Start always begins in fullscreen.
 */
using UnityEngine;

public class Full_Window_ScreenController : MonoBehaviour
{
    private bool is_fullscreen;
    public GameObject Full;
    public GameObject Windowed;

    void Start()
    {
        ScreenSwitch(true);
        Full.SetActive(false);
        Windowed.SetActive(true);
    }

    public void SetFullScreen()
    {
        ScreenSwitch(true);
        Full.SetActive(false);
        Windowed.SetActive(true);
    }

    public void SetWindowedScreen()
    {
        ScreenSwitch(false);
        Full.SetActive(true);
        Windowed.SetActive(false);
    }

    public void ScreenSwitch(bool is_fullscreen)
    {
        Screen.fullScreen = is_fullscreen;
    }
}
