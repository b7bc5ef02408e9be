/*
 * Tests the touch controls by calling their pointer handlers directly and checking how the player
 * moves. The constructor builds a player with a FirstPersonController, hands the joystick and
 * touch field to MyScript and the slider to M_Slider, then steps the host once. Each test sends
 * pointer events built by At, runs the host for set seconds, and reads the player's transform or
 * the button state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

/// <summary>The on-screen joystick, the touch field, the sensitivity slider and FixedButton.</summary>
public class TouchTests : SceneTest
{
    readonly FirstPersonController fpc;
    readonly FixedJoystick joystick;
    readonly FixedTouchField touch;
    readonly Slider slider;

    public TouchTests()
    {
        var player = Make("player", "Player");
        fpc = player.AddComponent<FirstPersonController>();
        var script = player.AddComponent<MyScript>();
        slider = Make("slider").AddComponent<Slider>();
        player.AddComponent<M_Slider>()._slider = slider;
        var stick = Make("joystick");
        // The joystick sits at (100, 100), so a press at (100, 400) lies straight above it and
        // points the player forward.
        stick.transform.position = new Vector3(100f, 100f, 0f);
        script.MoveJoystick = joystick = stick.AddComponent<FixedJoystick>();
        script.TouchField = touch = Make("touch field").AddComponent<FixedTouchField>();
        Host.Step();
    }

    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void JoystickWalksThePlayerWhereItPointsOnItsAxesAndStopsOnRelease()
    {
        joystick.OnPointerDown(At(100f, 400f));
        Host.Run(1f);
        joystick.OnPointerUp(At(100f, 400f));
        Host.Run(0.5f);
        // After one second of holding, z should equal one second of walking speed. The extra half
        // second after release must add nothing.
        Assert.Equal(fpc.m_WalkSpeed, fpc.transform.position.z, 3);
        Assert.Equal(0f, fpc.transform.position.x, 3);

        joystick.axisOptions = AxisOptions.Horizontal;
        joystick.OnPointerDown(At(150f, 400f));
        Host.Run(1f);
        joystick.OnPointerUp(At(150f, 400f));
        Host.Run(0.5f);
        Assert.Equal(fpc.m_WalkSpeed * 0.5f, fpc.transform.position.x, 3);
        // With only the horizontal axis in use, z must stay where the first run left it.
        Assert.Equal(fpc.m_WalkSpeed, fpc.transform.position.z, 3);
    }

    [Fact]
    public void DragOnTheTouchFieldTurnsThePlayerByTheDistanceTimesTheSliderSensitivity()
    {
        slider.value = 0.5f;
        touch.OnPointerDown(At(500f, 300f));
        Host.Run(0.5f);
        Assert.Equal(0f, Vector3.Angle(Vector3.forward, fpc.transform.forward), 3);
        touch.OnDrag(At(560f, 300f));
        Host.Run(0.5f);
        touch.OnPointerUp(At(560f, 300f));
        Host.Run(0.5f);
        // A 60-pixel drag times a sensitivity of 0.5 gives 30 degrees. Dragging right turns the
        // player toward positive x.
        Assert.Equal(30f, Vector3.Angle(Vector3.forward, fpc.transform.forward), 2);
        Assert.True(fpc.transform.forward.x > 0f);
    }

    [Fact]
    public void FixedButtonIsPressedFromPointerDownToPointerUp()
    {
        var button = Make("run").AddComponent<FixedButton>();
        button.OnPointerDown(At(0f, 0f));
        Host.Run(0.5f);
        Assert.True(button.Pressed);
        button.OnPointerUp(At(0f, 0f));
        // No host step comes before this check, so the release must take effect at once.
        Assert.False(button.Pressed);
    }
}
