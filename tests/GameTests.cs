/*
 * xUnit tests that build small scenes, step the engine with GameObject.Frame and check the
 * resulting state. Engine state is static, so objects from earlier tests keep receiving Update;
 * Timescale and BrowserBlur restore what they change.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Each frame adds half a second times Time.timeScale.
	/// </summary>
	static void Play(int frames) { while (frames-- > 0) GameObject.Frame(0.5f); }

	[Fact]
	public void Sequence()
	{
		var sequencer = Program.BuildScene();
		sequencer.loadDelay = 0.5f;
		int loads = 0;
		sequencer.onLoadFragment.AddListener(() => loads++);
		string shown() => string.Concat(sequencer.fragments.Select(f => f.gameObject.activeSelf ? 1 : 0));
		Play(4);
		// Four half-second frames cover two seconds, well past the 0.5-second load delay.
		Assert.Equal(("100", false, 1), (shown(), sequencer.loadingScreen.activeSelf, loads));
		sequencer.Previous();
		Play(4);
		Assert.Equal("001", shown());
		sequencer.RestartGame();
		Assert.Equal("_Main", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Buoyancy()
	{
		var body = new GameObject("Body").AddComponent<Buoyant>();
		body.sea = new GameObject("Sea").AddComponent<BoxCollider>();
		body.gameObject.AddComponent<CapsuleCollider>();
		var rigidbody = body.gameObject.AddComponent<Rigidbody>();
		body.density = 2;
		Play(1);
		// With both objects at the origin, the penetration computed here is 0 + 0 - 0 + 2/2 = 1;
		// with timeScale 1, deltaTime is 0.5, so the expected velocity is 9.81.
		Assert.Equal((2.75f, 2 * 9.81f * Time.deltaTime), (rigidbody.drag, rigidbody.velocity.y));
	}

	[Fact]
	public void Resolution()
	{
		Screen.fullScreen = true;
		new GameObject("Screen").AddComponent<SetResolution>();
		// No frame runs, so only OnEnable, sent by AddComponent, can have set these.
		Assert.Equal((800, 600, false), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Fact]
	public void Timescale()
	{
		(Time.timeScale, Time.fixedDeltaTime) = (0.5f, 0.01f);
		var slow = new GameObject("Slow");
		slow.AddComponent<SetTimescale>().timeScale = 0.25f;
		Play(1);
		Assert.Equal((0.25f, 0.005f), (Time.timeScale, Time.fixedDeltaTime));
		slow.SetActive(false);
		// Disabling sends OnDisable, which is expected to restore both values.
		Assert.Equal((0.5f, 0.01f), (Time.timeScale, Time.fixedDeltaTime));
		(Time.timeScale, Time.fixedDeltaTime) = (1, 0.02f);
	}

	[Fact]
	public void CropBlit()
	{
		var crop = new CropRenderer { settings = new Crop() };
		(crop.settings.x.value, crop.settings.width.value) = (0.25f, 0.5f);
		var context = new PostProcessRenderContext { command = new(), propertySheets = new() };
		crop.Render(context);
		var sheet = Assert.Single(context.command.blits);
		Assert.Equal("Hidden/Custom/Crop", sheet.shader.name);
		// y and height are untouched, so their defaults 0 and 1 are expected.
		Assert.Equal(new[] { 0.25f, 0, 0.5f, 1 }, new[] { "_X", "_Y", "_Width", "_Height" }.Select(sheet.properties.GetFloat));
	}

	[Fact]
	public void BrowserBlur()
	{
		var blur = new Blur();
		var volume = new GameObject("Volume").AddComponent<PostProcessVolume>();
		volume.profile = new PostProcessProfile { settings = { blur } };
		volume.gameObject.AddComponent<SetBlurValue>().volume = volume;
		Play(1);
		Assert.Equal(3, blur.BlurSize.value);
		Application.platform = RuntimePlatform.WebGLPlayer;
		volume.gameObject.AddComponent<SetBlurValue>().volume = volume;
		Play(2);
		// Reset before asserting so a failure doesn't leave the browser platform for other tests.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.Equal(6, blur.BlurSize.value);
	}
}
