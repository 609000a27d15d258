/*
 * Checks small UI and scene components. Each test builds the objects a component expects, runs
 * frames or sends the engine message that triggers it, then reads back positions, anchors,
 * animator values or hit results.
 */
using System.Collections.Generic;
using I2.Loc;
using SimpleJson;
using UnityEngine;
using Xunit;

public class UIComponentTests : UITest
{
	[Fact]
	public void CityTileRaisesTheFactionFlagOnceEventsAreLoaded()
	{
		UICityTile tile = Add<UICityTile>();
		Animator flag = tile.factionFlag.AddComponent<Animator>();
		tile.factionFlag.SetActive(false);
		tile.gameObject.AddComponent<AnimateFlag>();
		EngineLoop.Run(0.3f);
		// With no game events loaded, the flag stays hidden.
		Assert.False(tile.factionFlag.activeSelf);

		Game.Instance.GameEvents = new List<GameEvent> { new WorldDominationEvent(JSON.Parse("{\"id\":1,\"startAt\":\"2999-01-01T00:00:00Z\",\"faction\":2}")) };
		EngineLoop.Run(0.2f);
		Assert.True(tile.factionFlag.activeSelf);
		// The world-domination event's faction 2 becomes the flag's Play State.
		Assert.Equal(2, flag.GetInteger("Play State"));
	}

	[Fact]
	public void TweenOnYMovesUpAndBackUntilDisabled()
	{
		TweenOnY tween = Hidden<TweenOnY>();
		tween.gameObject.AddComponent<UIWidget>();
		tween.transform.localPosition = new Vector3(0f, 40f, 0f);
		tween.toY = 100;
		tween.time = 1f;

		tween.gameObject.SetActive(true);
		// From y 40 the tween reaches toY 100 after one tween time, then returns to 40 after
		// another, moving back and forth.
		EngineLoop.Run(0.3f);
		EngineLoop.Run(1f);
		Assert.Equal(100f, tween.transform.localPosition.y, 3);
		EngineLoop.Run(1f);
		Assert.Equal(40f, tween.transform.localPosition.y, 3);
		EngineLoop.Run(0.5f);
		tween.gameObject.SetActive(false);
		float stopped = tween.transform.localPosition.y;
		EngineLoop.Run(0.5f);
		// Disabling stops the tween where it is.
		Assert.Equal(stopped, tween.transform.localPosition.y);
	}

	[Fact]
	public void ViewportFollowsTheWidgetAndMirrorsForRightToLeft()
	{
		ScaleViewPortOnAnchorUpdate scaler = Add<ScaleViewPortOnAnchorUpdate>();
		scaler.mapPositionar.SetDimensions(400, 300);
		Assert.Equal(new Vector3(400f, 300f, 1f), scaler.viewPort.localScale);
		Assert.Equal(Quaternion.identity, scaler.viewPort.localRotation);

		LocalizationManager.CurrentLanguage = "Arabic";
		try
		{
			scaler.mapPositionar.SetDimensions(500, 300);
		}
		finally
		{
			// Restoring English in finally keeps the language change from leaking into other
			// tests.
			LocalizationManager.CurrentLanguage = "English";
		}
		Assert.Equal(new Vector3(500f, 300f, 1f), scaler.viewPort.localScale);
		// Right to left, the viewport is turned 180 degrees about Y, which mirrors it, while the
		// scale still follows the size.
		Assert.Equal(Quaternion.Euler(new Vector3(0, 180, 0)), scaler.viewPort.localRotation);
	}

	[Fact]
	public void SetStuffPinsItsWidgetToTheIcon()
	{
		UIResearchItem item = Add<UIResearchItem>();
		Transform icon = Child(item.gameObject, "Icon").transform;
		GameObject indicator = Child(item.gameObject, "indicator");
		UIWidget widget = indicator.AddComponent<UIWidget>();

		indicator.AddComponent<SetStuff>().SetStuffUp();
		Assert.Same(indicator, item.availableIndicator);
		Assert.Same(icon, widget.leftAnchor.target);
		// The anchors make a 30 by 30 box in the icon's bottom-right corner. Left and right sit at
		// the icon's right edge minus 30 and plus 0, and bottom and top at its bottom edge plus 0
		// and plus 30.
		Assert.Equal(new[] { 1f, -30f, 1f, 0f, 0f, 0f, 0f, 30f },
			new float[] { widget.leftAnchor.relative, widget.leftAnchor.absolute, widget.rightAnchor.relative, widget.rightAnchor.absolute,
				widget.bottomAnchor.relative, widget.bottomAnchor.absolute, widget.topAnchor.relative, widget.topAnchor.absolute });
	}

