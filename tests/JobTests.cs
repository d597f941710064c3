/*
 * Runs each job of the game as an xUnit test over a scene built in code, starting from the reset
 * state that SceneTest gives every test. A test builds its objects and drives input through
 * Input.axes, Input.SetButton and the SceneTest helpers. It advances time with Engine.Frame, then
 * checks positions, GUI drawings, sounds, levels and the scripts' static fields. Expected values
 * are worked out from the frame lengths passed in, so changing a frame length changes the numbers
 * the asserts need.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, each run by the engine's frame loop over a scene built in code.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void TitleClickFadesIntoLevelOne()
    {
        var title = Scenes.Title();
        // A whole second passes before the click with nothing drawn, so the fade is expected to
        // start only on OnMouseDown.
        Engine.Frame(1);
        Assert.Empty(GUI.drawn);
        title.gameObject.SendMessage("OnMouseDown");
        Engine.Frame(3);
        // The expected values trace a linear fade. Darkness of 0.25 after 3 s and 0.75 after 9 s
        // is 1/12 per second, which reaches 1 at 12 s, and the listener volume is expected at 1
        // minus the darkness.
        Assert.Equal(0.25, Drawn("darktex").color.a, 3);
        Assert.Equal(0.75, AudioListener.volume, 3);
        Engine.Frame(6);
        Assert.Equal(0.75, Drawn("darktex").color.a, 3);
        // At 9 s the fade is not done, so level 1 must not load yet; the last 3.5 s frame brings
        // the total to 12.5 s, past the 12 s point.
        Assert.Equal(0, Application.loadedLevel);
        Engine.Frame(3.5f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ClickOnExitQuits()
    {
        // A click on the object holding ExitGame is expected to request a quit at once, with no
        // frame run.
        new GameObject("Exit").AddComponent<ExitGame>().gameObject.SendMessage("OnMouseDown");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CreatePlayerSpawnsOnePlayerAndFlashlight()
    {
        var create = Scenes.Level1();
        Engine.Frame(0.02f);
        var player = GameObject.Find("Player(Clone)");
        // The clone is expected at the spawn point that SceneTest.Player documents, and the camera
        // built inside the Player prefab stays its child.
        Near(new Vector3(584, 127, 425), player.transform.position);
        Assert.Same(player.transform, GameObject.Find("Main Camera").transform.parent);
        Assert.NotNull(GameObject.Find("Flashlight(Clone)"));
        // A second CreatePlayer with the same prefabs runs one frame. Destroying the first clone
        // then leaves no Player(Clone), which shows that the second spawned none.
        var again = new GameObject("CreatePlayer").AddComponent<CreatePlayer>();
        (again.prefab, again.flash) = (create.prefab, create.flash);
        Engine.Frame(0.02f);
        Object.Destroy(player);
        Assert.Null(GameObject.Find("Player(Clone)"));
    }

    [Fact]
    public void PlayerWalksFasterOutside()
    {
        var player = Player();
        // Level 13 is expected to give faster walking: the 0.5 s frame at Vertical 1 moves the
        // player from z 425 to 445, which is 40 units per second against CharacterMotor's default
        // of 10.
        Application.loadedLevel = 13;
        // This frame has no input, so nothing moves while the scripts see the new level before the
        // measured walk.
        Engine.Frame(0.02f);
        Input.axes["Vertical"] = 1;
        Engine.Frame(0.5f);
        Near(new Vector3(584, 127, 445), player.transform.position);
        // Back on level 1, the 0.5 s sideways walk moves x from 584 to 594, 20 units per second,
        // and the backwards speed is expected at 20 as well.
        Application.loadedLevel = 1;
        Input.axes["Vertical"] = 0;
        Engine.Frame(0.02f);
        Input.axes["Horizontal"] = 1;
        Engine.Frame(0.5f);
        Near(new Vector3(594, 127, 445), player.transform.position);
        Assert.Equal(20, player.GetComponent<CharacterMotor>().movement.maxBackwardsSpeed);
        Assert.Equal(0, player.audio.volume);
    }

    [Fact]
    public void MouseTurnsPlayerAndPitchesCameraWithFlashlight()
    {
        var player = Player();
        var camera = GameObject.Find("Main Camera").transform;
        var flashlight = GameObject.Find("Flashlight(Clone)").transform;
        // With sensitivity 2, a Mouse X of 10 is expected to yaw the player by 20 degrees. A Mouse
        // Y of -10 is expected to pitch the camera down by 20, which localEulerAngles.x reports as
        // positive.
        EscMenu.mousesensitivity = 2;
        Input.axes["Mouse X"] = 10;
        Input.axes["Mouse Y"] = -10;
        Engine.Frame(0.02f);
        Assert.Equal(20, player.transform.localEulerAngles.y, 2);
        Assert.Equal(20, camera.localEulerAngles.x, 2);
        // The flashlight clone is expected to copy both the camera's pitch and the player's yaw,
        // and to sit 0.5 units below the camera.
        Assert.Equal(20, flashlight.localEulerAngles.x, 2);
        Assert.Equal(20, flashlight.localEulerAngles.y, 2);
        Near(camera.position - new Vector3(0, 0.5f, 0), flashlight.position);
    }

    [Fact]
    public void WalkingBobsTheHeadAndStandingStillCentresIt()
    {
        Player();
        var camera = GameObject.Find("Main Camera").transform;
        var sideways = new GameObject("Sway").AddComponent<Headbobber2>();
        Input.axes["Vertical"] = 1;
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        // After two walking frames the camera is expected above its midpoint of 0.8, and the
        // Headbobber2 object is expected moved sideways.
        Assert.True(camera.localPosition.y > 0.81f);
        Assert.True(sideways.transform.localPosition.x > 0.01f);
        // Once Vertical is back to 0, a single frame is expected to return both exactly to rest: y
        // 0.8 and x 0.
        Input.axes["Vertical"] = 0;
        Engine.Frame(0.02f);
        Assert.Equal(0.8f, camera.localPosition.y);
        Assert.Equal(0, sideways.transform.localPosition.x);
    }

    [Fact]
    public void FlashlightTogglesDrainsAndGoesOffForGood()
    {
        var flashlight = new GameObject("Flashlight");
        var light = flashlight.AddComponent<Light>();
        flashlight.AddComponent<AudioSource>();
        Scenes.Add<FlashlightOnOff>(flashlight);
        // With the light on, 13 s is expected to take the battery from 1 to 0.9 and leave a range
        // of 960.
        Engine.Frame(13);
        Assert.Equal(0.9, FlashlightOnOff.battery, 3);
        Assert.Equal(960, light.range, 1);
        // Toggling off is expected to disable the light and play exactly one one-shot, named
        // flashnoise after the AudioClip field that Scenes.Add filled.
        Press("FlashOnOff");
        Assert.False(light.enabled);
        Assert.Equal("flashnoise", flashlight.audio.oneShots.Single().name);
        // A further 13 s with the light off leaves the battery at 0.9, so it is expected to drain
        // only while the light is on.
        Engine.Frame(13);
        Assert.Equal(0.9, FlashlightOnOff.battery, 3);
        Press("FlashOnOff");
        Assert.True(light.enabled);

        // After the dark trigger, a press of FlashOnOff is expected to leave the light off and the
        // trigger's sound playing. Entering again once that sound is stopped is expected to play
        // nothing.
        var dark = new GameObject("Dark").AddComponent<DisableFlashlight>();
        dark.gameObject.AddComponent<AudioSource>();
        dark.gameObject.SendMessage("OnTriggerEnter");
        Press("FlashOnOff");
        Assert.False(light.enabled);
        Assert.True(dark.audio.isPlaying);
        dark.audio.Stop();
        dark.gameObject.SendMessage("OnTriggerEnter");
        Assert.False(dark.audio.isPlaying);
    }

    [Fact]
    public void UseOnDoorLoadsItsLevel()
    {
        var player = Player();
        Ahead("DoorToHouse4", "Door");
        // Setting fadein to 0 first lets the test see that using the door sets it back to 1.
        FadeIn.fadein = 0;
        Press("Use");
        // Using a Door-tagged box named DoorToHouse4 is expected to load level 2, move the player,
        // count the visit and play doorsound on the camera.
        Assert.Equal(2, Application.loadedLevel);
        Near(new Vector3(583, 128, 442.2f), player.transform.position);
        Assert.Equal(1, UseButton.visithouse4);
        Assert.Equal(1, FadeIn.fadein);
        Assert.Equal("doorsound", Sound());
    }

    [Fact]
    public void KeysAreTakenAndOpenTheirBox()
    {
        Player();
        Ahead("BoxKey1", "Use");
        Press("Use");
        // BoxKey1, tagged Use, is expected to be taken on Use: the flag is set and the object
        // destroyed.
        Assert.True(UseButton.haskey1);
        Assert.Null(GameObject.Find("BoxKey1"));
        Assert.Equal("keysound", Sound());
        // Using BoxLid is expected to start the animation on the object named BoxLidHinge, which
        // must exist before the press.
        var hinge = new GameObject("BoxLidHinge").AddComponent<Animation>();
        Ahead("BoxLid", "Use");
        Press("Use");
        Assert.True(hinge.isPlaying);
        Assert.Equal("boxopensound", Sound());

        // DeleteBoxKey1 is expected to remove its object on the first frame because haskey1 is
        // already set. DeleteBoxKey2 waits until haskey2 is set, and TakenChapelKey is gone by the
        // same later frame.
        new GameObject("TakenKey1").AddComponent<DeleteBoxKey1>();
        new GameObject("TakenKey2").AddComponent<DeleteBoxKey2>();
        new GameObject("TakenChapelKey").AddComponent<DeleteChapelKey>();
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("TakenKey1"));
        Assert.NotNull(GameObject.Find("TakenKey2"));
        UseButton.haskey2 = UseButton.haschapelkey = true;
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("TakenKey2"));
        Assert.Null(GameObject.Find("TakenChapelKey"));
    }

    [Fact]
    public void ButtonsToggleAndOpenTheCodeLock()
    {
        Player();
        // Code puts the lock at (584, 127.4, 427) and the camera sits at (584, 127.8, 425). Moving
        // b1 to local x 0 therefore puts it at y 127.823, two units straight ahead, while b2 to b4
        // stay off to the right.
        var code = Code("CodeToTunnels");
        // With b2c to b4c cleared, pressing b1 alone is expected to open the lock.
        code.b2c = code.b3c = code.b4c = false;
        code.b1.transform.localPosition = new Vector3(0, 0.423f, 0);
        Press("Use");
        Assert.Equal(0.4f, code.b1.transform.localPosition.y);
        Assert.Equal(0.423f, code.b2.transform.localPosition.y);
        Assert.True(code.open);
        Assert.Equal("buttonsound", Sound());
        // A first press moved the button from 0.423 down to 0.4, and this second press is expected
        // to lift it back and close the lock, so buttons toggle.
        Press("Use");
        Assert.Equal(0.423f, code.b1.transform.localPosition.y);
        Assert.False(code.open);
    }

    [Fact]
    public void RechargeFillsBatteryAndFlashesOverlay()
    {
        Player();
        Scenes.Add<DisplayGUI>(new GameObject("HUD"));
        FlashlightOnOff.battery = 0.2f;
        Ahead("Charger", "Recharge");
        // One Use on the Recharge-tagged box is expected to refill the battery from 0.2 to 1.
        Press("Use");
        Assert.Equal(1, FlashlightOnOff.battery, 3);
        Assert.Equal("chargesound", Sound());
        // An alpha of 0.38 after the 0.02 s press frame matches a start of 0.4 falling by 1 per
        // second, the rate the HUD test shows. Half a second later it is expected at exactly 0,
        // not below.
        Assert.Equal(0.38, Drawn("ChargeOverlayTex").color.a, 3);
        Engine.Frame(0.5f);
        Assert.Equal(0, Drawn("ChargeOverlayTex").color.a);
    }

    [Fact]
    public void UsedNoteShowsItsTextFadingWithDistance()
    {
        var player = Player();
        var note = Scenes.Add<DistanceText>(Ahead("Note", "Click"));
        (note.enabled, note.text, note.range, note.orient, note.myColor) = (false, "Find the key", 10, 1, Color.white);
        // While the note is still disabled, the only drawing is expected to be the cursor texture.
        Engine.Frame(0.02f);
        Assert.Equal("cursortex", GUI.drawn.Single().texture.name);
        Press("Use");
        Assert.True(note.enabled);
        Engine.Frame(0.02f);
        // Once enabled, the text is expected in a box 10 units in from each side of the 1280-wide
        // screen. Its alpha is expected at 1 minus distance over range: the player at (584, 127,
        // 425) is about 2.15 from the note at (584, 127.8, 427), giving about 0.78.
        Assert.Equal(Rect.MinMaxRect(10, 0, 1270, 284), Drawn("Find the key").rect);
        Assert.Equal(1 - Vector3.Distance(player.transform.position, note.transform.position) / 10, Drawn("Find the key").color.a, 3);
        // Tagging the note Door and cutting its range to 1 is expected to leave a single drawing,
        // cursortex2, so the note's text is no longer drawn.
        note.tag = "Door";
        note.range = 1;
        Engine.Frame(0.02f);
        Assert.Equal("cursortex2", GUI.drawn.Single().texture.name);
    }

    [Fact]
    public void EscapeMenuSetsVolumeAndSensitivityAndQuits()
    {
        new GameObject("Menu").AddComponent<EscMenu>();
        new GameObject("Volume").AddComponent<SoundVolume>();
        // Escape is expected to open the menu, unlock the cursor and draw the MENU label.
        Input.PressKey(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.False(Screen.lockCursor);
        Assert.NotNull(Drawn("MENU").text);
        // A press at (600, 450) held on to (680, 550) is expected to set the volume to 0.25 and
        // the sensitivity to 7.75, with the listener volume following EscMenu.vol.
        Input.SetMouse(new Vector2(600, 450), true);
        Engine.Frame(0.02f);
        Input.SetMouse(new Vector2(680, 550), true);
        Engine.Frame(0.02f);
        Assert.Equal(0.25, EscMenu.vol, 3);
        Assert.Equal(0.25, AudioListener.volume, 3);
        Assert.Equal(7.75, EscMenu.mousesensitivity, 3);
        Assert.False(Application.quitRequested);
        // The release before the press makes the click at (640, 640) a new one rather than part of
        // the drag, and that click is expected to request a quit.
        Input.SetMouse(new Vector2(640, 640), false);
        Input.SetMouse(new Vector2(640, 640), true);
        Engine.Frame(0.02f);
        Assert.True(Application.quitRequested);
        // A second Escape is expected to close the menu, lock the cursor again and draw nothing.
        Input.PressKey(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.True(Screen.lockCursor);
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void HudDrawsOverlayRunFadeAndChargeFlash()
    {
        Scenes.Add<DisplayGUI>(new GameObject("HUD"));
        RunButton.stamina = 0.5f;
        DisplayGUI.chargealpha = 0.4f;
        // With stamina 0.5 and chargealpha 0.4, two 0.1 s frames are expected to give a run
        // overlay alpha of 0.3 and a charge alpha of 0.2, falling by 1 per second from 0.4.
        Engine.Frame(0.1f);
        Engine.Frame(0.1f);
        // The base overlay is expected to cover the whole 1280 by 1024 screen.
        Assert.Equal(new Rect(0, 0, 1280, 1024), Drawn("OverlayTex").rect);
        Assert.Equal(0.3, Drawn("RunOverlayTex").color.a, 3);
        Assert.Equal(0.2, Drawn("ChargeOverlayTex").color.a, 3);
        RunButton.stamina = 1;
        // At full stamina, 0.6 s more is expected to bring the run overlay to 0.2.
        Engine.Frame(0.3f);
        Engine.Frame(0.3f);
        Assert.Equal(0.2, Drawn("RunOverlayTex").color.a, 3);
    }

    [Fact]
    public void FadesInAtTheirRatesAndStopAtZero()
    {
        // The drawings are read by index, in the order the two components were added: FadeIn
        // first, FadeIn2 second.
        Scenes.Add<FadeIn>(new GameObject("FadeIn"));
        Scenes.Add<FadeIn2>(new GameObject("FadeIn2"));
        FadeIn2.fadein = 1;
        // After 1 s, FadeIn is expected down from 1 to 0.9 and FadeIn2 to 0.99, rates of 0.1 and
        // 0.01 per second; 200 s more is expected to stop both at exactly 0.
        Engine.Frame(1);
        Assert.Equal(0.9, GUI.drawn[0].color.a, 3);
        Assert.Equal(0.99, GUI.drawn[1].color.a, 3);
        Engine.Frame(200);
        Assert.Equal(0, FadeIn.fadein);
        Assert.Equal(0, FadeIn2.fadein);
    }

    [Fact]
    public void PlacesVisitedDarkenTheDayIntoStorm()
    {
        var sun = new GameObject("Sunlight").AddComponent<Light>();
        var story = new GameObject("Story").AddComponent<SetLightLevel>();
        story.rain = new GameObject("Rain").AddComponent<ParticleSystem>();
        story.nmusic = new GameObject("NightMusic");
        var music = story.nmusic.AddComponent<AudioSource>();
        story.blocker = new GameObject("Blocker");
        story.ret = new GameObject("Return") { active = false };
        // Step runs one frame and checks the time of day, the ambient green and the sunlight red
        // as byte values over 255. It also checks that rain shows only at 3, music plays only at
        // 2, and the return is open with the blocker gone only at 4.
        void Step(int timeofday, int ambient, int sunlight)
        {
            Engine.Frame(0.1f);
            Assert.Equal(timeofday, SetLightLevel.timeofday);
            Assert.Equal(ambient / 255f, RenderSettings.ambientLight.g, 3);
            Assert.Equal(sunlight / 255f, sun.color.r, 3);
            Assert.Equal(timeofday == 3, story.rain.active && story.rain.enableEmission);
            Assert.Equal(timeofday == 2, music.isPlaying);
            Assert.Equal(timeofday == 4, story.ret.active && !story.blocker.active);
        }
        Step(0, 179, 180);
        // Each stage needs its whole group of visits: all four houses give 1, both power visits
        // give 2, the chapel 3 and the tunnel 4.
        UseButton.visithouse1 = UseButton.visithouse2 = UseButton.visithouse3 = UseButton.visithouse4 = 1;
        Step(1, 149, 180);
        UseButton.visitpower1 = UseButton.visitpower2 = 1;
        Step(2, 40, 40);
        UseButton.visitchapel = 1;
        Step(3, 15, 15);
        UseButton.visittunnel = 1;
        Step(4, 0, 0);
        Assert.Equal(0.003, RenderSettings.fogDensity, 4);

        // With the SetLightLevel object gone, SwitchTOD is expected to step the time of day to 5
        // and SwitchTODPos back to 4.
        Object.Destroy(story.gameObject);
        new GameObject("Dev").AddComponent<SwitchTimeOfDayKey>();
        Press("SwitchTOD");
        Assert.Equal(5, SetLightLevel.timeofday);
        Press("SwitchTODPos");
        Assert.Equal(4, SetLightLevel.timeofday);
    }

    [Fact]
    public void WeatherAndSkyFollowTimeOfDay()
    {
        var cloud = new GameObject("Cloud");
        var cloudRenderer = cloud.AddComponent<Renderer>();
        cloud.AddComponent<MakeCloudActive>();
        var rain = new GameObject("RainSound").AddComponent<AudioSource>();
        rain.gameObject.AddComponent<RainSoundVolume>();
        var storm = new GameObject("StormSound").AddComponent<AudioSource>();
        storm.gameObject.AddComponent<SetStormSoundVol>();
        var camera = new GameObject("Camera").AddComponent<Camera>();
        camera.gameObject.AddComponent<SetCameraRange>();
        camera.gameObject.AddComponent<SetSkyTint>().cam = camera;
        var wind = new GameObject("Wind").AddComponent<SetWind>();
        wind.WSound = new GameObject("Wind1").AddComponent<AudioSource>();
        wind.WSound2 = new GameObject("Wind2").AddComponent<AudioSource>();
        wind.ter = new GameObject("Terrain").AddComponent<Terrain>();
        wind.dust = new GameObject("Dust").AddComponent<ParticleSystem>();
        // Level 13 at time 0 is expected to hide the cloud, silence rain and storm, and set a far
        // clip of 1000, a sky blue of 0.1 and grass waving of 0.05.
        Application.loadedLevel = 13;
        Engine.Frame(0.05f);
        Assert.False(cloudRenderer.enabled);
        Assert.Equal((0f, 0f), (rain.volume, storm.volume));
        Assert.Equal(1000, camera.farClipPlane);
        Assert.Equal(0.1f, camera.backgroundColor.b);
        Assert.Equal(0.05f, wind.ter.terrainData.wavingGrassStrength);
        Assert.Equal(-0.495, wind.WSound.volume, 3);
        Assert.Equal(-0.195, wind.WSound2.volume, 3);
        Assert.Equal(-0.195, wind.dust.startColor.r, 3);
        // Time 3 on level 1 is expected to show the cloud, play only the rain and cut the far clip
        // to 200. Time 4 swaps rain for storm and sets grass waving to 10.
        SetLightLevel.timeofday = 3;
        Application.loadedLevel = 1;
        Engine.Frame(0.1f);
        Assert.True(cloudRenderer.enabled);
        Assert.Equal((1f, 0f), (rain.volume, storm.volume));
        Assert.Equal(200, camera.farClipPlane);
        SetLightLevel.timeofday = 4;
        Engine.Frame(0.1f);
        Assert.Equal((0f, 1f), (rain.volume, storm.volume));
        Assert.Equal(10, wind.ter.terrainData.wavingGrassStrength);
    }

    [Fact]
    public void FlaresFadeInAndOutOfTheirZone()
    {
        Application.loadedLevel = 13;
        var flare = new GameObject("Flare").AddComponent<Light>();
        flare.gameObject.AddComponent<SetFlaresFade>();
        flare.gameObject.AddComponent<TurnFlaresOff>();
        var zone = new GameObject("FlareZone").AddComponent<FadeInOutFlares>().gameObject;
        var player = new GameObject("Player") { tag = "Player" }.AddComponent<CharacterController>();
        // Four 0.5 s frames on level 13 are expected to bring the flare to an intensity of 0.4.
        for (int frame = 0; frame < 4; frame++)
            Engine.Frame(0.5f);
        Assert.Equal(0.4f, flare.intensity);
        zone.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
        zone.SendMessage("OnTriggerEnter", player);
        // With the player inside the zone, 0.8 s is expected to take the intensity to 0.2. After
        // the player leaves, 1.6 s is expected to bring it back to 0.4 with the light still on.
        Engine.Frame(0.8f);
        Assert.Equal(0.2, flare.intensity, 3);
        zone.SendMessage("OnTriggerExit", player);
        Engine.Frame(0.8f);
        Engine.Frame(0.8f);
        Assert.Equal(0.4f, flare.intensity);
        Assert.True(flare.enabled);
        // Time 2 on level 1 is expected to turn the flare off with intensity 0.
        SetLightLevel.timeofday = 2;
        Application.loadedLevel = 1;
        Engine.Frame(0.1f);
        Assert.Equal(0, flare.intensity);
        Assert.False(flare.enabled);
    }

    [Fact]
    public void RainDustAndSmokeFollowAndTexturesDrift()
    {
        var player = Player().transform;
        var rain = new GameObject("Rain").AddComponent<SetRainToPlayer>().transform;
        var dust = new GameObject("Dust").AddComponent<SetDustLocation>().transform;
        var smoke = new GameObject("Smoke").AddComponent<SetSmokeToPlayer>().transform;
        var cloudlet = new GameObject("Cloudlet").AddComponent<MoveCloudlet>().transform;
        cloudlet.position = new Vector3(-2490, 300, 0);
        var sheet = new GameObject("Sheet").AddComponent<Renderer>();
        sheet.gameObject.AddComponent<AnimatedTexture>();
        var water = new GameObject("Water").AddComponent<Renderer>();
        water.gameObject.AddComponent<ScrollWaterPre>();
        Engine.Frame(0.25f);
        // After the first 0.25 s, rain is expected 50 above the player, dust 50 along x and 10 up,
        // and smoke at the camera. The sheet's texture offset is expected at 0.4, with a scale of
        // 1000.
        Near(player.position + new Vector3(0, 50, 0), rain.position);
        Near(player.position + new Vector3(50, 10, 0), dust.position);
        Near(GameObject.Find("Main Camera").transform.position, smoke.position);
        Assert.Equal(0.4, sheet.material.GetTextureOffset("_MainTex").x, 3);
        Assert.Equal(1000, sheet.material.GetTextureScale("_MainTex").x);
        // The cloudlet starts at x -2490, and after 0.25 s it is expected at -2497.5, moving 30
        // units per second toward -x. The next 0.25 s would pass -2500, and it is expected to
        // reappear at 2500.
        Assert.Equal(-2497.5f, cloudlet.position.x);
        Engine.Frame(0.25f);
        Assert.Equal(2500, cloudlet.position.x);
        // After 0.5 s in all, both the water's main and bump textures are expected offset 0.5
        // along x.
        Assert.Equal(0.5f, water.material.GetTextureOffset("_MainTex").x);
        Assert.Equal(0.5f, water.material.GetTextureOffset("_BumpMap").x);
    }

    [Fact]
    public void SoundsFollowDistanceStaminaAndTriggers()
    {
        var player = Player();
        var radio = new GameObject("Radio").AddComponent<DistanceVolume>();
        radio.transform.position = player.transform.position + new Vector3(0, 0, 100);
        var heart = new GameObject("Heart").AddComponent<AudioSource>();
        heart.gameObject.AddComponent<HeartVolume>();
        var wind = new GameObject("Wind").AddComponent<AudioSource>();
        wind.gameObject.AddComponent<SilenceSoundAtFirst>();
        var lull = new GameObject("Lull").AddComponent<AudioSource>();
        lull.gameObject.AddComponent<PlayLullMusic>();
        var scare = new GameObject("Scare").AddComponent<AudioSource>();
        scare.gameObject.AddComponent<DoScare>();
        RunButton.stamina = 0.1f;
        // With the radio 100 units ahead, it is expected to play at 0.8 and the heart at 0.2 with
        // stamina 0.1, while the wind plays silently.
        Engine.Frame(0.02f);
        Assert.True(radio.audio.isPlaying);
        Assert.Equal(0.8, radio.audio.volume, 3);
        Assert.Equal(0.2, heart.volume, 3);
        Assert.True(wind.isPlaying && wind.volume == 0);

        // The lull is expected to start at once on the player's collider. The scare is not playing
        // 1.5 s after its trigger but is 1 s later.
        lull.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
        scare.gameObject.SendMessage("OnTriggerEnter");
        Assert.True(lull.isPlaying);
        Engine.Frame(1.5f);
        Assert.False(scare.isPlaying);
        Engine.Frame(1);
        Assert.True(scare.isPlaying);
        lull.Stop();
        scare.Stop();
        // With both stopped, a second lull trigger is expected to start neither, so the lull plays
        // only once.
        lull.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
        Engine.Frame(3);
        Assert.False(lull.isPlaying || scare.isPlaying);
    }

    [Fact]
    public void EndingRaisesMonsterAndLoadsLastLevelAfterLookingAtEndWall()
    {
        var player = Player();
        player.AddComponent<End>();
        var block = new GameObject("Block") { active = false };
        var monster = new GameObject("Monster") { active = false }.AddComponent<MoveMonster>();
        var zone = new GameObject("EndZone").AddComponent<EndActivateObject>();
        (zone.block, zone.monst) = (block, monster.gameObject);
        // The end zone is expected to activate both the block and the monster; with moving set, 1
        // s takes the monster to z -3.
        zone.gameObject.SendMessage("OnTriggerEnter");
        Assert.True(block.active && monster.active);
        MoveMonster.moving = true;
        Engine.Frame(1);
        Assert.Equal(-3, monster.transform.position.z);

        // The wall is widened to 4 by 4 so that the player's view meets it. With EndTrigger
        // entered, level 15 is expected to load after 0.6 s but by 1.2 s, with FadeIn2 set to 1
        // and the player moved.
        Ahead("EndWall").GetComponent<BoxCollider>().size = new Vector3(4, 4, 0.2f);
        player.SendMessage("OnTriggerEnter", new GameObject("EndTrigger").AddComponent<BoxCollider>());
        Engine.Frame(0.6f);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Frame(0.6f);
        Assert.Equal(15, Application.loadedLevel);
        Assert.Equal(1, FadeIn2.fadein);
        Near(new Vector3(401, 73.5f, 909.5f), player.transform.position);

        // The credits object is expected to remove both clones within one frame.
        new GameObject("Credits").AddComponent<DeletePlayerAndFlashlight>();
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("Player(Clone)"));
        Assert.Null(GameObject.Find("Flashlight(Clone)"));
    }

    [Fact]
    public void DeveloperKeysSwitchLevels()
    {
        // SwitchLevelKey is expected to go up one level and SwitchLevelKeyBack down one, and the
        // first key is released before the second is held.
        new GameObject("Dev").AddComponent<SwitchLevel>();
        Input.SetButton("SwitchLevelKey", true);
        Engine.Frame(0.02f);
        Assert.Equal(1, Application.loadedLevel);
        Input.SetButton("SwitchLevelKey", false);
        Input.SetButton("SwitchLevelKeyBack", true);
        Engine.Frame(0.02f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void FontGetsPointFiltering()
    {
        // One frame is expected to give the font's texture point filtering.
        var crisp = Scenes.Add<SetFontFilteringMode>(new GameObject("Font"));
        Engine.Frame(0.02f);
        Assert.Equal(FilterMode.Point, crisp.font.material.mainTexture.filterMode);
    }
}
