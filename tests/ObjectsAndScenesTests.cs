// Section A of the jobs: objects, singletons and scenes.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ObjectsAndScenesTests : Host
{
    [Fact]
    public void A1_TargetIsSwitchedOnAtStart()
    {
        var target = Thing(false);
        Make<ActivateObjectOnStartup>(c => c.targetObject = target);
        Assert.False(target.activeSelf);
        Frames();
        Assert.True(target.activeSelf);
    }

    [Fact]
    public void A2_ActivatorSetsTargetAtStartAndOnCall()
    {
        var target = Thing();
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
        Player.scenes.Add((typeof(T).Name, () => Make<T>()));
        var first = Make<T>();
        SceneManager.LoadScene(typeof(T).Name);
        Frames(2);
        Assert.True(first != null);
        Assert.Single(Object.FindObjectsOfType<T>());
    }
}
