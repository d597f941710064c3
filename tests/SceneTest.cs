using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and the scripts' static state as the game starts.</summary>
public abstract class SceneTest
{
    /// <summary>
    /// Tests share these statics, so each is set back to the value the game starts with.
    /// </summary>
    protected SceneTest()
    {
        Engine.Clear();
        Application.loadedLevel = 0;
        Application.quitRequested = false;
        AudioListener.volume = 1;
        UseButton.haskey1 = UseButton.haskey2 = UseButton.haschapelkey = false;
        UseButton.visithouse1 = UseButton.visithouse2 = UseButton.visithouse3 = UseButton.visithouse4 = 0;
        UseButton.visitpower1 = UseButton.visitpower2 = UseButton.visitchapel = UseButton.visittunnel = 0;
        FlashlightOnOff.battery = 1;
        FlashlightOnOff.offalways = false;
        SetLightLevel.timeofday = 0;
        // Cleared so Level1 creates a fresh player.
        CreatePlayer.doesexist = false;
        EscMenu.showmenu = false;
        EscMenu.mousesensitivity = 5;
        EscMenu.vol = 0.5f;
        FadeIn.fadein = 1;
        FadeIn2.fadein = 0;
        RunButton.stamina = 1;
        End.doend = false;
        MoveMonster.moving = false;
        PlayLullMusic.playedlullalready = false;
        SetFlaresOnOff.onoff = true;
        DisplayGUI.chargealpha = 0;
    }

    /// <summary>Level 1 after its first frame: the player at (584,127,425), looking along +z.</summary>
    protected static GameObject Player()
    {
        Scenes.Level1();
        Engine.Frame(0.02f);
        // Instantiated prefabs get the "(Clone)" suffix.
        return GameObject.Find("Player(Clone)");
    }

    /// <summary>A box two units in front of the player's camera.</summary>
    protected static GameObject Ahead(string name, string tag = "Untagged")
    {
        var camera = GameObject.Find("Main Camera").transform;
        var box = new GameObject(name) { tag = tag };
        box.AddComponent<BoxCollider>();
        // Two units along the camera's forward, where the use ray meets it.
        box.transform.position = camera.position + camera.TransformDirection(Vector3.forward) * 2;
        return box;
    }

    /// <summary>A code lock over four buttons, all up and off to the right, that wants b1c..b4c pressed.</summary>
    protected static CodeEntry Code(string name)
    {
        var code = new GameObject(name).AddComponent<CodeEntry>();
        // Two units ahead of and 0.4 above the player.
        code.transform.position = new Vector3(584, 127.4f, 427);
        var buttons = Enumerable.Range(0, 4).Select(i =>
        {
            var button = new GameObject("Button") { tag = "Button" };
            button.AddComponent<BoxCollider>();
            button.AddComponent<PressButton>();
            button.transform.parent = code.transform;
            // Local x of 3, 6, 9 and 12 keeps the buttons out of the way of a box placed straight
            // ahead.
            button.transform.localPosition = new Vector3(3 * i + 3, 0.423f, 0);
            return button;
        }).ToArray();
        (code.b1, code.b2, code.b3, code.b4) = (buttons[0], buttons[1], buttons[2], buttons[3]);
        return code;
    }

    protected static void Press(string button)
    {
        Input.SetButton(button, true);
        Engine.Frame(0.02f);
        // Down for exactly one frame, so each call is one press.
        Input.SetButton(button, false);
    }

    /// <summary>The last sound that the camera's UseButton played.</summary>
    protected static string Sound() => GameObject.Find("Main Camera").audio.oneShots.Last().name;

    /// <summary>
    /// Matches a texture's name, or the text when there is no texture, and throws unless exactly
    /// one drawing matches.
    /// </summary>
    protected static GUIDrawing Drawn(string name) => GUI.drawn.Single(d => (d.texture?.name ?? d.text) == name);

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, $"expected {expected}, got {actual}");
}
