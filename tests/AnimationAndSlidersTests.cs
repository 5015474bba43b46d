// Section D of the jobs: animation triggers and sliders.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimationAndSlidersTests : Host
{
    [Fact]
    public void D1_PressSetsFirstTriggerAndReleaseSecond()
    {
        // The animator sits on its own object and is only reached through the list filled in
        // setup, so the test reads parameters from it rather than from the clickable.
        var animator = Make<Animator>();
        Clickable<AnimationOnClick>(c => c.animators.Add(animator));
        // One frame passes before the press, so the clickable has started before any input
        // arrives.
        Frames();
        Press();
        // On press only the first trigger may be set; the second must still read false until
        // release.
        Assert.True(animator.GetBool("Trigger1"));
        Assert.False(animator.GetBool("Trigger2"));
        Release();
        Assert.True(animator.GetBool("Trigger2"));
    }

    [Fact]
    public void D2_ClickSetsTrigger()
    {
        var animator = Make<Animator>();
        Clickable<SingleAnimationOnClick>(c => c.animators.Add(animator));
        Frames();
        Click();
        Assert.True(animator.GetBool("PlayAnimation"));
    }

    [Fact]
    public void D3_BoolIsTrueWhileHeld()
    {
        var animator = Make<Animator>();
        Clickable<BooleanAnimationOnClick>(c => c.animator = animator);
        // No frame runs before the press, so the bool has to be set within the single frame that
        // Press runs.
        Press();
        Assert.True(animator.GetBool("IsClicked"));
        Release();
        Assert.False(animator.GetBool("IsClicked"));
    }

    [Fact]
    public void D4_ClickOnObjectSetsOneOfItsTriggers()
    {
        var animator = Clickable<RandomAnimationTriggerController>(c =>
        {
            c.gameObject.AddComponent<Animator>();
            c.animationTriggers = new[] { "A", "B" };
        }).GetComponent<Animator>();
        Frames();
        // (3, 3) is three units up and right of the collider at the origin, so this click misses
        // it and neither trigger may be set.
        Click(3f, 3f);
        Assert.False(animator.GetBool("A") || animator.GetBool("B"));
        Click();
        // XOR demands exactly one of the two triggers, whichever the controller picks.
        Assert.True(animator.GetBool("A") ^ animator.GetBool("B"));
    }

    [Fact]
    public void D5_TriggerIsSetAtStartOrWarningLogged()
    {
        var animator = Make<Animator>();
        Make<AnimationTriggerOnStart>(c => c.animator = animator);
        // This second component has no animator and is expected to log a warning rather than stop
        // the first one from setting its trigger.
        Make<AnimationTriggerOnStart>();
        // Logged captures console output only for this one frame, which is the first frame of both
        // components.
        Assert.Contains("Warning: ", Logged(() => Frames()));
        Assert.True(animator.GetBool("YourTriggerName"));
    }

    [Fact]
    public void D6_EventSetsTrigger()
    {
        var animator = Make<Animator>();
        Make<AnimationEventTrigger>(c => c.animator = animator).TriggerEvent();
        Assert.True(animator.GetBool("EventTrigger"));
    }

    [Fact]
    public void D7_TriggerIsSetOnceWhenThresholdIsFirstReached()
    {
        var animator = Make<Animator>();
        var controller = Make<SliderTriggerController>(c => c.animator = animator);
        // 0.2 is below the threshold and 0.3 reaches it, so the trigger appears only on the second
        // call.
        controller.CheckSliderThreshold(0.2f);
        Assert.False(animator.GetBool("AnimationTrigger"));
        controller.CheckSliderThreshold(0.3f);
        Assert.True(animator.GetBool("AnimationTrigger"));
        // Clearing the trigger by hand makes the next check show whether the controller fires
        // again; at 0.5 it must not, since the threshold was already crossed.
        animator.ResetTrigger("AnimationTrigger");
        controller.CheckSliderThreshold(0.5f);
        Assert.False(animator.GetBool("AnimationTrigger"));
    }

    [Fact]
    public void D8_FullSliderSetsBoolAndDrainsIgnoringClipEnds()
    {
        var slider = Make<Slider>();
        var filler = Make<BoolSliderAnimationController>(c =>
        {
            c.gameObject.AddComponent<Animator>();
            c.slider = slider;
            c.fillAmountPerAnimation = 0.5f;
            c.activateBoolOnComplete = true;
        });
        // The first frame starts the controller before any clip end is reported.
        Frames();
        filler.OnAnimationClipEnd();
        // With 0.5 per clip, two clip ends take the slider from 0 to 1, which is full and sets the
        // bool.
        filler.OnAnimationClipEnd();
        Assert.True(filler.GetComponent<Animator>().GetBool("AnimationBool"));
        filler.OnAnimationClipEnd();
        // The third clip end adds nothing once draining has begun.
        Assert.Equal(0.95f, slider.value, 4);
        Frames(10);
        // From 0.95 to 0.45 over ten frames of 0.1 s is 0.05 a frame, i.e. 0.5 a second.
        Assert.Equal(0.45f, slider.value, 4);
        Frames(10);
        // Ten more frames would go to -0.05, so the value is expected to stop at 0.
        Assert.Equal(0f, slider.value);
        filler.OnAnimationClipEnd();
        // Once drained, a clip end fills again: 0 + 0.5 = 0.5.
        Assert.Equal(0.5f, slider.value);
    }

    [Fact]
    public void D9_SceneLoadReadsSlidersAndFullOneSetsTrigger()
    {
        // Both variables are assigned inside the scene builder, which only runs during Load, so
        // they are read after it.
        Slider slider = null;
        SliderAnimationController filler = null;
        Player.scenes.Add(("Fill", () =>
        {
            slider = Make<Slider>();
            slider.value = 0.5f;
            filler = Make<SliderAnimationController>(c =>
            {
                c.gameObject.AddComponent<Animator>();
                c.sliders = new[] { new SliderAnimationController.SliderParameters { slider = slider, fillAmountPerAnimation = 0.25f } };
            });
        }));
        Load("Fill");
        filler.OnAnimationClipEnd();
        // 0.5 + 0.25 = 0.75 is not full, so no trigger yet; the next clip end reaches 1 and sets
        // it.
        Assert.Equal(0.75f, slider.value);
        Assert.False(filler.GetComponent<Animator>().GetBool("AnimationTrigger"));
        filler.OnAnimationClipEnd();
        Assert.True(filler.GetComponent<Animator>().GetBool("AnimationTrigger"));
    }

    [Fact]
    public void D10_TargetIsOnExactlyAtMaximum()
    {
        var slider = Make<Slider>();
        var target = Thing(false);
        Make<SliderController>(c => { c.slider = slider; c.targetObject = target; });
        Frames();
        // No frame runs after the value change, so the target must follow within the change
        // itself.
        slider.value = 1f;
        Assert.True(target.activeSelf);
        slider.value = 0.5f;
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void D11_TargetFollowsReachingAndLeavingMaximum()
    {
        var slider = Make<Slider>();
        var target = Thing(false);
        Make<HeartSliderController>(c => { c.heartSlider = slider; c.targetObject = target; });
        // Here a frame follows each change, so checking the slider once per frame is enough.
        slider.value = 1f;
        Frames();
        Assert.True(target.activeSelf);
        slider.value = 0.5f;
        Frames();
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void D12_ObjectsTakeStateByThresholdAndIsActive()
    {
        var slider = Make<Slider>();
        GameObject gated = Thing(false), ungated = Thing();
        Make<SliderToggleController>(c =>
        {
            c.slider = slider;
            c.toggleObjects = new[]
            {
                new ToggleObject { gameObject = gated, threshold = 0.5f },
                new ToggleObject { gameObject = ungated, threshold = 0.5f, isActive = false },
            };
        });
        Frames();
        // At 0.6, above the 0.5 threshold, the entry with isActive false is turned off and the
        // other on; at 0.4 the gated one goes off again.
        slider.value = 0.6f;
        Assert.True(gated.activeSelf);
        Assert.False(ungated.activeSelf);
        slider.value = 0.4f;
        Assert.False(gated.activeSelf);
    }

    [Fact]
    public void D13_CrossingThresholdSetsRenderersBothWays()
    {
        var slider = Make<Slider>();
        var renderer = Thing().AddComponent<SpriteRenderer>();
        Make<SliderThreshold>(c => { c.slider = slider; c.objects = new[] { new ThresholdObject { spriteRenderer = renderer, changeToActive = false } }; });
        Frames();
        // changeToActive false means crossing above the threshold disables the renderer, and
        // dropping below turns it back on.
        slider.value = 0.6f;
        Assert.False(renderer.enabled);
        slider.value = 0.4f;
        Assert.True(renderer.enabled);
    }

    [Fact]
    public void D14_IncrementStaysWithinRange()
    {
        var slider = Make<Slider>();
        var incrementer = Make<SliderIncrementer>(c => { c.targetSlider = slider; c.incrementAmount = 0.4f; });
        incrementer.IncrementSliderValue();
        Assert.Equal(0.4f, slider.value);
        incrementer.IncrementSliderValue();
        // The third step would give 0.4 × 3 = 1.2; the value is expected to stop at 1.
        incrementer.IncrementSliderValue();
        Assert.Equal(1f, slider.value);
    }

    [Fact]
    public void D15_AlphaRampsAboveThresholdAndStaysAtOne()
    {
        var target = Thing();
        var material = target.AddComponent<SpriteRenderer>().material;
        var fader = Make<AlphaSlider>(c => c.thresholdData = new[] { new AlphaSlider.ThresholdData { targetObject = target } });
        Frames();
        // After the first frame the material is fully transparent.
        Assert.Equal(0f, material.color.a);
        fader.ChangeAlpha(0.75f);
        Assert.Equal(0.5f, material.color.a);
        fader.ChangeAlpha(1f);
        // Once alpha has reached 1, a later low value such as 0.2 must not lower it.
        fader.ChangeAlpha(0.2f);
        Assert.Equal(1f, material.color.a);
    }

    [Fact]
    public void D16_ValueAboveThresholdMakesObjectOpaqueForGood()
    {
        var target = Thing();
        var material = target.AddComponent<SpriteRenderer>().material;
        var fader = Make<MaxAlphaSliderController>(c => c.alphaThresholdObjects = new[] { new AlphaThresholdObject { targetObject = target } });
        Frames();
        // 0.5 leaves alpha at 0 and 0.51 makes it 1, so only values strictly above 0.5 count; the
        // drop to 0 afterwards keeps it opaque.
        fader.ChangeAlpha(0.5f);
        Assert.Equal(0f, material.color.a);
        fader.ChangeAlpha(0.51f);
        fader.ChangeAlpha(0f);
        Assert.Equal(1f, material.color.a);
    }
}
