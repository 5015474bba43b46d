// Section C of the jobs: input, camera and clicks.
using UnityEngine;
using Xunit;

public class InputAndClicksTests : Host
{
    [Fact]
    public void C1_ArrowKeysMoveFiveHundredthsAFrame()
    {
        var mover = Make<MoveCharactorController>();
        Input.PressKey(KeyCode.RightArrow);
        // Two frames to the right and one up at 0.05 each give (0.1, 0.05).
        Frames(2);
        Input.ReleaseKey(KeyCode.RightArrow);
        Input.PressKey(KeyCode.UpArrow);
        Frames();
        Near(0.1f, 0.05f, 0f, mover.transform.position);
    }

    [Fact]
    public void C2_ScrollZoomsAxesPanAndRRestores()
    {
        var camera = Camera.main;
        camera.gameObject.AddComponent<CameraController>();
        Frames();
        Input.SetAxis("Mouse ScrollWheel", 1f);
        Input.SetAxis("Horizontal", 2f);
        Frames();
        // One unit of scroll takes the size from 5 to 4, and Horizontal at 2 moves the camera 2
        // units in x in the same frame.
        Assert.Equal(4f, camera.orthographicSize);
        Near(2f, 0f, -10f, camera.transform.position);
        Input.SetAxis("Mouse ScrollWheel", 0f);
        Input.SetAxis("Horizontal", 0f);
        Input.PressKey(KeyCode.R);
        // R puts back both the size and the position the camera had at start.
        Frames();
        Assert.Equal(5f, camera.orthographicSize);
        Near(0f, 0f, -10f, camera.transform.position);
        Input.SetAxis("Mouse ScrollWheel", 10f);
        Frames();
        // A scroll of 10 would push the size below zero, so it is expected to stop at 0.1.
        Assert.Equal(0.1f, camera.orthographicSize);
    }

