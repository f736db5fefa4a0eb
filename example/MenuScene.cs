// The engine's part for the main menu scene: builds its objects, opens it and runs one frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene
{
    // The panels that the scene keeps hidden until a button opens them.
    static readonly string[] hiddenPanels =
        { "Leve_Selected_Pannel", "level_Panel_1", "level_Panel_2", "Setting_Panel", "Help_Panel", "QuitePanel" };

    public readonly MainMenuScript menu;
    public readonly List<GameObject> objects = new List<GameObject>();

    // A GameObject for each public GameObject field of the script, named like the field.
    public MenuScene()
    {
        menu = new GameObject("MainMenu").AddComponent<MainMenuScript>();
        foreach (FieldInfo field in typeof(MainMenuScript).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject gameObject = new GameObject(field.Name);
                gameObject.SetActive(!hiddenPanels.Contains(field.Name));
                field.SetValue(menu, gameObject);
                objects.Add(gameObject);
            }
        }
        menu.soundButton.AddComponent<Image>();
        menu.SoundOnSprite = new Sprite("SoundOnSprite");
        menu.SoundOffSprite = new Sprite("SoundOffSprite");
    }

    public void Open()
    {
        menu.SendMessage("Awake");
        menu.SendMessage("Start");
    }

    // "Escape" is that key going down in this frame; any other word clicks the button whose
    // stored handler has that name ("Start" re-sends Start, as opening the menu again does).
    public void Frame(string word)
    {
        if (word == "Escape")
        {
            Input.keysDownThisFrame.Add(KeyCode.Escape);
        }
        else
        {
            menu.SendMessage(word);
        }
        menu.SendMessage("Update");
        Input.keysDownThisFrame.Clear();
    }

    public string State()
    {
        return "shown: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name)) +
            $"\nsound: {menu.soundButton.GetComponent<Image>().sprite.name}, AudioListener.pause: {AudioListener.pause}" +
            $", levelSelected: {MainMenuScript.levelSelected}";
    }
}
