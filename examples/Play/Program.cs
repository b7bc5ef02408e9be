// The start: does the engine's part for one level. It builds the objects that the level's scene
// would hold, wires their fields as the scene would, runs the host loop of the engine stand-in with
// a player's input, and prints what the player sees.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

static GameObject Make(string name, float x = 0f, float z = 0f, string tag = "Untagged", bool active = true)
{
    var o = new GameObject(name) { tag = tag };
    o.transform.position = new Vector3(x, 0f, z);
    o.SetActive(active);
    return o;
}

// The language, the info line, the key count and the use button.
var lang = Make("language", tag: "lang").AddComponent<language>();
lang.gameObject.AddComponent<AutoLocalization>().MyPlayer = lang;
var ti = Make("info").AddComponent<text_info>();
ti.info = ti.gameObject.AddComponent<TextMeshProUGUI>();
var keys = Make("key count").AddComponent<key_manager>();
keys.info = keys.gameObject.AddComponent<TextMeshProUGUI>();
var use = Make("use button").AddComponent<Button>();
var (cursor, hand) = (Make("cursor", active: false), Make("hand", active: false));

// The player, whose camera is its own object, with the touch controls.
var player = Make("player", tag: "Player");
var body = player.AddComponent<SphereCollider>();
var fpc = player.AddComponent<FirstPersonController>();
player.AddComponent<Camera>();
player.AddComponent<Animator>();
var fear = player.AddComponent<Fear>();
fear.fearAura = Make("fear aura").AddComponent<Image>();
fear.OnDeath = new UnityEvent();
var controls = player.AddComponent<MyScript>();
var joystick = controls.MoveJoystick = Make("joystick").AddComponent<FixedJoystick>();
joystick.transform.position = new Vector3(150f, 150f, 0f);
var touch = controls.TouchField = Make("touch field").AddComponent<FixedTouchField>();
player.AddComponent<RaycastTest>().Camera_m = player;

// A key to the east and a locked door to the west of the corridor; each script wakes when the
// player comes near (its trigger).
var k = Make("key", 2.5f, 2.5f, "Key").AddComponent<key>();
k.enabled = false;
k.gameObject.AddComponent<SphereCollider>();
k.gameObject.AddComponent<key_collider>().script = k;
(k.PLS, k.km, k.ti, k.key_o, k.cursor2, k.hand, k.yourButton, k.hint) =
    (k.gameObject.AddComponent<MeshRenderer>(), keys, ti, k.gameObject, cursor, hand, use, true);
var door = Make("door", -2.5f, 2.5f, "Door").AddComponent<lock_door>();
door.enabled = false;
door.gameObject.AddComponent<SphereCollider>();
door.script = door.gameObject.AddComponent<lock_collider_door>();
door.script.script = door;
(door.Door_anim, door.km, door.ti, door.cursor2, door.hand, door.yourButton, door.Lock, door.Lock2) =
    (door.gameObject.AddComponent<Animator>(), keys, ti, cursor, hand, use, Make("lock"), Make("open lock", active: false));

// The ghost, asleep until the player walks into its activator, and the game over screen.
var ghost = Make("ghost", active: false).AddComponent<SlenderGhost>();
ghost.gameObject.AddComponent<AudioSource>();
ghost.gameObject.AddComponent<MeshRenderer>();
(ghost.controller, ghost.Camera_m, ghost.ExtraAppear) = (fpc, player, true);
var activator = Make("ghost activator", 0f, 4f).AddComponent<slendrinaactivator>();
activator.SlenderGhost = ghost.gameObject;
var gameOver = Make("game over").AddComponent<GameOver>();
(gameOver.Player, gameOver.Slendrina, gameOver.Screen, gameOver.Black, gameOver.FakeCam, gameOver.music) =
    (player, ghost.gameObject, Make("game over screen", active: false), Make("black", active: false), Make("fake camera", active: false), Make("game over music", active: false));
fear.OnDeath.AddListener(gameOver.GOver);

// The engine's trigger volumes: the host sends OnTriggerEnter and OnTriggerExit as the player
// comes and goes.
var triggers = new List<(GameObject volume, float radius, bool inside)> { (k.gameObject, 3f, false), (door.gameObject, 3f, false), (activator.gameObject, 0.6f, false) };
var seen = new Dictionary<string, string>();

void Show(string what, string value)
{
    if (!seen.TryGetValue(what, out var before) || before != value)
        Console.WriteLine($"{Time.time,5:F1}s  {what}: {value}");
    seen[what] = value;
}

void Play(float seconds)
{
    for (int frame = 0; frame < Math.Round(seconds / Host.Frame); frame++)
    {
        for (int i = 0; i < triggers.Count; i++)
        {
            var (volume, radius, inside) = triggers[i];
            bool now = volume && (volume.transform.position - player.transform.position).magnitude < radius;
            if (now != inside)
                volume.SendMessage(now ? "OnTriggerEnter" : "OnTriggerExit", body);
            triggers[i] = (volume, radius, now);
        }
        Host.Step();
        Show("info line", ti.gameObject.activeSelf ? ti.info.text : "(hidden)");
        Show("keys", keys.info.text);
        Show("door", door.Door_anim.GetBool("Door") ? "open" : "closed");
        Show("ghost", ghost.show ? "behind you" : "not seen");
        Show("fear", $"{fear.level:F0} of {fear.fatalLevel:F0}");
    }
}

void Walk(float seconds)
{
    joystick.OnPointerDown(new PointerEventData { position = new Vector2(150f, 250f) });
    Play(seconds);
    joystick.OnPointerUp(new PointerEventData());
    Play(0.2f);
    Console.WriteLine($"{Time.time,5:F1}s  player at {player.transform.position}");
}

void Turn(float degrees)
{
    touch.OnPointerDown(new PointerEventData { position = new Vector2(500f, 300f) });
    touch.OnDrag(new PointerEventData { position = new Vector2(500f + degrees / fpc.m_MouseLook.XSensitivity, 300f) });
    Play(0.2f);
    touch.OnPointerUp(new PointerEventData());
    Play(0.3f);
}

void Tap()
{
    use.onClick.Invoke();
    Play(0.5f);
}

Console.WriteLine("A level of the horror game, run on the engine stand-in.");
Play(0.5f);
Walk(1f);
Turn(-90f);
Tap();
Play(1.5f);
Turn(180f);
Tap();
Play(1.5f);
Turn(180f);
Tap();
Play(1.5f);
Turn(90f);
Walk(0.5f);
Play(2f);
Turn(180f);
Play(4f);
