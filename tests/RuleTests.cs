/*
 * Checks the branches the jobs rest on. These are locked doors, hatches and lids that open only
 * once their condition holds, a battery that stops at zero, a look that is clamped and paused
 * while the menu shows, and an ending that needs both its trigger and its wall. Each test uses the
 * SceneTest helpers and reset state as the job tests do.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void LockedDoorHatchAndLidPlayTheLockedSoundUntilOpened()
    {
        var player = Player();
        var hinge = new GameObject("BoxLidHinge").AddComponent<Animation>();
        var code = Code("CodeToOld");
        // CodeToOld gets b2c false while all four buttons are pressed, so b2 does not match and
        // the hatch stays locked.
        code.b2c = false;
        foreach (var button in new[] { code.b1, code.b2, code.b3, code.b4 })
            button.GetComponent<PressButton>().pressed = true;
        foreach (var name in new[] { "DoorToChapel", "HatchToOld", "BoxLid2" })
        {
            var locked = Ahead(name, "Door");
            Press("Use");
            Assert.Equal("lockedsound", Sound());
            // Each locked box is destroyed after its press so the next one is the only box ahead;
            // none of the three is expected to change level or start the hinge.
            Object.Destroy(locked);
        }
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(hinge.isPlaying);

        // Lifting b2 makes all four buttons match, and a frame runs before the press. The hatch is
        // then expected to load level 9.
        code.b2.GetComponent<PressButton>().pressed = false;
        Ahead("HatchToOld", "Door");
        Engine.Frame(0.02f);
        Press("Use");
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal("hatchsound", Sound());
        // With the chapel key, the same door is expected to load level 6 and count the visit.
        UseButton.haschapelkey = true;
        Ahead("DoorToChapel", "Door");
        Press("Use");
        Assert.Equal(6, Application.loadedLevel);
        Assert.Equal(1, UseButton.visitchapel);
        Near(new Vector3(-219.9f, 70.7f, -267.6f), player.transform.position);
    }

    [Fact]
    public void EmptyBatteryStaysAtZeroAndFlickers()
    {
        var light = new GameObject("Flashlight").AddComponent<Light>();
        light.gameObject.AddComponent<FlashlightOnOff>();
        // From 0.05, a 13 s drain of 0.1 is expected to stop at exactly 0. Over the 60 frames that
        // follow, the range is expected to take only the values 0 and 100.
        FlashlightOnOff.battery = 0.05f;
        Engine.Frame(13);
        Assert.Equal(0, FlashlightOnOff.battery);
        var ranges = new HashSet<float>();
        for (int frame = 0; frame < 60; frame++)
        {
            Engine.Frame(0.11f);
            ranges.Add(light.range);
        }
        Assert.Equal(new HashSet<float> { 0, 100 }, ranges);
    }

    [Fact]
    public void LookIsClampedAndPausedWhileMenuIsOpen()
    {
        var player = Player();
        var camera = GameObject.Find("Main Camera").transform;
        // With sensitivity 5, a Mouse Y of 100 would tilt the camera 500 degrees. The pitch is
        // instead expected clamped at -80, read back as 280, and the opposite input is expected
        // clamped at 80.
        Input.axes["Mouse Y"] = 100;
        Engine.Frame(0.02f);
        Assert.Equal(280, camera.localEulerAngles.x, 2);
        Input.axes["Mouse Y"] = -100;
        Engine.Frame(0.02f);
        Assert.Equal(80, camera.localEulerAngles.x, 2);
        // While showmenu is set, neither pitch nor yaw is expected to change.
        EscMenu.showmenu = true;
        Input.axes["Mouse X"] = 10;
        Input.axes["Mouse Y"] = 100;
        Engine.Frame(0.02f);
        Assert.Equal(80, camera.localEulerAngles.x, 2);
        Assert.Equal(0, player.transform.localEulerAngles.y, 2);
    }

    [Fact]
    public void EndWaitsForEndTriggerAndEndWall()
    {
        var player = Player();
        player.AddComponent<End>();
        var wall = Ahead("EndWall");
        wall.GetComponent<BoxCollider>().size = new Vector3(4, 4, 0.2f);
        // Entering with the EndWall collider instead of EndTrigger loads nothing, and neither does
        // EndTrigger while the wall ahead has another name. Once the wall is named EndWall again,
        // the level is expected to load within 1.1 s.
        player.SendMessage("OnTriggerEnter", wall.GetComponent<BoxCollider>());
        Engine.Frame(2);
        Assert.Equal(0, Application.loadedLevel);
        wall.name = "Wall";
        player.SendMessage("OnTriggerEnter", new GameObject("EndTrigger").AddComponent<BoxCollider>());
        Engine.Frame(2);
        Assert.Equal(0, Application.loadedLevel);
        wall.name = "EndWall";
        Engine.Frame(0.1f);
        Engine.Frame(1);
        Assert.Equal(15, Application.loadedLevel);
    }
}
