/*
 * Builds a small level for each test, and the fields keep its pieces so each test can reach them.
 * The player has a controller, a fear meter and touch input. There is a camera rig with an
 * Animator, and the ghost has its own voice and renderer. A game-over set is wired to fear's
 * OnDeath. Tests summon the ghost through ExtraAppear, turn the player with Turn and advance time
 * to watch fear rise, cool off or kill. Separate tests cover the activator and safe zone, the
 * nitro pickup, the pause menu and a camera-facing billboard.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

/// <summary>The ghost, fear, game over, nitro and the pause menu.</summary>
public class GhostTests : SceneTest
{
    readonly GameObject player, cameraRig, screen, fakeCam;
    readonly Collider body;
    readonly FirstPersonController fpc;
    readonly Fear fear;
    readonly FixedTouchField touch;
    readonly SlenderGhost ghost;
    readonly AudioSource voice;
    readonly GameOver gameOver;
    readonly text_info ti;

    public GhostTests()
    {
        Lang(0);
        ti = Info();
        player = Make("player", "Player");
        body = player.AddComponent<SphereCollider>();
        fpc = player.AddComponent<FirstPersonController>();
        fear = player.AddComponent<Fear>();
        fear.fearAura = Make("aura").AddComponent<Image>();
        // OnDeath is created here and GOver is its listener, so fear reaching its fatal level is
        // what starts the game-over sequence.
        fear.OnDeath = new UnityEngine.Events.UnityEvent();
        var script = player.AddComponent<MyScript>();
        script.MoveJoystick = Make("joystick").AddComponent<FixedJoystick>();
        script.TouchField = touch = Make("touch field").AddComponent<FixedTouchField>();
        cameraRig = Make("camera");
        cameraRig.AddComponent<Animator>();
        ghost = Make("ghost").AddComponent<SlenderGhost>();
        voice = ghost.gameObject.AddComponent<AudioSource>();
        ghost.gameObject.AddComponent<MeshRenderer>();
        (ghost.controller, ghost.Camera_m, ghost.sound_scream, ghost.sound_gone) = (fpc, cameraRig, new AudioClip(), new AudioClip());
        gameOver = Make("game over").AddComponent<GameOver>();
        (screen, fakeCam) = (Make("game over screen", active: false), Make("fake camera", active: false));
        (gameOver.Player, gameOver.Slendrina, gameOver.Screen, gameOver.FakeCam) = (player, ghost.gameObject, screen, fakeCam);
        (gameOver.Black, gameOver.music) = (Make("black", active: false), Make("game over music", active: false));
        // Without this listener, fatal fear would raise an event nobody handles and the game-over
        // screen in FatalFear... would never appear.
        fear.OnDeath.AddListener(gameOver.GOver);
        // One frame lets every component run its start-up before a test changes anything.
        Host.Step();
    }

    /// <summary>The player drags the touch field; the controller turns one degree a point.</summary>
    void Turn(float degrees)
    {
        // Down, one drag to x = degrees, a tenth of a second for the controller to apply it, then
        // release. Turn(180f) therefore swings the player away from a ghost it was facing.
        touch.OnPointerDown(new PointerEventData());
        touch.OnDrag(new PointerEventData { position = new Vector2(degrees, 0f) });
        Host.Run(0.1f);
        touch.OnPointerUp(new PointerEventData());
    }

    [Fact]
    public void GhostCalledByExtraAppearStandsBehindStopsThePlayerAndIsFaced()
    {
        ghost.ExtraAppear = true;
        Host.Step();
        var toGhost = ghost.transform.position - player.transform.position;
        // The player starts with identity rotation, so world forward is their facing. An angle of
        // at least 135° to the ghost means it appeared behind them.
        Assert.InRange(Vector3.Angle(toGhost, Vector3.forward), 135f, 180f);
        Assert.True(ghost.show && ghost.GetComponent<MeshRenderer>().enabled && fpc.m_WalkSpeed == 0f);
        Assert.True(cameraRig.GetComponent<Animator>().GetBool("start") && voice.clip == ghost.sound_scream && voice.loop && voice.isPlaying);
        // After 0.6 s the player has been turned to within half a degree of the ghost. At 1.1 s
        // the controller is enabled again and the facing still holds.
        Host.Run(0.6f);
        Assert.InRange(Vector3.Angle(toGhost, player.transform.forward), 0f, 0.5f);
        Host.Run(0.5f);
        Assert.True(fpc.enabled);
        Assert.InRange(Vector3.Angle(toGhost, player.transform.forward), 0f, 0.5f);
    }

    [Fact]
    public void FearRisesWhileTheGhostIsFacedAndCoolsOffOnceItLeavesGivingBackTheSpeed()
    {
        ghost.ExtraAppear = true;
        Host.Run(1.5f);
        Assert.True(ghost.show && fear.level > 1f);
        // The aura's alpha must equal level divided by fatalLevel, compared to five decimal
        // places.
        Assert.Equal(fear.level / fear.fatalLevel, fear.fearAura.color.a, 5);
        // Turning away must end the appearance: the ghost hides, the rig gets "end", the voice
        // switches to the non-looping gone clip and walking and running return to 2.5.
        Turn(180f);
        Assert.False(ghost.show || ghost.GetComponent<MeshRenderer>().enabled);
        Assert.True(cameraRig.GetComponent<Animator>().GetBool("end") && voice.clip == ghost.sound_gone && !voice.loop);
        Assert.Equal((2.5f, 2.5f), (fpc.m_WalkSpeed, fpc.m_RunSpeed));
        // Four seconds without the ghost cool fear back to exactly zero, and the aura becomes
        // fully transparent.
        Host.Run(4f);
        Assert.Equal((0f, 0f), (fear.level, fear.fearAura.color.a));

        // With the ghost's nitro flag set, the speed given back after it leaves is 4 instead of
        // 2.5.
        ghost.nitro = true;
        ghost.ExtraAppear = true;
        Host.Run(1.5f);
        Turn(180f);
        Assert.Equal((4f, 4f), (fpc.m_WalkSpeed, fpc.m_RunSpeed));
    }

    [Fact]
    public void WallBetweenThePlayerAndTheGhostKeepsFearFromRising()
    {
        ghost.ExtraAppear = true;
        Host.Step();
        var wall = Make("wall");
        // The wall sits halfway between the player and the ghost, with a 0.2 radius collider. Fear
        // stays exactly 0 for 1.5 s, and once the wall is switched off it rises within 0.5 s.
        wall.transform.position = (player.transform.position + ghost.transform.position) / 2f;
        wall.AddComponent<SphereCollider>().radius = 0.2f;
        Host.Run(1.5f);
        Assert.Equal(0f, fear.level);
        wall.SetActive(false);
        Host.Run(0.5f);
        Assert.True(fear.level > 0f);
    }

    [Fact]
    public void FatalFearRunsGameOverWhichLoadsTheMenuTenAndAHalfSecondsLater()
    {
        // A fatal level of 1 lets a short stare kill. The loop steps until the screen shows, and
        // the 120-frame cap makes a broken path fail rather than hang.
        fear.fatalLevel = 1f;
        ghost.ExtraAppear = true;
        for (int frames = 0; !screen.activeSelf && frames < 120; frames++)
            Host.Step();
        Assert.True(screen.activeSelf && gameOver.music.activeSelf);
        // The fake camera switches on between 0.45 and 0.55 s after the screen. By then the black
        // overlay is on and both player and ghost are off.
        Host.Run(0.45f);
        Assert.False(fakeCam.activeSelf);
        Host.Run(0.1f);
        Assert.True(fakeCam.activeSelf && gameOver.Black.activeSelf && !player.activeSelf && !ghost.gameObject.activeSelf);
        // The game-over component still exists at 10.45 s and is gone by 10.55 s. The player is
        // destroyed along with it, so the menu load clears the level.
        Host.Run(9.9f);
        Assert.True(gameOver != null);
        Host.Run(0.1f);
        Assert.True(gameOver == null && player == null);
    }

    [Fact]
    public void ActivatorWakesTheGhostWhichAppearsOnItsTimerAndTheSafeZoneSendsItAway()
    {
        ghost.gameObject.SetActive(false);
        var activator = Make("activator").AddComponent<slendrinaactivator>();
        activator.SlenderGhost = ghost.gameObject;
        var zone = Make("safe zone").AddComponent<SlendDisable>();
        (zone.SlenderGhost, zone.FR, zone.paradise) = (ghost.gameObject, fear, Make("paradise", active: false));
        // SendMessage delivers OnTriggerEnter with the player's collider. The activator must wake
        // the ghost and remove itself.
        activator.gameObject.SendMessage("OnTriggerEnter", body);
        Assert.True(ghost.gameObject.activeSelf && activator == null);
        float waited = 0f;
        // Frames are stepped until the ghost shows, summing Host.Frame each time, with a 31 s cap.
        // The appearance must land between 10 and 30.1 s.
        for (; !ghost.show && waited < 31f; waited += Host.Frame)
            Host.Step();
        Assert.InRange(waited, 10f, 30.1f);
        zone.gameObject.SendMessage("OnTriggerEnter", body);
        // Entering the safe zone shows paradise, switches the ghost off and disables fear.
        Assert.True(zone.paradise.activeSelf && !ghost.gameObject.activeSelf && !fear.enabled);
    }

    [Fact]
    public void NitroGivesSpeedFourForFifteenSecondsThenTwoAndAHalfAndGoes()
    {
        ghost.gameObject.SetActive(false);
        var pickup = Make("nitro");
        pickup.AddComponent<SphereCollider>();
        var boost = pickup.AddComponent<nitro>();
        (boost.controller, boost.shape, boost.UINITRO, boost.ti) = (fpc, Make("nitro shape"), Make("nitro ui", active: false), ti);
        (boost.nitro1, boost.nitro2, boost.SlenderBoss) = (new AudioClip(), new AudioClip(), ghost.gameObject);
        Host.Step();
        // The pickup sets both speeds to 4, shows its message and UI, hides its shape, flags the
        // ghost and turns its own collider off.
        pickup.SendMessage("OnTriggerEnter", body);
        Assert.Equal((4f, 4f, "Nitro for 15 seconds"), (fpc.m_WalkSpeed, fpc.m_RunSpeed, Shown(ti)));
        Assert.True(ghost.nitro && boost.UINITRO.activeSelf && !boost.shape.activeSelf && !pickup.GetComponent<Collider>().enabled);
        // Runs of 14.9 s and then 0.2 s bracket the 15 s boost. After it, the speeds are 2.5, the
        // ghost flag is cleared and the second clip plays.
        Host.Run(14.9f);
        Assert.Equal(4f, fpc.m_WalkSpeed);
        Host.Run(0.2f);
        Assert.Equal((2.5f, 2.5f), (fpc.m_WalkSpeed, fpc.m_RunSpeed));
        var sound = pickup.GetComponent<AudioSource>();
        Assert.True(!ghost.nitro && !boost.UINITRO.activeSelf && sound.clip == boost.nitro2 && sound.isPlaying);
        // The pickup object is gone within a further 0.3 s.
        Host.Run(0.3f);
        Assert.True(pickup == null);
    }

    [Fact]
    public void PauseStopsTimeControllerAndGhostAndResumeOrExitRestoresThem()
    {
        var pause = Make("pause").AddComponent<pause_m>();
        (pause.MenuUI, pause.player, pause.Slendrina) = (Make("pause menu", active: false), player, ghost.gameObject);
        var exit = Make("exit").AddComponent<ExitFromMenu>();
        var (pauseButton, resumeButton, exitButton) = (ButtonFor(pause.InGame), ButtonFor(pause.InMenu), ButtonFor(exit.ChangeScene));
        pauseButton.onClick.Invoke();
        // Time.time does not move across a full second of host time, which proves the pause set
        // the time scale to zero.
        float paused = Time.time;
        Host.Run(1f);
        Assert.Equal(paused, Time.time);
        // While paused the ghost's scareForce is 0; resuming must restore 15, re-enable the
        // controller and unpause audio.
        Assert.True(pause.MenuUI.activeSelf && !fpc.enabled && ghost.scareForce == 0f && AudioListener.pause);
        resumeButton.onClick.Invoke();
        Assert.True(!pause.MenuUI.activeSelf && Time.timeScale == 1f && fpc.enabled && ghost.scareForce == 15f && !AudioListener.pause);
        pauseButton.onClick.Invoke();
        // Exiting straight from the pause menu must still reset the time scale and audio pause
        // before the player is destroyed.
        exitButton.onClick.Invoke();
        Assert.True(Time.timeScale == 1f && !AudioListener.pause && player == null);
    }

    [Fact]
    public void BillboardTurnsToTheCameraAboutTheVerticalOnly()
    {
        var view = Make("view");
        // The camera is at (3, 5, 4) and the board at the origin. The flat direction (3, 0, 4) has
        // length 5, so forward is (0.6, 0, 0.8), and the 5 of height is dropped.
        view.transform.position = new Vector3(3f, 5f, 4f);
        var board = Make("board").AddComponent<Billboard>();
        board.cameraToLookAt = view.AddComponent<Camera>();
        Host.Step();
        var forward = board.transform.forward;
        Assert.Equal((0.6f, 0f, 0.8f), (MathF.Round(forward.x, 3), MathF.Round(forward.y, 3), MathF.Round(forward.z, 3)));
    }
}
