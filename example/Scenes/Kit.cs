// Builds scene objects the way the editor's scene files would hold them: named objects under parents,
// with the components and starting values the scripts expect.
using UnityEngine;
using UnityEngine.UI;

public static class Kit
{
    /// <summary>An active object at local (x, y) under the parent, with a tag when given.</summary>
    public static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        if (tag != null) go.tag = tag;
        return go;
    }

    public static T Add<T>(this GameObject go) where T : Component, new() => go.AddComponent<T>();

    /// <summary>A sprite at the given alpha.</summary>
    public static GameObject Sprite(string name, float x = 0, float y = 0, float alpha = 1, GameObject parent = null, string tag = null)
    {
        var go = Obj(name, x, y, parent, tag);
        go.Add<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        return go;
    }

    public static void Camera()
    {
        var cam = Obj("Main Camera", tag: "MainCamera");
        cam.transform.localPosition = new Vector3(0, 0, -10);
        cam.Add<Camera>();
    }

    public static AudioSource Sound(string name, GameObject parent = null) => Obj(name, parent: parent).Add<AudioSource>();

    /// <summary>Six sound sources, enough for every Random.Range(0, 6) index.</summary>
    public static AudioSource[] Sounds(string prefix)
    {
        var sounds = new AudioSource[6];
        for (int i = 0; i < sounds.Length; i++) sounds[i] = Sound(prefix + (i + 1));
        return sounds;
    }

    public static ParticleSystem Particle(string name, GameObject parent = null) => Obj(name, parent: parent).Add<ParticleSystem>();
    public static Animator Anim(string name, GameObject parent = null) => Obj(name, parent: parent).Add<Animator>();
    public static Text Label(string name, GameObject parent = null) => Obj(name, parent: parent).Add<Text>();

    /// <summary>A button: a sprite with a Button component.</summary>
    public static GameObject Button(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = Sprite(name, x, y, 1, parent);
        go.Add<Button>();
        return go;
    }

    /// <summary>A panel that the scripts scale in and out, starting hidden at scale 0.</summary>
    public static GameObject Panel(string name, GameObject parent = null)
    {
        var go = Sprite(name, 0, 0, 1, parent);
        go.transform.localScale = Vector3.zero;
        return go;
    }

    /// <summary>
    /// A draggable tool: a sprite with a BoxCollider for the mouse, and its contact object as a child,
    /// carrying a BoxCollider2D and the contact script T (both switched on or off as given).
    /// </summary>
    public static GameObject Tool<T>(string name, float x, float y, string contact, GameObject parent = null, bool contactOn = true)
        where T : MonoBehaviour, new()
    {
        var tool = Sprite(name, x, y, 1, parent);
        tool.Add<BoxCollider>();
        var child = Obj(contact, parent: tool);
        child.Add<BoxCollider2D>().enabled = contactOn;
        child.Add<T>().enabled = contactOn;
        return tool;
    }

    /// <summary>A contact target: a tagged sprite at the given alpha with a BoxCollider2D, and a SpriteMask when asked.</summary>
    public static GameObject Patch(string name, float x, float y, string tag, GameObject parent = null, float alpha = 1,
        bool colliderOn = true, bool mask = false)
    {
        var go = Sprite(name, x, y, alpha, parent, tag);
        go.Add<BoxCollider2D>().enabled = colliderOn;
        if (mask) go.Add<SpriteMask>();
        return go;
    }

    /// <summary>The object switched off, until a script shows it.</summary>
    public static GameObject Hidden(this GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>A mask object holding count tagged patches (with SpriteMasks) from (x, y), active or hidden.</summary>
    public static GameObject Masks(string name, string prefix, int count, float x, float y, string tag, bool active)
    {
        var mask = Obj(name);
        Patches(prefix, count, x, y, tag, mask, mask: true);
        mask.SetActive(active);
        return mask;
    }

    /// <summary>count patches named prefix1..prefixN in rows of ten, 1.5 apart, from (x, y).</summary>
    public static GameObject[] Patches(string prefix, int count, float x, float y, string tag, GameObject parent = null,
        float alpha = 1, bool colliderOn = true, bool mask = false)
    {
        var patches = new GameObject[count];
        for (int i = 0; i < count; i++)
            patches[i] = Patch(prefix + (i + 1), x + i % 10 * 1.5f, y - i / 10 * 1.5f, tag, parent, alpha, colliderOn, mask);
        return patches;
    }
}
