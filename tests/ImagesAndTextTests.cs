// Section E of the jobs: images and text.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ImagesAndTextTests : Host
{
    [Fact]
    public void E1_ChangeImageShowsNextTextureWrapping()
    {
        Texture first = new Texture2D(1, 1), second = new Texture2D(1, 1);
        var button = Make<ButtonController>(c => { c.image = c.gameObject.AddComponent<RawImage>(); c.textures = new[] { first, second }; });
        // The first call already shows the second texture, so the starting index is 0; the second
        // call wraps back to the first.
        button.ChangeImage();
        Assert.Same(second, button.image.texture);
        button.ChangeImage();
        Assert.Same(first, button.image.texture);
    }

    [Fact]
    public void E2_EachClickShowsNextSpriteWrapping()
    {
        var images = new[] { new Sprite(), new Sprite() };
        var renderer = Make<ImageSwitcher>(c => { c.images = images; c.gameObject.AddComponent<SpriteRenderer>(); }).GetComponent<SpriteRenderer>();
        Frames();
        // No collider is added, so this click away from the object is still expected to advance to
        // the next sprite.
        Click(3f, 3f);
        Assert.Same(images[1], renderer.sprite);
        Click();
        Assert.Same(images[0], renderer.sprite);
    }

    [Fact]
    public void E3_SpaceGivesNewSpriteOrLogsError()
    {
        var sprite = new Sprite();
        var renderer = Thing().AddComponent<SpriteRenderer>();
        Make<SpriteChanger>(c => { c.targetObject = renderer.gameObject; c.newSprite = sprite; });
        // This changer's target has no SpriteRenderer and no sprite is given; it must log an error
        // while the first changer still sets its sprite.
        Make<SpriteChanger>(c => c.targetObject = Thing());
        // The key is pressed and not released; one frame is enough for both changers to react.
        Input.PressKey(KeyCode.Space);
        Assert.Contains("Error: ", Logged(() => Frames()));
        Assert.Same(sprite, renderer.sprite);
    }

    [Fact]
    public void E4_ActiveMappedObjectsGetTheirSprites()
    {
        var sprite = new Sprite();
        SpriteRenderer shown = Thing().AddComponent<SpriteRenderer>(), hidden = Thing(false).AddComponent<SpriteRenderer>();
        // The mapping without a target is skipped, and the inactive target gets its sprite only
        // after it is switched on.
        Make<ObjectSpriteChanger>(c => c.spriteMappings = new[]
        {
            new SpriteMapping { targetObject = shown.gameObject, sprite = sprite },
            new SpriteMapping { sprite = sprite },
            new SpriteMapping { targetObject = hidden.gameObject, sprite = sprite },
        });
        Frames();
        Assert.Same(sprite, shown.sprite);
        Assert.Null(hidden.sprite);
        hidden.gameObject.SetActive(true);
        Frames();
        Assert.Same(sprite, hidden.sprite);
    }

    [Fact]
    public void E5_SpriteChangesOnceFiveSecondsHavePassed()
    {
        var sprite = new Sprite();
        var renderer = Make<ObjectSpriteChangerAfterTimeElapsed>(c => { c.newSprite = sprite; c.gameObject.AddComponent<SpriteRenderer>(); }).GetComponent<SpriteRenderer>();
        // Four frames of 1 s make 4 s, under five, so there is no sprite yet; the fifth frame
        // reaches 5 s.
        Frames(4, 1f);
        Assert.Null(renderer.sprite);
        Frames(1, 1f);
        Assert.Same(sprite, renderer.sprite);
    }

    [Fact]
    public void E6_TextAppearsOneCharacterPerDelay()
    {
        var text = Make<Text>();
        Make<TextDisplay>(c => { c.displayText = text; c.fullText = "Hi!"; });
        Frames();
        Assert.Equal("H", text.text);
        // "Hi!" has three characters: one shows after the first frame and the rest need at most
        // five more.
        Frames(5);
        Assert.Equal("Hi!", text.text);
    }

    [Fact]
    public void E7_LinesTypeOutAndLastClickLoadsSceneOrOnlyFlips()
    {
        Player.scenes.Add(("Next", () => { }));
        GameObject shown = Thing(false), flipped = Thing();
        // flipped survives the scene load so its state can still be checked afterwards.
        Object.DontDestroyOnLoad(flipped);
        var text = TextWindow(flipped, "Next", new TextWindow.TextData { text = "Hey" }, new TextWindow.TextData { text = "Yo", gameObjectToShow = shown, setActive = true });
        Frames();
        Assert.Equal("H", text.text);
        // A click while a line is still typing shows the whole line at once instead of moving on.
        Click();
        Assert.Equal("Hey", text.text);
        // The next click starts the second line and applies its object setting, so shown becomes
        // active.
        Click();
        Assert.Equal("Y", text.text);
        Assert.True(shown.activeSelf);
        Frames(30);
        Assert.Equal("Yo", text.text);
        // A click on the finished last line loads the next scene and flips each toggled object, so
        // flipped goes from active to inactive.
        Click();
        Assert.Equal("Next", SceneManager.GetActiveScene().name);
        Assert.False(flipped.activeSelf);
        // A window without a scene name only flips its objects on the last click, so flipped turns
        // back on and the active scene stays "Next".
        TextWindow(flipped, null, new TextWindow.TextData { text = "A" });
        // Two one-second frames let the single-character line finish before the click.
        Frames(2, 1f);
        Click();
        Assert.True(flipped.activeSelf);
        Assert.Equal("Next", SceneManager.GetActiveScene().name);
    }

    private static Text TextWindow(GameObject flipped, string nextSceneName, params TextWindow.TextData[] texts) =>
        Make<TextWindow>(c =>
        {
            c.textComponent = c.gameObject.AddComponent<Text>();
            c.texts = texts;
            c.textSpeed = 1f;
            c.nextSceneName = nextSceneName;
            c.objectsToToggle = new[] { flipped };
        }).textComponent;

    [Fact]
    public void E8_ClicksShowNextLinesAndLastClickHidesItsObject()
    {
        GameObject first = Thing(false), last = Thing(false);
        var text = Make<Text>();
        // texts is assigned after Make returns, when the object is already active, and the first
        // entry's object is still shown on the next frame.
        Make<ClickableTextWindow>(c => c.textComponent = text).texts = new[]
        {
            new ClickableTextWindow.TextData { text = "A", gameObjectToShow = first, setActive = true },
            new ClickableTextWindow.TextData { text = "B", gameObjectToShow = last, setActive = true },
        };
        Frames();
        Assert.True(first.activeSelf);
        Click();
        Assert.Equal("B", text.text);
        Assert.True(last.activeSelf);
        Click();
        Assert.False(last.activeSelf);
    }

    [Fact]
    public void E9_FirstClickOpensThenAdvancesAndLastLoadsScene()
    {
        Player.scenes.Add(("Next", () => { }));
        var window = Thing();
        var text = Make<Text>();
        Make<ClickToShowTextWindow>(c => { c.textWindow = window; c.textComponent = text; c.texts = new[] { "A", "B" }; c.nextSceneName = "Next"; });
        Frames();
        // The window starts active and is expected to be hidden after the first frame.
        Assert.False(window.activeSelf);
        // The first click only opens the window and shows the first text; later clicks advance,
        // and a click after the last text loads the scene.
        Click();
        Assert.True(window.activeSelf);
        Assert.Equal("A", text.text);
        Click();
        Assert.Equal("B", text.text);
        Click();
        Assert.Equal("Next", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void E10_LastClickSetsParentTriggerAndHidesWindow()
    {
        var animator = Make<Animator>();
        var window = Thing();
        var text = Make<Text>();
        Make<TextWindowWithAnimationTrigger>(c =>
        {
            c.textWindow = window;
            c.textComponent = text;
            c.texts = new[] { "A", "B" };
            c.parentAnimator = animator;
            c.transitionTriggerName = "Go";
        });
        Frames();
        // With two texts, one click reaches the last one without touching the parent animator.
        Click();
        Assert.Equal("B", text.text);
        Assert.False(animator.GetBool("Go"));
        // Only the click on the last text sets the named trigger and hides the window.
        Click();
        Assert.True(animator.GetBool("Go"));
        Assert.False(window.activeSelf);
    }
}
