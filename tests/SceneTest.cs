/*
 * Base class for every test class. The constructor resets the host, so each test starts from an
 * empty scene. The static helpers build game objects, a tagged language object, TextMeshPro
 * labels, the info line and buttons in the layout the components look for. Parallel runs are
 * switched off for the assembly, because all tests share the host and engine statics such as Time,
 * Cursor and the active scene.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Resets the stand-in, then builds objects as a scene would hold them.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
    }

    protected static GameObject Make(string name, string tag = "Untagged", float x = 0f, float z = 0f, bool active = true)
    {
        // The tag is set before SetActive, so a component that searches by tag can find the object
        // as soon as it is active.
        var o = new GameObject(name) { tag = tag };
        // Height is always 0; x and z spread objects on the ground plane, which the ray and
        // direction tests depend on.
        o.transform.position = new Vector3(x, 0f, z);
        o.SetActive(active);
        return o;
    }

    protected static language Lang(int selected)
    {
        // The "lang" tag is how the language object is found, as FlowTests checks with FindWithTag
        // after a scene load.
        var lang = Make("language", "lang").AddComponent<language>();
        lang.selected = selected;
        return lang;
    }

    protected static T Label<T>(string name) where T : Component, new()
    {
        var o = Make(name);
        // The text component goes on first, so it is already on the object when T is added and can
        // be fetched with GetComponent.
        o.AddComponent<TextMeshProUGUI>();
        return o.AddComponent<T>();
    }

    protected static text_info Info()
    {
        var ti = Label<text_info>("info");
        ti.info = ti.GetComponent<TextMeshProUGUI>();
        return ti;
    }

    /// <summary>
    /// A hidden info line counts as no message, so tests compare with null instead of checking the
    /// flag and the text separately.
    /// </summary>
    protected static string Shown(text_info ti) => ti.gameObject.activeSelf ? ti.info.text : null;

    /// <summary>
    /// Without a listener, the button is a bare use button that components wire up to through their
    /// yourButton fields.
    /// </summary>
    protected static Button ButtonFor(UnityAction onClick = null)
    {
        var button = Make("button").AddComponent<Button>();
        if (onClick != null)
            button.onClick.AddListener(onClick);
        return button;
    }

    protected static Collider PlayerCollider() => Make("player", "Player").AddComponent<SphereCollider>();
}
