// Section B of the jobs: saved values.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SavedValuesTests : Host
{
    [Fact]
    public void B1_ClickSavesStateThatNextStartApplies()
    {
        // Target is created inactive by StartWithSavedState, so it can only end up active if the
        // click's saved state is applied on the next start.
        var prefab = Make<PrefabController>();
        Clickable<ClickableObject>(c => c.prefabController = prefab);
        Frames();
        Click();
        Player.Reset();
        Assert.True(StartWithSavedState().activeSelf);
        // With every saved value deleted, the same start must leave the target inactive, showing
        // activation comes from the saved state and not from starting itself.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Player.Reset();
        Assert.False(StartWithSavedState().activeSelf);
    }

    private static GameObject StartWithSavedState()
    {
        var target = Thing(false);
        var prefab = Make<PrefabController>();
        Make<ExampleGameManager>(c => { c.targetObject = target; c.prefabController = prefab; });
        Frames();
        return target;
    }

    [Fact]
    public void B2_ClickSavesZeroAndLogsIt()
    {
        // Starting from 5 shows that the click writes 0 over the old value.
        PlayerPrefs.SetFloat("SavedValue", 5f);
        Clickable<ClickToSaveTitle>();
        var log = Logged(() => Click());
        Assert.Contains("Saved Value: 0", log);
        Assert.Contains("Loaded Value: 0", log);
        Player.Reset();
        // The -1 default tells a missing key apart from a saved 0, and reading after Player.Reset
        // requires the value to last past the reset.
        Assert.Equal(0f, PlayerPrefs.GetFloat("SavedValue", -1f));
    }

    [Fact]
    public void B3_ChangeIsSavedAndRestoredAtStart()
    {
        var slider = Make<Slider>();
        var manager = Make<SliderManager>(c => c.slider = slider);
        // The listener is added by hand, so the manager saves only through this call when the
        // value changes.
        slider.onValueChanged.AddListener(_ => manager.OnSliderValueChanged());
        Frames();
        slider.value = 0.4f;
        var restored = Make<Slider>();
        Make<SliderManager>(c => c.slider = restored);
        Frames();
        Assert.Equal(0.4f, restored.value);
    }

    [Fact]
    public void B4_SaverLoadsOnEnableAndSavesChangesUntilDisabled()
    {
        PlayerPrefs.SetFloat("SliderValue", 0.3f);
        var slider = Make<Slider>();
        var saver = Make<SliderValueSaver>(c => c.slider = slider);
        // Checked with no Frames call in between, so the value has to be loaded while the saver is
        // created and enabled.
        Assert.Equal(0.3f, slider.value);
        slider.value = 0.6f;
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("SliderValue"));
        saver.enabled = false;
        slider.value = 0.9f;
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("SliderValue"));
    }

    [Fact]
    public void B5_HeldSliderSurvivesLoadsAndUpdaterShowsIt()
    {
        SliderUIUpdater updater = null;
        // Loading "Next" makes a second holder; Assert.Single requires the copy to be removed, and
        // Assert.Same requires the first one to be kept.
        Player.scenes.Add(("Next", () =>
        {
            HeldSlider();
            updater = Make<SliderUIUpdater>(c => c.slider = c.gameObject.AddComponent<Slider>());
        }));
        var held = HeldSlider();
        held.value = 0.4f;
        Load("Next");
        Assert.Same(held, SliderValueHolder.GetInstance().slider);
        Assert.Single(Object.FindObjectsOfType<SliderValueHolder>());
        Assert.Equal(0.4f, updater.slider.value);
        held.value = 0.8f;
        // The updater shows 0.4 right after loading, but 0.8 only after this explicit refresh.
        updater.UpdateUI();
        Assert.Equal(0.8f, updater.slider.value);
    }

    private static Slider HeldSlider() => Make<SliderValueHolder>(c => c.slider = c.gameObject.AddComponent<Slider>()).slider;
}
