/*
 * Drives the level's set pieces by sending trigger, mouse and collision messages straight to their
 * objects with SendMessage. The usual intruder is a "Player"-tagged sphere collider. The tests
 * cover the fire exit that needs three cuts and the E key, and a screamer whose steps run on a
 * timer. They also check fire shown only while the player stays, falling props that get a single
 * Rigidbody, and two components that hide or destroy their object after a delay.
 */
using UnityEngine;
using Xunit;

/// <summary>The fire exit, set pieces on the player's trigger, falling props, timed removal.</summary>
public class SetPieceTests : SceneTest
{
    readonly Collider player;

    public SetPieceTests()
    {
        player = PlayerCollider();
    }

    [Fact]
    public void FireExitRollsUpOnEUnderTheMouseWithThreeCutsAndIsClosedWithFewer()
    {
        var lang = Lang(0);
        var ti = Info();
        var roller = Make("fire exit").AddComponent<roller>();
        (roller.Door_anim, roller.cursor2, roller.ti, roller.lang) = (roller.gameObject.AddComponent<Animator>(), Make("cursor", active: false), ti, lang);
        (roller.sound_opening, roller.sound_nokeys) = (new AudioClip(), new AudioClip());
        roller.km = Make("cuts").AddComponent<cut_manager>();
        // Two cuts is one short of what the fire exit needs, so the first E press must be refused.
        roller.km.cut_count = 2;
        roller.script = Make("fire exit trigger").AddComponent<roller_collider>();
        roller.script.script = roller;
        Host.Step();
        // Mouse-over alone shows the cursor; E is read on the following Step.
        roller.gameObject.SendMessage("OnMouseEnter");
        Assert.True(roller.cursor2.activeSelf);
        Host.Press(KeyCode.E);
        Host.Step();
        Assert.Equal("Fire exit is closed", Shown(ti));
        Assert.True(roller.Door_anim.GetBool("Closed") && roller.GetComponent<AudioSource>().clip == roller.sound_nokeys);
        // The refusal's "Closed" flag is cleared within half a second.
        Host.Run(0.5f);
        Assert.False(roller.Door_anim.GetBool("Closed"));

        roller.km.cut_count = 3;
        // With three cuts but no key press, a frame must not start the roll.
        Host.Step();
        Assert.False(roller.Door_anim.GetBool("roll"));
        Host.Press(KeyCode.E);
        Host.Step();
        Assert.True(roller.Door_anim.GetBool("roll") && roller.GetComponent<AudioSource>().clip == roller.sound_opening);
        // After opening, the trigger script is destroyed and the roller is disabled, so E has
        // nothing left to act on.
        Assert.True(roller.script == null && !roller.enabled);
    }

    [Fact]
    public void ScreamerRunsItsStepsAtTheirTimesForThePlayerOnlyAndGoes()
    {
        var piece = Make("screamer");
        piece.AddComponent<SphereCollider>();
        var scream = piece.AddComponent<scrimer>();
        (scream.sc_pic, scream.blood) = (Make("picture", active: false), Make("blood"));
        Host.Step();
        Assert.False(scream.blood.activeSelf);
        // A collider without the player tag must leave the screamer armed, with its collider still
        // enabled.
        piece.SendMessage("OnTriggerEnter", Make("box").AddComponent<SphereCollider>());
        Assert.True(piece.GetComponent<Collider>().enabled);
        piece.SendMessage("OnTriggerEnter", player);
        Assert.True(!piece.GetComponent<Collider>().enabled && piece.GetComponent<AudioSource>().isPlaying);
        // The picture appears between 0.4 and 0.5 s after the trigger, together with the blood,
        // and is hidden again by 0.6 s.
        Host.Run(0.4f);
        Assert.False(scream.sc_pic.activeSelf);
        Host.Run(0.1f);
        Assert.True(scream.sc_pic.activeSelf && scream.blood.activeSelf);
        Host.Run(0.1f);
        Assert.False(scream.sc_pic.activeSelf);
        // The screamer still exists at 3.0 s and is gone by 3.2 s.
        Host.Run(2.4f);
        Assert.True(scream != null);
        Host.Run(0.2f);
        Assert.True(scream == null);
    }

    [Fact]
    public void FireShowsWhileThePlayerStaysAndHidesWhenTheyLeaveAndTheMusicFades()
    {
        var music = Make("music").AddComponent<music_fade>();
        music.gameObject.AddComponent<Animator>();
        // Fade sets the Animator's "Mus" flag at once, without a frame.
        music.Fade();
        Assert.True(music.GetComponent<Animator>().GetBool("Mus"));
        var zone = Make("fire zone").AddComponent<FireOptimisation>();
        zone.fire = Make("fire");
        Host.Step();
        Assert.False(zone.fire.activeSelf);
        // Fire is shown on every stay message and hidden on exit, and the first frame hid it.
        zone.gameObject.SendMessage("OnTriggerStay", player);
        Assert.True(zone.fire.activeSelf);
        zone.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(zone.fire.activeSelf);
    }

    [Fact]
    public void FallingPropsGetOneRigidbodyOfTheirMassAndSoundOnCollision()
    {
        var (shelf, brick) = (Make("shelf"), Make("brick"));
        shelf.AddComponent<fall>();
        brick.AddComponent<brick>();
        brick.AddComponent<brick_collider>();
        Host.Step();
        shelf.SendMessage("OnTriggerEnter", player);
        brick.SendMessage("OnTriggerEnter", player);
        Host.Run(0.1f);
        // Triggering each prop a second time, 0.1 s later, must not add a second Rigidbody.
        // GetComponentsInChildren counts the object and its children.
        shelf.SendMessage("OnTriggerEnter", player);
        brick.SendMessage("OnTriggerEnter", player);
        Host.Run(0.1f);
        foreach (var prop in new[] { shelf, brick })
        {
            Assert.Single(prop.GetComponentsInChildren<Rigidbody>());
            prop.SendMessage("OnCollisionEnter");
            Assert.True(prop.GetComponent<AudioSource>().isPlaying);
        }
        // The expected masses are 10 for the shelf and 5 for the brick.
        Assert.Equal((10f, 5f), (shelf.GetComponent<Rigidbody>().mass, brick.GetComponent<Rigidbody>().mass));
    }

    [Fact]
    public void DestroyMeHidesItsObjectAfterTwoSecondsAndDestroymeDestroysItAfterItsSeconds()
    {
        var hidden = Make("smoke").AddComponent<destroy_me>();
        var removed = Make("flash").AddComponent<destroyme>();
        removed.seconds_m = 3f;
        // After 2.1 s the fixed two-second hide has fired but the three-second destroy has not;
        // one more second passes it.
        Host.Run(1.9f);
        Assert.True(hidden.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.False(hidden.gameObject.activeSelf);
        Assert.True(removed != null);
        Host.Run(1f);
        Assert.True(removed == null);
    }
}