	[Fact]
	public void SetLineCopiesTheMeshToTheLine()
	{
		GameObject shape = new GameObject("shape");
		Vector3[] vertices = { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 2, 0) };
		shape.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = vertices };
		GameObject line = Child(shape, "line");
		LineRenderer renderer = line.AddComponent<LineRenderer>();

		line.AddComponent<SetLine>();
		Assert.Equal(3, renderer.positionCount);
		// Each mesh vertex becomes a line position in the same order.
		Assert.Equal(vertices[2], renderer.GetPosition(2));
	}

	[Fact]
	public void HitAlphaTestAcceptsOnlyOpaqueEnoughPixels()
	{
		UIWidget widget = Add<UIWidget>();
		Texture2D texture = new Texture2D(4, 4);
		// The left two columns are opaque and the right two have alpha 0.2.
		for (int x = 0; x < 4; x++)
		{
			for (int y = 0; y < 4; y++)
				texture.SetPixel(x, y, new Color(1f, 1f, 1f, x < 2 ? 1f : 0.2f));
		}
		widget.mainTexture = texture;
		widget.gameObject.AddComponent<UIHitAlphaTest>();
		EngineLoop.Frame(0.1f);

		// Points left of the widget's centre fall on opaque pixels and hit; points right of it
		// fall on the faint ones and miss.
		Assert.True(widget.hitCheck(new Vector3(-25f, 10f, 0f)));
		Assert.True(widget.hitCheck(new Vector3(-10f, -30f, 0f)));
		Assert.False(widget.hitCheck(new Vector3(25f, 10f, 0f)));
		Assert.False(widget.hitCheck(new Vector3(30f, -40f, 0f)));
	}

	[Fact]
	public void ViewCollidersDrawsItsIcon()
	{
		ViewColliders view = Add<ViewColliders>();
		view.transform.position = new Vector3(2f, 3f, 0f);

		view.SendMessage("OnDrawGizmos");
		Assert.Equal(new KeyValuePair<Vector3, string>(new Vector3(2f, 3f, 0f), "Light Gizmo.tiff"), Assert.Single(Gizmos.drawnIcons));
		// The gizmo colour is left yellow after drawing.
		Assert.Equal(Color.yellow, Gizmos.color);
	}

	[Fact]
	public void ZoomCameraZoomsToAClickedColliderAndResets()
	{
		Camera camera = Add<Camera>();
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.gameObject.AddComponent<ZoomCameraTest>();
		BoxCollider target = new GameObject("castle").AddComponent<BoxCollider>();
		target.transform.position = new Vector3(3f, 2f, 0f);
		target.size = new Vector3(2f, 4f, 1f);

		// 72 pixels per unit at size 5 on a 720-high screen.
		Input.PressMouseButton(0, new Vector3(640f + 3f * 72f, 360f + 2f * 72f, 0f));
		EngineLoop.Frame(0.1f);
		Assert.Equal(new Vector3(3f, 2f, -10f), camera.transform.position);
		Assert.Equal(2f, camera.orthographicSize);

		// A click at the screen corner hits no collider, so the zoom stays.
		Input.PressMouseButton(0, Vector3.zero);
		EngineLoop.Frame(0.1f);
		Assert.Equal(2f, camera.orthographicSize);

		// R returns the camera to its starting position and size 5.
		Input.PressKey(KeyCode.R);
		EngineLoop.Frame(0.1f);
		Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.position);
		Assert.Equal(5f, camera.orthographicSize);
	}

	[Fact]
	public void TestBugFillsItsSlider()
	{
		testBug bug = Add<testBug>();
		bug.testSlider();
		Assert.Equal(1f, bug.slider.value);
	}
}
