/*
 * Points the camera with LookAt, and RaycastTest picks the object under its view. Taps on the
 * shared use button then act on that object. Keys, doors, key parts and the exit door share one
 * cursor, one hand icon, one info line and one button. Each carries a tag such as "Key", "Door",
 * "Boss" or "Exit Door" and sits at z = 5 in front of the camera at the origin. Tests check which
 * object claims the ray, what a tap changes, what counters and labels read, and which triggers and
 * pickups are removed afterwards.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The camera's ray, the use button, keys, doors, the exit door and the finale.</summary>
public class TargetingTests : SceneTest
{
    readonly GameObject camera, cursor, hand;
    readonly Button use;
    readonly text_info ti;
    readonly key_manager keys;
    readonly Collider player;

    public TargetingTests()
    {
        (camera, cursor, hand, use) = (Make("camera"), Make("cursor", active: false), Make("hand", active: false), ButtonFor());
        (ti, keys, player) = (Info(), Label<key_manager>("key count"), PlayerCollider());
        Lang(0);
        keys.info = keys.GetComponent<TextMeshProUGUI>();
        // The raycaster's Camera_m is set to the camera it sits on, so the ray follows this
        // object's rotation.
        camera.AddComponent<RaycastTest>().Camera_m = camera;
    }

    void AimAt(GameObject target)
    {
        // LookAt only turns the transform; the Step lets the raycaster see the new target on this
        // frame.
        camera.transform.LookAt(target.transform);
        Host.Step();
    }

    void Tap()
    {
        // The 0.1 s after the click lets any short timers that follow it run.
        use.onClick.Invoke();
        Host.Run(0.1f);
    }

    key Key(float x)
    {
        var k = Make("key", "Key", x, 5f).AddComponent<key>();
        k.gameObject.AddComponent<SphereCollider>();
        (k.PLS, k.km, k.ti, k.key_o, k.cursor2, k.hand, k.yourButton, k.hint) =
            (k.gameObject.AddComponent<MeshRenderer>(), keys, ti, k.gameObject, cursor, hand, use, true);
        return k;
    }

    lock_door LockedDoor()
    {
        var door = Make("door", "Door", 0f, 5f).AddComponent<lock_door>();
        door.gameObject.AddComponent<SphereCollider>();
        (door.Door_anim, door.km, door.ti, door.cursor2, door.hand, door.yourButton) =
            (door.gameObject.AddComponent<Animator>(), keys, ti, cursor, hand, use);
        (door.Lock, door.Lock2) = (Make("lock"), Make("lock2", active: false));
        door.script = Make("door trigger").AddComponent<lock_collider_door>();
        door.script.script = door;
        return door;
    }

    [Fact]
    public void RayEnteringShowsTheCursorAndLeavingForAnotherObjectHidesIt()
    {
        // The key is at x = -5, the door at 0 and the wall at 5, all at z = 5.
        var (k, door) = (Key(-5f), LockedDoor());
        var wall = Make("wall", x: 5f, z: 5f);
        wall.AddComponent<SphereCollider>();
        Host.Step();
        AimAt(k.gameObject);
        Assert.True(k.mouse && cursor.activeSelf && hand.activeSelf);
        AimAt(wall);
        // Aiming at an untagged wall clears the key's hover and hides both icons. The following
        // tap must not take the key, so the count stays 0.
        Assert.False(k.mouse || cursor.activeSelf || hand.activeSelf);
        Tap();
        Assert.Equal(0, keys.key_count);
        AimAt(k.gameObject);
        // Moving straight from key to door must hand the hover over, with no untagged object in
        // between.
        AimAt(door.gameObject);
        Assert.True(!k.mouse && door.mouse);
    }

    [Fact]
    public void KeyTakenWithTheUseButtonCountsOnceShowsItsMessageAndGoes()
    {
        var k = Key(0f);
        var model = Make("key model");
        model.transform.SetParent(k.transform);
        // The key starts disabled; only the player entering its trigger enables it.
        k.enabled = false;
        var trigger = Make("key trigger");
        trigger.AddComponent<key_collider>().script = k;
        var nextHint = Make("next hint", active: false);
        var hint = Make("hint").AddComponent<hint1>();
        (hint.k, hint.next, hint.Door_anim) = (k, nextHint, hint.gameObject.AddComponent<Animator>());
        Host.Step();
        trigger.SendMessage("OnTriggerEnter", player);
        Assert.True(k.enabled);
        AimAt(k.gameObject);
        Tap();
        // One tap gives a count of 1, the label "1" and the "+1 key" message.
        Assert.Equal((1, "1", "+1 key"), (keys.key_count, keys.info.text, Shown(ti)));
        // The child model is destroyed and the key's collider and renderer are switched off, so it
        // can no longer be hit.
        Assert.True(model == null && !k.GetComponent<SphereCollider>().enabled && !k.PLS.enabled);
        Assert.True(nextHint.activeSelf);
        // A second tap on the same spot must not count the key again.
        Tap();
        Assert.Equal(1, keys.key_count);
        // By then the key and its hint are destroyed and the info line has hidden the message.
        Host.Run(1.4f);
        Assert.True(k == null && hint == null);
        Assert.Null(Shown(ti));
    }

    [Fact]
    public void LockedDoorSpendsAKeyToOpenAndWithNoneSaysSoAndRattles()
    {
        var door = LockedDoor();
        var nextHint = Make("next hint", active: false);
        var hint = Make("hint").AddComponent<hint>();
        (hint.ld, hint.next, hint.Door_anim) = (door, nextHint, hint.gameObject.AddComponent<Animator>());
        Host.Step();
        // Leaving the door's trigger disables the door, and entering enables it again before it is
        // used.
        door.script.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(door.enabled);
        door.script.gameObject.SendMessage("OnTriggerEnter", player);
        AimAt(door.gameObject);
        Tap();
        // With no keys, the door shows the message, sets "Closed" and plays its sound. 0.3 s later
        // neither "Closed" nor "Door" is set.
        Assert.Equal("You need a key", Shown(ti));
        Assert.True(door.Door_anim.GetBool("Closed") && door.GetComponent<AudioSource>().isPlaying);
        Host.Run(0.3f);
        Assert.False(door.Door_anim.GetBool("Closed") || door.Door_anim.GetBool("Door"));

        // The count is set directly to 1, so the next tap must spend exactly that key.
        keys.key_count = 1;
        Tap();
        Assert.Equal((0, "One key is used"), (keys.key_count, Shown(ti)));
        Assert.True(door.Door_anim.GetBool("Door") && !door.Lock.activeSelf && door.Lock2.activeSelf);
        Assert.True(door.script == null && !door.enabled);
        // The next hint appears between 2.9 and 3.1 s after the opening tap, when the hint object
        // removes itself.
        Host.Run(2.8f);
        Assert.False(nextHint.activeSelf);
        Host.Run(0.2f);
        Assert.True(nextHint.activeSelf && hint == null);
    }

    [Fact]
    public void FreeDoorOpensOnUseAndTheInfiniteDoorOpensOnce()
    {
        var free = Make("free door", "Free door", -1f, 5f).AddComponent<my_door>();
        free.gameObject.AddComponent<SphereCollider>();
        (free.Door_anim, free.cursor2, free.hand, free.yourButton) = (free.gameObject.AddComponent<Animator>(), cursor, hand, use);
        free.script = Make("free door trigger").AddComponent<door_collider>();
        var endless = Make("endless door", "Infinity", 1f, 5f).AddComponent<InfiniteDoor>();
        endless.gameObject.AddComponent<SphereCollider>();
        (endless.Door_anim, endless.cursor2, endless.hand, endless.yourButton) = (endless.gameObject.AddComponent<Animator>(), cursor, hand, use);
        Host.Step();
        AimAt(free.gameObject);
        Tap();
        Assert.True(free.Door_anim.GetBool("Door") && free.script == null);
        AimAt(endless.gameObject);
        // Aiming at the other door clears the free door's hover.
        Assert.False(free.mouse);
        Tap();
        Assert.True(endless.Door_anim.GetBool("Door"));
        // The flag is cleared by hand; a second tap that leaves it false shows the door acts only
        // once.
        endless.Door_anim.SetBool("Door", false);
        Tap();
        Assert.False(endless.Door_anim.GetBool("Door"));
    }

    [Fact]
    public void ExitDoorOpensOnlyWithAllSixPartsAndTheFinaleRunsOnceAtSix()
    {
        var parts = Make("boss manager").AddComponent<boss_manager>();
        // Starting at 4, the two parts bring the count to 5 and then to 6.
        parts.key_count = 4;
        boss Part(float x)
        {
            var part = Make("part", "Boss", x, 5f).AddComponent<boss>();
            part.gameObject.AddComponent<SphereCollider>();
            (part.PLS, part.km, part.img, part.bin, part.key_object, part.cursor2, part.hand, part.yourButton) =
                (part.gameObject.AddComponent<MeshRenderer>(), parts, Make("part image", active: false), Make("bin"), part.gameObject, cursor, hand, use);
            return part;
        }
        var (first, second) = (Part(-2f), Part(2f));
        var exit = Make("exit door", "Exit Door", 0f, 5f).AddComponent<exit_door>();
        exit.gameObject.AddComponent<SphereCollider>();
        (exit.Door_anim, exit.km, exit.ti, exit.cursor2, exit.hand, exit.yourButton) = (exit.gameObject.AddComponent<Animator>(), parts, ti, cursor, hand, use);
        exit.script = Make("exit trigger").AddComponent<exit_collider>();
        var finale = Make("finale").AddComponent<PlaySoundWhenCollected>();
        finale.gameObject.AddComponent<AudioSource>();
        (finale.km, finale.fires, finale.alarm, finale.shelve, finale.ConetentBlocker, finale.OldMusic) =
            (parts, Make("fires", active: false), Make("alarm", active: false), Make("shelf"), Make("blocker", active: false), Make("old music"));
        (finale.Disabler, finale.Slendrina, finale.BossSlendrina, finale.Camera_m) =
            (Make("disabler", active: false), Make("ghost"), Make("boss ghost", active: false), Make("camera rig"));
        finale.Camera_m.AddComponent<Animator>();
        Host.Step();

        AimAt(first.gameObject);
        Tap();
        AimAt(exit.gameObject);
        Tap();
        // At 5 the exit refuses: the message is shown, "Closed" is set, "Door" is not and the
        // finale has not started.
        Assert.Equal((5, "You need to collect all parts of the key"), (parts.key_count, Shown(ti)));
        Assert.True(first.img.activeSelf && exit.Door_anim.GetBool("Closed") && !exit.Door_anim.GetBool("Door"));
        Assert.False(finale.alarm.activeSelf);

        AimAt(second.gameObject);
        Tap();
        Assert.Equal(6, parts.key_count);
        // Reaching six removes the finale. Its references are still read from the test's variable
        // to check what it switched on and off.
        Assert.True(finale == null);
        Assert.True(finale.alarm.activeSelf && finale.fires.activeSelf && !finale.shelve.activeSelf && finale.ConetentBlocker.activeSelf);
        Assert.True(!finale.OldMusic.activeSelf && finale.Disabler.activeSelf && !finale.Slendrina.activeSelf && finale.BossSlendrina.activeSelf);
        Assert.True(finale.Camera_m.GetComponent<Animator>().GetBool("start") && finale.GetComponent<AudioSource>().isPlaying);
        AimAt(exit.gameObject);
        Tap();
        // At six the exit opens and its trigger script is destroyed.
        Assert.True(exit.Door_anim.GetBool("Door") && exit.script == null);
    }

    [Fact]
    public void KeysSpawnActivatesExactlyOneSpawn()
    {
        var spawns = new[] { Make("spawn 1", active: false), Make("spawn 2", active: false), Make("spawn 3", active: false) };
        var spawner = Make("spawner").AddComponent<KeysSpawn>();
        (spawner.Spawn1, spawner.Spawn2, spawner.Spawn3) = (spawns[0], spawns[1], spawns[2]);
        Host.Step();
        // Assert.Single requires exactly one of the three spawns to be active after the first
        // frame.
        Assert.Single(spawns, s => s.activeSelf);
    }
}
