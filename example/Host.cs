// The host's part of the engine: builds each level the game loads, with the public fields set as
// the engine's inspector would, runs frames of 0.1 s and delivers clicks, keys and time.
// Art is blank placeholder textures named after what they show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Host
{
    /// <summary>
    /// Length of every simulated frame in seconds; Wait turns a duration into a whole number of
    /// these, so Wait(2.1f) runs 21 frames.
    /// </summary>
    public const float Frame = 0.1f;
    /// <summary>
    /// Objects made by the level being built. Build clears it, so Show lists only the latest level,
    /// and Show's Find check drops any object since hidden or removed.
    /// </summary>
    static readonly List<GameObject> built = new List<GameObject>();
    /// <summary>
    /// Set by Build and cleared by Wait before each frame, so after Wait's loop it is true only if
    /// the last frame loaded a level.
    /// </summary>
    static bool loaded;

    // Loads a level as the engine does at start-up.
    public static void Start(int level)
    {
        // The builder is set first because LoadLevel only queues the level, which is built at the
        // end of the frame that Wait runs. Calling Start again replaces the current level, since
        // that load removes every object not marked with DontDestroyOnLoad.
        Application.levelBuilder = Build;
        Application.LoadLevel(level);
        Wait(Frame);
    }

    public static void Wait(float seconds)
    {
        // The count is the rounded number of frames in the duration, so a zero or negative
        // duration runs no frame.
        for (int i = 0; i < Math.Round(seconds / Frame); i++)
        {
            loaded = false;
            Application.RunFrame(Frame);
        }
        // A level loaded at the end of the last frame starts its scripts before the next input.
        if (loaded) Application.RunFrame(Frame);
    }

    // OnMouseDown, or OnPointerClick for a UI handler, on a shown object; false where none is shown.
    public static bool Click(string name)
    {
        // Find sees only active objects, so an object hidden with SetActive(false) or removed
        // gives false here.
        var target = GameObject.Find(name);
        if (target == null) return false;
        // Only the first component that implements IPointerClickHandler is called. Without one,
        // SendMessage calls OnMouseDown on every component that has it.
        var handler = target.GetComponent<IPointerClickHandler>();
        if (handler != null) handler.OnPointerClick(new PointerEventData());
        else target.SendMessage("OnMouseDown");
        // The frame after the click applies any level load or Destroy the handler asked for, since
        // both take effect at the end of a frame.
        Wait(Frame);
        return true;
    }

    public static void Escape()
    {
        // GetKeyDown sees the key only during the next frame, because RunFrame clears pressed keys
        // after OnGUI.
        Input.PressKey(KeyCode.Escape);
        Wait(Frame);
    }

    // Each shown object of the level: its texture and whether its renderer is on, or its text.
    public static IEnumerable<string> Show() =>
        from shown in built
        where GameObject.Find(shown.name) == shown
        let renderer = shown.GetComponent<Renderer>()
        let text = shown.GetComponent<TextMesh>()
        select text != null ? shown.name + ": " + text.text
            : renderer != null ? shown.name + ": " + renderer.material.GetTexture("_MainTex")?.name + (renderer.enabled ? " (on)" : " (off)")
            : shown.name;

    /// <summary>
    /// Called from RunFrame after the old level's objects are removed and loadedLevel is set.
    /// Levels 0, 13 and 16 to 19 have their own layouts; any other number, such as 2 or 14, gets
    /// the hidden-object layout.
    /// </summary>
    static void Build(int level)
    {
        built.Clear();
        loaded = true;
        // This is the first line the example prints; the start-up test expects it ahead of
        // StartApp's lines.
        Console.WriteLine("level " + level + " loaded");
        if (level == 0) Menu();
        else if (level == 13) Farm();
        else if (level >= 16 && level <= 19) Night(level);
        else HiddenObject();
    }

    static void Menu()
    {
        var listener = Make("bannerlistener").AddComponent<MoreGamersListener>();
        // m_debug is private, so it is set through reflection, as the inspector would set a
        // serialized field.
        typeof(MoreGamersListener).GetField("m_debug", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(listener, true);
        Make("startapp").AddComponent<mobilecoreinit>();
        // Makes buttons 7 to 12 and 18 to 29; tipe values 13 to 17 belong to the farm and
        // hidden-object levels.
        for (int tipe = 7; tipe <= 29; tipe++)
        {
            if (tipe <= 12 || tipe >= 18) Button("button" + tipe, tipe);
        }
    }

    static void Farm()
    {
        var farm = Make("farm").AddComponent<farmscript>();
        farm.foodpercent = Text("food");
        farm.toypercent = Text("toy");
        farm.bathpercent = Text("bath");
        farm.sleeppercent = Text("sleep");
        // All five pets are made shown; the farm test expects only the one chosen by
        // SaveManager.dogtype to stay visible.
        farm.dog0 = Make("dog0", "dog0");
        farm.dog1 = Make("dog1", "dog1");
        farm.dog2 = Make("dog2", "dog2");
        farm.dog3 = Make("dog3", "dog3");
        farm.dog4 = Make("dog4", "dog4");
        // Buttons 13 to 16 choose the activities whose optiontype is 1 to 4, so button 15 sets
        // optiontype 3.
        for (int tipe = 13; tipe <= 16; tipe++) Button("button" + tipe, tipe);
        Button("button27", 27);
    }

    static void Night(int level)
    {
        var night = Make("night").AddComponent<realfivenightgameplay>();
        night.BG = Make("office", "office");
        night.map = Make("map", "map");
        // The map starts with its renderer off; the map button turns it on and off.
        night.map.GetComponent<Renderer>().enabled = false;
        var noise = Make("static", "static1", false).AddComponent<staticeffect>();
        noise.s1 = Art("static1");
        noise.s2 = Art("static2");
        night.staticscreen = noise.gameObject;
        night.door1 = Make("door1", "door1 open");
        night.door2 = Make("door2", "door2 open");
        night.freddy = Make("creature", "creature");
        // Indexed by level - 16, which Build keeps in 0 to 3. Night 18 gets tipe 28, the tipe of
        // the menu button that loads level 18, so retry replays the same night.
        night.retry = Button("retry", new[] { 7, 25, 28, 29 }[level - 16], false).gameObject;
        // Tipe 27 is also the menu button that loads level 0.
        night.quit = Button("quit", 27, false).gameObject;
        night.scream = Make("scream").AddComponent<AudioSource>();
        night.campower = Text("campower");
        night.doorpower = Text("doorpower");
        // Each Select makes new textures named like those on the renderers. Show prints texture
        // names, so a swap of view shows as a name change, such as office to cam1.
        night.myListBG.AddRange(new[] { "office", "cam1", "cam2", "cam3", "cam4" }.Select(Art));
        night.myListMap.AddRange(new[] { "map", "map cam1", "map cam2", "map cam3", "map cam4" }.Select(Art));
        night.myListDoor.AddRange(new[] { "door1 open", "door1 closed", "door2 open", "door2 closed" }.Select(Art));
        night.myListRute1.AddRange(new[] { 1, 2, 11 });
        night.myListRute2.AddRange(new[] { 3, 4, 12 });
        night.myListRute3.AddRange(new[] { 2, 11 });
        night.myListRute4.AddRange(new[] { 4, 12 });
        Make("mapbutton", "mapbutton").AddComponent<buttonrealfivenight>().tipe = 0;
        for (int camera = 1; camera <= 4; camera++)
        {
            Make("cam" + camera, "cam" + camera + " button").AddComponent<buttonrealfivenight>().tipe = camera;
        }
        Make("door1button", "door1button").AddComponent<buttonrealfivenight>().tipe = 21;
        Make("door2button", "door2button").AddComponent<buttonrealfivenight>().tipe = 22;
    }

    static void HiddenObject()
    {
        var game = Make("game").AddComponent<playgame>();
        // loadedLevel already holds the new level here, because RunFrame sets it before calling
        // the builder.
        game.stage = Application.loadedLevel;
        // Item buttons carry tipe 1 to 6, and each matches a photo with the same number that
        // starts hidden and is shown once its item is found.
        for (int tipe = 1; tipe <= 6; tipe++) Button("item" + tipe, tipe);
        game.enphoto1 = Make("photo1", "photo1", false);
        game.enphoto2 = Make("photo2", "photo2", false);
        game.enphoto3 = Make("photo3", "photo3", false);
        game.enphoto4 = Make("photo4", "photo4", false);
        game.enphoto5 = Make("photo5", "photo5", false);
        game.enphoto6 = Make("photo6", "photo6", false);
        // Tipe 17 is the button that returns to the farm, level 13.
        Button("home", 17);
        Make("quit", "quit").AddComponent<quitbutton>();
    }

    // Hidden objects are hidden before their scripts are added, so those wake only when shown.
    static GameObject Make(string name, string art = null, bool shown = true)
    {
        var created = new GameObject(name);
        built.Add(created);
        created.SetActive(shown);
        // Only objects given art get a Renderer; Show prints the others by name alone, or with
        // their text for a TextMesh.
        if (art != null) created.AddComponent<Renderer>().material.SetTexture("_MainTex", Art(art));
        return created;
    }

    /// <summary>
    /// Makes a new blank texture on each call, told apart only by its name.
    /// </summary>
    static Texture2D Art(string name) => new Texture2D { name = name };

    static TextMesh Text(string name) => Make(name).AddComponent<TextMesh>();

    /// <summary>
    /// Buttons use their own name as art, so a shown button appears in Show as, for example,
    /// "retry: retry (on)".
    /// </summary>
    static enemyclick Button(string name, int tipe, bool shown = true)
    {
        var button = Make(name, name, shown).AddComponent<enemyclick>();
        button.tipe = tipe;
        return button;
    }
}
