// The start's scenes, built in code the way the Unity editor wires them (see SCENES.md of the
// project's steering notes). Sprites and audio clips are blank placeholders named after their field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Build(string name)
    {
        if (name == "MainMenu") MainMenu();
        if (name == "SampleScene") SampleScene();
    }

    static GameObject World(string name, float x = 0, float y = 0, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static GameObject Ui(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<RectTransform>().parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    static Text Label(string name, GameObject parent = null, string text = "", bool active = true)
    {
        Text label = Ui(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Button Click(string name, GameObject parent, Action onClick, bool locked = false)
    {
        Button button = Ui(name, parent).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        button.interactable = !locked;
        return button;
    }

    static Image Picture(string name, GameObject parent, bool enabled = true)
    {
        Image image = Ui(name, parent).AddComponent<Image>();
        image.enabled = enabled;
        return image;
    }

    static Art Placeholder<Art>(string name) where Art : UnityEngine.Object, new() => new Art { name = name };

    // Adds a script with its art: every Sprite and AudioClip field gets the placeholder of its name.
    static T Add<T>(GameObject o, Action<T> wire = null) where T : MonoBehaviour, new()
    {
        T script = o.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(Sprite)) f.SetValue(script, Placeholder<Sprite>(f.Name));
            if (f.FieldType == typeof(AudioClip)) f.SetValue(script, Placeholder<AudioClip>(f.Name));
        }
        wire?.Invoke(script);
        return script;
    }

    static void MainMenu()
    {
        MainMenuController menu = Add<MainMenuController>(Ui("MainMenu"));
        Click("Play", menu.gameObject, menu.PlayButton);
        Click("Exit", menu.gameObject, menu.ExitButton);
        Click("Guide", menu.gameObject, menu.Guide);
        Click("Credits", menu.gameObject, menu.Credits);
        menu.GuideText = Label("GuideText", null, "Walk with W A S D. B opens the seed shop; choose a seed with 1 to 6 or the wheel, "
            + "click a land near you to plant it, and click it again when it is grown to harvest it. Pay the tax bill every round, "
            + "unlock crops, upgrades and land, and grow the final tree to win. Escape pauses.", false).gameObject;
        Click("CloseGuide", menu.GuideText, menu.Exitguide);
        menu.credits = Ui("CreditsPanel", null, false);
        Add<Credits>(menu.credits, c => c.credits = Enumerable.Range(1, 6).Select(i => Picture("Credit" + i, menu.credits, false)).ToArray());
        Click("CloseCredits", menu.credits, menu.ExitCredits);
        GameObject mode = Ui("ScreenMode");
        Full_Window_ScreenController screen = Add<Full_Window_ScreenController>(mode);
        screen.Full = Click("FullScreen", mode, screen.SetFullScreen).gameObject;
        screen.Windowed = Click("Windowed", mode, screen.SetWindowedScreen).gameObject;
    }

    static void SampleScene()
    {
    }
}
