// Section A of the jobs: objects, singletons and scenes.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ObjectsAndScenesTests : Host
{
    [Fact]
    public void A1_TargetIsSwitchedOnAtStart()
    {
        var target = Thing(false);
        Make<ActivateObjectOnStartup>(c => c.targetObject = target);
        // The target stays off until the first frame has run.
        Assert.False(target.activeSelf);
        Frames();
        Assert.True(target.activeSelf);
    }

    [Fact]
    public void A2_ActivatorSetsTargetAtStartAndOnCall()
    {
        var target = Thing();
        // With activateOnSceneLoad false, the start switches the target off even though it was
        // created active.
        var activator = Make<ObjectActivator>(c => { c.targetObject = target; c.activateOnSceneLoad = false; });
        Frames();
        Assert.False(target.activeSelf);
        activator.ActivateObject();
        Assert.True(target.activeSelf);
        activator.DeactivateObject();
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void A3_TogglesApplyOnlyWhileTargetIsActive()
    {
        GameObject shown = Thing(false), untouched = Thing(false);
        Make<HuroChange>(c => { c.targetObject = Thing(); c.objectToggles = new[] { new HuroChange.ObjectToggle { targetObject = shown, setActive = true } }; });
        // This component's own target is inactive, so its toggle must not be applied.
        Make<HuroChange>(c => { c.targetObject = Thing(false); c.objectToggles = new[] { new HuroChange.ObjectToggle { targetObject = untouched, setActive = true } }; });
        Frames();
        Assert.True(shown.activeSelf);
        Assert.False(untouched.activeSelf);
    }

    [Fact]
    public void A4_FirstCopySurvivesLoadAndLaterCopyDestroysItself()
    {
        FirstCopyWins<DontDestroyObject1>();
        FirstCopyWins<DontDestroyObject2>();
        FirstCopyWins<DontDestroyObject3>();
        FirstCopyWins<DontDestroyObject4>();
        FirstCopyWins<DontDestroyObject5>();
        FirstCopyWins<DontDestroyObject6>();
        FirstCopyWins<DontDestroyObject7>();
        FirstCopyWins<DontDestroyObjectBottun>();
        FirstCopyWins<DontDestroyObjectBottunAhe>();
        FirstCopyWins<DontDestroyObjectVol>();
        FirstCopyWins<YourSingleton>();
    }

    private static void FirstCopyWins<T>() where T : MonoBehaviour, new()
    {
        // The scene carries the type's name, and its builder makes a second copy of the same type.
        Player.scenes.Add((typeof(T).Name, () => Make<T>()));
        var first = Make<T>();
        Load(typeof(T).Name);
        Assert.True(first != null);
        // After the load the first copy must still exist and be the only one left.
        Assert.Single(Object.FindObjectsOfType<T>());
    }

    [Fact]
    public void A5_InstanceIsFoundOrMadeAndSurvivesLoads()
    {
        Player.scenes.Add(("Next", () => Make<SingletonObject>()));
        var placed = Make<MySliderManager>();
        // No SingletonObject has been placed, so reading Instance is expected to create one.
        var made = SingletonObject.Instance;
        Assert.Same(placed, MySliderManager.Instance);
        Load("Next");
        Assert.True(placed != null && made != null);
        Assert.Same(made, SingletonObject.Instance);
        Assert.Single(Object.FindObjectsOfType<SingletonObject>());
        // After the kept instance is destroyed, a new copy must become the instance and stay so
        // through the next load.
        Object.Destroy(made.gameObject);
        Frames();
        var second = Make<SingletonObject>();
        Assert.Same(second, SingletonObject.Instance);
        Load("Next");
        Assert.Same(second, SingletonObject.Instance);
    }

    [Fact]
    public void A6_SliderValueIsRestoredInNextScene()
    {
        Slider next = null;
        Player.scenes.Add(("Next", () => next = ManagedSlider()));
        var first = ManagedSlider();
        Frames();
        // The value set in the first scene must show up on the slider made in the next scene.
        first.value = 0.7f;
        Load("Next");
        Assert.Equal(0.7f, next.value);
    }

    private static Slider ManagedSlider()
    {
        var slider = Make<Slider>();
        slider.onValueChanged.AddListener(slider.gameObject.AddComponent<MySliderController>().OnSliderValueChanged);
        return slider;
    }

    [Fact]
    public void A7_StatesAreKeptByNameAndLaterCopyRemovesItself()
    {
        var manager = Make<ObjectManager>(c => c.objectsToTrack.Add(Thing(name: "Door")));
        var copy = Make<ObjectManager>();
        Frames();
        Assert.True(manager.GetObjectActiveState("Door"));
        // A name that was never tracked reads as inactive.
        Assert.False(manager.GetObjectActiveState("Window"));
        manager.SetObjectActiveState("Door", false);
        Assert.False(ObjectManager.Instance.GetObjectActiveState("Door"));
        // The later copy removes itself, and Instance is the first manager.
        Assert.True(copy == null);
    }

    [Fact]
    public void A8_NamedObjectIsKeptUntilAClickMovesItBack()
    {
        Player.scenes.Add(("Next", () => Make<DontDestroyOnLoadObjectController>()));
        var kept = Thing(name: "DontDestroyOnLoad");
        kept.transform.position = new Vector3(3f, 3f, 0f);
        Make<DontDestroyOnLoadObjectController>();
        Frames();
        Load("Next");
        Assert.True(kept != null);
        // After the load the kept object is still there, and a click moves it back to the origin.
        Click();
        Assert.Equal(Vector3.zero, kept.transform.position);
        SceneManager.LoadScene("Next");
        // Loading once more is expected to log an error, and the kept object is gone afterwards.
        Assert.Contains("Error: ", Logged(() => Frames(2)));
        Assert.True(kept == null);
    }

    [Fact]
    public void A9_ClicksAndAnimationEventLoadTheNamedScene()
    {
        Player.scenes.Add(("One", () => Clickable<SceneChangeOnClick>(c => c.sceneName = "Two")));
        Player.scenes.Add(("Two", () => Clickable<SceneSwitcher>(c => c.nextSceneName = "Three")));
        Player.scenes.Add(("Three", () => { }));
        // The animation event loads One, One's click loads Two, and Two's click loads Three.
        Make<AnimationSceneTransition>(c => c.nextSceneName = "One").TransitionToNextScene();
        Frames(2);
        Assert.Equal("One", SceneManager.GetActiveScene().name);
        Click();
        Assert.Equal("Two", SceneManager.GetActiveScene().name);
        Click();
        Assert.Equal("Three", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void A10_ClickReloadsActiveSceneByBuildIndex()
    {
        int loads = 0;
        Player.scenes.Add(("Title", () => { }));
        Player.scenes.Add(("Game", () => { loads++; Clickable<RestartGame>(); }));
        Load("Game");
        Click();
        // The counter counts builder runs: one from Load and one from the reload that the click
        // starts.
        Assert.Equal(2, loads);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void A11_FlagShowsFirstTargetInNextSceneAndIsCleared()
    {
        GameObject first = null, second = null;
        Player.scenes.Add(("Other", () =>
        {
            Make<OtherScene>(c => c.targetObject = first = Thing(false));
            Make<OtherScene>(c => c.targetObject = second = Thing(false));
        }));
        // Triggering sets the shared flag; the first OtherScene to start uses it and clears it, so
        // the second target stays hidden.
        Make<AnimationScene>().OnParameterATrigger();
        Load("Other");
        Assert.True(first.activeSelf);
        Assert.False(second.activeSelf);
        Assert.False(ParameterManager.parameterA);
    }

    [Fact]
    public void A12_NamedSceneShowsTargetAndOtherSceneHidesIt()
    {
        Player.scenes.Add(("Heart", () => { }));
        Player.scenes.Add(("Other", () => { }));
        var target = Thing(false);
        Object.DontDestroyOnLoad(target);
        var activator = Make<HeartObjectActivator>(c => { c.targetSceneName = "Heart"; c.targetObject = target; });
        // The activator is kept across loads so it can react to both scene changes.
        Object.DontDestroyOnLoad(activator.gameObject);
        Frames();
        Load("Heart");
        Assert.True(target.activeSelf);
        Load("Other");
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void A13_SharedStateFlipsAtMaximumAndIsRestored()
    {
        GameObject controlled = null;
        Player.scenes.Add(("Room", () => controlled = Make<ObjectController>().gameObject));
        Player.scenes.Add(("Hall", () => { }));
        var manager = Make<ObjectStateManager>();
        var slider = Make<Slider>();
        Make<HeartSliderToggleController>(c => c.heartSlider = slider);
        Frames();
        // A full slider flips the shared state to true.
        slider.value = 1f;
        Assert.True(manager.GetObjectActive());
        Load("Room");
        Assert.True(controlled.activeSelf);
        // Turning the object off through its controller writes the new state back to the manager.
        controlled.GetComponent<ObjectController>().SetObjectActive(false);
        Assert.False(manager.GetObjectActive());
        Load("Hall");
        // After moving to Hall the manager reports active and keeps "Room" as the saved scene.
        Assert.True(manager.GetObjectActive());
        Assert.Equal("Room", manager.GetCurrentSceneName());
        // Loading the saved state returns to Room; after the state is set to false, a second load
        // applies it to the object.
        manager.LoadSavedObjectState();
        Frames(2);
        Assert.Equal("Room", SceneManager.GetActiveScene().name);
        manager.SetObjectActive(false);
        manager.LoadSavedObjectState();
        Assert.False(controlled.activeSelf);
    }

    [Fact]
    public void A14_AnyClickQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Make<RestartApplication>();
        Frames();
        // The click lands away from the object, which has no collider, and is still expected to
        // quit.
        Click(3f, 3f);
        Assert.True(quit);
    }
}