    [Fact]
    public void C3_AxesArrowsAndScrollMoveWhileYIsWithinZoomLimits()
    {
        var mover = Make<CameraMovement>();
        mover.transform.position = new Vector3(0f, 5f, 0f);
        Input.SetAxis("Horizontal", 1f);
        Input.SetAxis("Vertical", 1f);
        Input.SetAxis("Mouse ScrollWheel", 1f);
        Input.PressKey(KeyCode.UpArrow);
        Frames();
        // Starting at (0, 5, 0), one frame adds 0.5 in x, 0.5 in y and 1 in z from the scroll.
        Near(0.5f, 5.5f, 1f, mover.transform.position);
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 0f);
        Input.ReleaseKey(KeyCode.UpArrow);
        mover.transform.position = new Vector3(0f, 1f, 0f);
        // The scroll axis is still 1, yet at y = 1 nothing moves, so y = 1 lies outside the zoom
        // limits.
        Frames();
        Near(0f, 1f, 0f, mover.transform.position);
    }

    [Fact]
    public void C4_PressSetsInitialSizeAndReleaseRestores()
    {
        var camera = Camera.main;
        camera.orthographicSize = 8f;
        Clickable<CameraResetScript>(c => { c.targetCamera = camera; c.initialSize = 3f; });
        Frames();
        Press();
        // The press sets the configured size of 3; release brings back the 8 the camera had
        // before.
        Assert.Equal(3f, camera.orthographicSize);
        Release();
        Assert.Equal(8f, camera.orthographicSize);
    }

    [Fact]
    public void C5_AspectIsSetAtStart()
    {
        var camera = Camera.main;
        camera.gameObject.AddComponent<CameraAspectRatio>().newAspectRatio = 2f;
        Frames();
        Assert.Equal(2f, camera.aspect);
    }

    [Fact]
    public void C6_DragKeepsGrabPointUnderCursor()
    {
        var dragged = Clickable<DragObject>();
        dragged.transform.position = new Vector3(1f, 1f, 0f);
        Frames();
        // The press grabs the object 0.25 units up and right of its position (1, 1).
        Press(1.25f, 1.25f);
        MouseAt(3.25f, 2.25f);
        Frames();
        // The mouse moves to (3.25, 2.25); keeping the 0.25 offset puts the object at (3, 2).
        Near(3f, 2f, 0f, dragged.transform.position);
    }

    [Fact]
    public void C7_DragStepsSpriteAndReleaseShowsFirst()
    {
        var sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
        var drag = Clickable<DragAndDrop>(c => { c.sprites = sprites; c.gameObject.AddComponent<SpriteRenderer>(); });
        var renderer = drag.GetComponent<SpriteRenderer>();
        Frames();
        Press();
        MouseAt(2.5f, 0f);
        Frames();
        // Dragging 2.5 units right is expected to pick the third sprite; release returns to the
        // first and leaves the object where it was dropped.
        Assert.Same(sprites[2], renderer.sprite);
        Release();
        Assert.Same(sprites[0], renderer.sprite);
        Near(2.5f, 0f, 0f, drag.transform.position);
    }

    [Fact]
    public void C8_ShortPressSendsBackAndLongPressMovesRightUntilRelease()
    {
        var mover = Clickable<LongPressMove>(c => c.gameObject.AddComponent<Rigidbody2D>());
        Frames();
        mover.transform.position = new Vector3(0.3f, 0f, 0f);
        // A short click sends the object from x = 0.3 back to the origin.
        Click();
        Near(0f, 0f, 0f, mover.transform.position);
        Press();
        Frames(10);
        Release();
        float released = mover.transform.position.x;
        // A press held for ten frames, one second, moves it right; after release x must not change
        // over three more frames.
        Frames(3);
        Assert.True(released > 0f);
        Assert.Equal(released, mover.transform.position.x);
    }

    [Fact]
    public void C9_ClicksOnObjectAlternatelyRaiseAndRestoreTarget()
    {
        var target = Thing().AddComponent<RectTransform>();
        target.localPosition = new Vector3(1f, 1f, 1f);
        Clickable<ChangeYPositionOnClick>(c => { c.targetRectTransform = target; c.yChangeAmount = 2f; });
        Frames();
        Click();
        Near(1f, 3f, 1f, target.localPosition);
        // Only clicks on the object count, so the click at (3, 3) leaves the raised y of 1 + 2 = 3
        // in place.
        Click(3f, 3f);
        Near(1f, 3f, 1f, target.localPosition);
        Click();
        Near(1f, 1f, 1f, target.localPosition);
    }

    [Fact]
    public void C10_EachClickOnObjectAddsToZ()
    {
        var target = Thing().AddComponent<RectTransform>();
        Clickable<ChangeZPositionOnClick>(c => { c.targetRectTransform = target; c.zChangeAmount = 2f; });
        Frames();
        Click();
        Click();
        Click(3f, 3f);
        // Two clicks on the object add 2 each, 0 + 2 + 2 = 4; the click at (3, 3) misses it.
        Assert.Equal(4f, target.localPosition.z);
    }

    [Fact]
    public void C11_ClickPutsTargetBackWhereItStoodAtStart()
    {
        var target = Thing().transform;
        target.position = new Vector3(1f, 2f, 3f);
        Clickable<ResetObjectPosition>(c => c.targetObject = target);
        Frames();
        // The start position (1, 2, 3) is taken during the first frame, before the target is moved
        // away.
        target.position = new Vector3(5f, 5f, 5f);
        Click();
        Assert.Equal(new Vector3(1f, 2f, 3f), target.position);
    }

    [Fact]
    public void C12_ClickMakesEffectAtPointGoneTwoSecondsLater()
    {
        var prefab = Thing(name: "Spark");
        Make<ClickEffect>(c => c.effectPrefab = prefab);
        Frames();
        Click(1f, 2f);
        // Instantiated copies carry the "(Clone)" suffix, so the spawned effect is looked up by
        // that name.
        var spark = GameObject.Find("Spark(Clone)");
        Near(1f, 2f, 0f, spark.transform.position);
        // Twenty frames of 0.1 s make the two seconds after which the copy must be gone.
        Frames(20);
        Assert.True(spark == null);
    }

    [Fact]
    public void C13_ClickSetsFixedStatesOrFlips()
    {
        GameObject on = Thing(false), off = Thing(), flipped = Thing(false);
        Clickable<ClickToggle>(c =>
        {
            c.objectsToToggle = new[]
            {
                new ClickToggle.ToggleObject { objectToToggle = on, isActiveAfterClick = true },
                new ClickToggle.ToggleObject { objectToToggle = off },
            };
            // ClickTogglesimp sits on the same clickable object, so every click reaches both
            // components.
            c.gameObject.AddComponent<ClickTogglesimp>().objectsToToggle = new[] { new ClickTogglesimp.ToggleObject { objectToToggle = flipped } };
        });
        Frames();
        Click();
        Assert.True(flipped.activeSelf);
        Click();
        // Two clicks flip flipped on and off again, while the ClickToggle entries keep their fixed
        // states: on set to true and off to false.
        Assert.False(flipped.activeSelf);
        Assert.True(on.activeSelf);
        Assert.False(off.activeSelf);
    }

    [Fact]
    public void C14_OtherCollidersAreOffWhileObjectAIsActive()
    {
        var objectA = Thing();
        var own = objectA.AddComponent<Collider2D>();
        var other = Thing().AddComponent<Collider2D>();
        Make<DisableOtherColliders>(c => c.objectA = objectA);
        Frames();
        Assert.True(own.enabled);
        // While objectA is active only its own collider stays on; once it is switched off the
        // other collider is turned back on.
        Assert.False(other.enabled);
        objectA.SetActive(false);
        Frames();
        Assert.True(other.enabled);
    }

    [Fact]
    public void C15_HoverSetsCursorAndLeavingSetsDefault()
    {
        Texture2D arrow = new Texture2D(1, 1), hand = new Texture2D(1, 1);
        Clickable<CursorManager>(c => { c.defaultCursor = arrow; c.onColliderCursor = hand; });
        Clickable<MouseCursorChanger>(c => c.cursorTexture = hand).transform.position = new Vector3(2f, 0f, 0f);
        Clickable<MouseCursorController>(c => c.cursorTexture = hand).transform.position = new Vector3(4f, 0f, 0f);
        Frames();
        // Each pair is a hover x position and the cursor expected after leaving: CursorManager at
        // 0 returns to its default arrow, and the two at 2 and 4 go back to null.
        foreach (var (x, left) in new[] { (0f, arrow), (2f, null), (4f, null) })
        {
            MouseAt(x, 0f);
            Frames();
            Assert.Same(hand, Cursor.texture);
            // y = 3 puts the mouse above all three colliders.
            MouseAt(x, 3f);
            Frames();
            Assert.Same(left, Cursor.texture);
        }
        // A cursor controller with no texture must log a warning during its first frame.
        Assert.Contains("Warning: ", Logged(() => { Make<MouseCursorController>(); Frames(); }));
    }

    [Fact]
    public void C16_TextureIsDrawnAtMouseCountedFromTop()
    {
        var texture = new Texture2D(16, 8);
        Make<MouseCursorRecorder>(c => c.cursorTexture = texture);
        Input.mousePosition = new Vector3(100f, 50f, 0f);
        Frames();
        Assert.Same(texture, GUI.lastTexture);
        // GUI counts y from the top of a 600-pixel screen: 600 − 50 = 550, and the rect takes the
        // texture's 16 × 8 size.
        Assert.Equal(new Rect(100f, 550f, 16f, 8f), GUI.lastRect);
    }

    [Fact]
    public void C17_YSwingsAroundStartByAmplitude()
    {
        var shaker = Make<CharacterVibration>(c => { c.amplitude = 2f; c.frequency = 1f; });
        shaker.transform.position = new Vector3(1f, 1f, 1f);
        Frames(1, 0.25f);
        // The values match y = 1 + 2·sin(2π·t): at t = 0.25 this is 3, and at t = 0.75 it is −1.
        Near(1f, 3f, 1f, shaker.transform.position);
        Frames(2, 0.25f);
        Near(1f, -1f, 1f, shaker.transform.position);
    }
}
