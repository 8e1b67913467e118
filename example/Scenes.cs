// The game's scenes, built in code as the engine would load them from its scene files. Objects are
// named as the scripts look them up; art and sound are blank placeholders named after their fields.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>Build order: the index of each scene is its place here.</summary>
    public static readonly string[] Names = { "PreIntro", "Intro", "Main", "HelpFirstPlay", "Help", "About", "Options_new" };

    static bool registered;

    public static void Register()
    {
        if (registered) return;
        registered = true;
        Action[] builders = { PreIntro, Intro, MainScene, HelpFirstPlay, Help, About, Options };
        for (int i = 0; i < Names.Length; i++) Engine.Register(Names[i], builders[i]);
    }

    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, float scale = 1)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        go.transform.localScale = new Vector3(scale, scale, 1);
        return go;
    }

    /// <summary>Adds a component, fills its empty sound and art fields with placeholders named after
    /// them, then wires the rest.</summary>
    static T Add<T>(GameObject go, Action<T> wire = null) where T : Component, new()
    {
        var component = go.AddComponent<T>();
        if (component is MonoBehaviour)
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.FieldType == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
                else if (field.FieldType == typeof(Sprite)) field.SetValue(component, new Sprite { name = field.Name });
        wire?.Invoke(component);
        return component;
    }

    /// <summary>A sprite that takes the pointer.</summary>
    static GameObject Button(string name, float x, float y, float scale)
    {
        var go = Make(name, x, y, 0, scale);
        Add<SpriteRenderer>(go, r => r.sprite = new Sprite { name = name });
        Add<BoxCollider>(go);
        return go;
    }

    static GameObject Text(string name, float x, float y, string text = "", int fontSize = 40)
    {
        var go = Make(name, x, y);
        Add<GUIText>(go, t => { t.text = text; t.fontSize = fontSize; });
        return go;
    }

    static GameObject FadePlane()
    {
        var plane = Make("Fade Plane", 0, 0, -8, 20);
        Add<SpriteRenderer>(plane, r => r.material.color = new Color(0, 0, 0, 1));
        return plane;
    }

    /// <summary>Press and release sizes for a button at scale 0.3.</summary>
    static void Sized(dynamic button)
    {
        button.scaleSpeed = 0.01f;
        button.maxSize = 0.3f;
        button.minSize = 0.25f;
    }

    static void BackButton() =>
        Add<BackButtonScript>(Button("BackButton", 0, -4.5f, 0.3f), Sized);

    static void PreIntro()
    {
        var camera = Make("Main Camera", 0, 0, -10);
        var cam = Add<Camera>(camera);
        Add<ScreenScaler>(camera, s => s.camera = cam);
        Add<TargetFramerateScript>(camera);
        Add<SetPlayerPrefs>(camera);
        Add<PreIntroScript>(camera);
    }

    static void Intro()
    {
        var camera = Make("Main Camera", 0, 0, -10);
        Add<Camera>(camera);
        Add<IntroScript>(camera);
    }

    static void HelpFirstPlay()
    {
        Add<FadeScriptAbout>(FadePlane());
        BackButton();
        Add<HelpParagraphScript2>(Text("help text", 0.5f, 0.7f));
    }

    static void Help()
    {
        Add<FadeScriptAbout>(FadePlane());
        BackButton();
        Add<HelpParagraphScript>(Make("help text"), s => s.theStyle = new GUIStyle());
    }

    static void About()
    {
        Add<FadeScriptAbout>(FadePlane());
        BackButton();
        Add<FontFadeScript>(Text("credit text", 0.5f, 0.8f, "Credits"));
        string[] entries = { "TelroLorLink", "EvneliaObtenexLink", "EvtetixMelvizoLink", "TalravioGardetiaLink" };
        for (int i = 0; i < entries.Length; i++)
        {
            var arrow = Make(entries[i] + " arrow", 1.8f, 1.5f - i, 0, 0.2f);
            Add<SpriteRenderer>(arrow, r => r.sprite = new Sprite { name = "arrow" });
            Add<ArrowMoveScript>(arrow);
            var entry = Button(entries[i], 0, 1.5f - i, 0.3f);
            Action<dynamic> wire = s => { s.opacitySpeed = 0.1f; s.maxOpacity = 1f; s.minOpacity = 0f; s.arrow = arrow; };
            if (i == 0) Add<TelroLorLink>(entry, s => wire(s));
            else if (i == 1) Add<EvneliaObtenexLink>(entry, s => wire(s));
            else if (i == 2) Add<EvtetixMelvizoLink>(entry, s => wire(s));
            else Add<TalravioGardetiaLink>(entry, s => wire(s));
        }
    }

    static void Options()
    {
        Add<FadeScriptAbout>(FadePlane());
        BackButton();
        Add<MusicOptionScript_new>(Button("Music Switch", 1, 3.5f, 0.3f), Sized);
        Add<SFXOptionScript_new>(Button("SFX Switch", 1, 2.5f, 0.3f), Sized);
        Add<MusicFloatScript>(Button("Music Label", -1, 3.5f, 0.3f));
        Add<SFXFloatScript>(Button("SFX Label", -1, 2.5f, 0.3f));
        GameObject a = Button("A", -1.5f, 1.2f, 0.3f), b = Button("B", -0.5f, 1.2f, 0.3f),
            c = Button("C", 0.5f, 1.2f, 0.3f), shuffle = Button("Shuffle", 1.5f, 1.2f, 0.3f);
        Add<AButtonScript>(a, s => { s.bButton = b; s.cButton = c; s.shuffleButton = shuffle; });
        Add<BButtonScript>(b, s => { s.aButton = a; s.cButton = c; s.shuffleButton = shuffle; });
        Add<CButtonScript>(c, s => { s.aButton = a; s.bButton = b; s.shuffleButton = shuffle; });
        Add<ShuffleButtonScript>(shuffle, s => { s.aButton = a; s.bButton = b; s.cButton = c; });
        GameObject classic = Button("Classic", -2, 0, 0.15f), pop = Button("Pop", -1, 0, 0.15f), summer = Button("Summer", 0, 0, 0.15f),
            dawn = Button("Dawn", 1, 0, 0.15f), snow = Button("Snow", 2, 0, 0.15f);
        Add<ClassicThemeScript>(classic, s => { s.popTheme = pop; s.summerTheme = summer; s.dawnTheme = dawn; s.snowTheme = snow; });
        Add<PopThemeScript>(pop, s => { s.classicTheme = classic; s.summerTheme = summer; s.dawnTheme = dawn; s.snowTheme = snow; });
        Add<SummerThemeScript>(summer, s => { s.classicTheme = classic; s.popTheme = pop; s.dawnTheme = dawn; s.snowTheme = snow; });
        Add<DawnThemeScript>(dawn, s => { s.classicTheme = classic; s.popTheme = pop; s.summerTheme = summer; s.snowTheme = snow; });
        Add<SnowThemeScript>(snow, s => { s.classicTheme = classic; s.popTheme = pop; s.summerTheme = summer; s.dawnTheme = dawn; });
        Add<GetSoundtrackScript>(Button("Get Soundtrack", 0, -1.2f, 0.3f), Sized);
        Add<RemoveAdsButtonScript>(Button("Remove Ads", -1, -2.4f, 0.3f), Sized);
        Add<RestoreButtonScript>(Button("Restore", 1, -2.4f, 0.3f), Sized);
        Add<RateButtonScript>(Button("Rate", 0, -3.4f, 0.3f), Sized);
        Add<UnlockTextScript>(Text("unlock text", 0.5f, 0.25f, "Remove ads to unlock every theme"));
    }
}
