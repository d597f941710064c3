// The start: does the part of Unity's player that hosts the game's scripts. It builds the title scene
// and level 1 in code, runs frames over them on the stand-in engine of stubs/, and prints what happened.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>Adds a component with blank placeholders in its texture, font and sound fields, as the art.</summary>
    public static T Add<T>(GameObject gameObject) where T : Component, new()
    {
        var component = gameObject.AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(Font) || field.FieldType == typeof(AudioClip))
            {
                var art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(component, art);
            }
        return component;
    }

    /// <summary>Level 0: the title, which a click on StartGame fades into level 1.</summary>
    public static StartGame Title() => Add<StartGame>(new GameObject("StartGame"));

    /// <summary>Level 1: a CreatePlayer with the Player and Flashlight prefabs.</summary>
    public static CreatePlayer Level1()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<CharacterController>();
        player.AddComponent<AudioSource>();
        player.AddComponent<CharacterMotor>();
        player.AddComponent<RunButton>();
        var look = player.AddComponent<MyMouseLook>();
        look.cam = new GameObject("Main Camera");
        look.cam.transform.parent = player.transform;
        look.cam.transform.localPosition = new Vector3(0, 0.8f, 0);
        look.cam.AddComponent<Camera>();
        look.cam.AddComponent<AudioSource>();
        Add<UseButton>(look.cam).range = 5;
        look.cam.AddComponent<Headbobber>().midpoint = 0.8f;
        var flashlight = new GameObject("Flashlight");
        flashlight.AddComponent<Light>();
        flashlight.AddComponent<AudioSource>();
        Add<FlashlightOnOff>(flashlight);
        flashlight.AddComponent<FlashlightMove>();
        var create = new GameObject("CreatePlayer").AddComponent<CreatePlayer>();
        create.prefab = Engine.Prefab(player);
        create.flash = Engine.Prefab(flashlight);
        return create;
    }

    static void Main()
    {
        Scenes.Title().gameObject.SendMessage("OnMouseDown");
        while (Application.loadedLevel == 0)
            Engine.Frame(0.1f);
        Console.WriteLine($"Clicked the title: level {Application.loadedLevel} loaded after {Time.time:0.0} s of fade");

        Engine.Clear();
        Scenes.Level1();
        Add<FadeIn>(new GameObject("FadeIn"));
        var door = new GameObject("DoorToHouse4") { tag = "Door" };
        door.AddComponent<BoxCollider>().size = new Vector3(2, 3, 0.2f);
        door.transform.position = new Vector3(584, 128, 430.5f);
        Engine.Frame(0.02f);
        var player = GameObject.Find("Player(Clone)").transform;
        Console.WriteLine($"Level 1: Player(Clone) stands at {player.position}; walking ahead");
        Input.axes["Vertical"] = 1;
        for (int frame = 0; frame < 5; frame++)
            Engine.Frame(0.02f);
        Input.axes["Vertical"] = 0;
        Console.WriteLine($"Player(Clone) stands at {player.position}; pressing Use at the door");
        Input.SetButton("Use", true);
        Engine.Frame(0.02f);
        Console.WriteLine($"Level {Application.loadedLevel} loaded; Player(Clone) stands at {player.position}; UseButton.visithouse4 = {UseButton.visithouse4}");
        foreach (var drawing in GUI.drawn)
            Console.WriteLine($"GUI drew {drawing.texture?.name ?? drawing.text} at {drawing.rect} in {drawing.color}");
    }
}
