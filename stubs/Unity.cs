// Stand-ins for the Unity engine, post-processing v2, Surge's DisplayObject and NaughtyAttributes' [Button].
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Here an object counts as true whenever it is not null; Unity also makes destroyed objects
	/// false.
	/// </summary>
	public class Object { public string name; public static implicit operator bool(Object o) => o is not null; }
	public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; public T GetComponent<T>() => gameObject.GetComponent<T>(); }
	public class Transform { public Vector3 position, lossyScale = new(1, 1, 1); public Quaternion rotation; }
	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		static readonly List<GameObject> _all = new();
		static readonly HashSet<Component> _started = new();
		readonly List<Component> _components = new();
		public Transform transform = new();
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; _all.Add(this); }

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake is sent here, unlike Unity, which calls Awake before OnEnable.
			var component = new T { gameObject = this, name = name };
			_components.Add(component);
			if (activeSelf) Send(component, "OnEnable");
			return component;
		}
		public T GetComponent<T>() => (T)(object)_components.Find(component => component is T);

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (var component in _components.ToArray()) Send(component, value ? "OnEnable" : "OnDisable");
		}

		public static void Frame(float deltaTime)
		{
			Time.time += Time.deltaTime = deltaTime * Time.timeScale;
			foreach (var gameObject in _all.ToArray())
				foreach (var component in gameObject._components.ToArray())
					if (gameObject.activeSelf)
					{
						if (_started.Add(component)) Send(component, "Start");
						Send(component, "Update");
					}
		}

		static void Send(Component component, string message) => component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		/// <summary>
		/// Any index other than 0 or 1 gives z here, where Unity throws.
		/// </summary>
		public float this[int index] => index == 0 ? x : index == 1 ? y : z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(float d, Vector3 a) => new(d * a.x, d * a.y, d * a.z);
		public static Vector3 operator *(Vector3 a, float d) => d * a;
	}

	public struct Quaternion { }
	public class BoxCollider : Component { public Vector3 size; }
	public class CapsuleCollider : Component { public float height = 2; public int direction = 1; }
	/// <summary>
	/// AddForce adds the force straight to velocity, ignoring mass and time step, and drag is never
	/// applied, unlike Unity.
	/// </summary>
	public class Rigidbody : Component { public float drag; public Vector3 velocity; public void AddForce(Vector3 force) => velocity += force; }

	public static class Physics
	{
		public static Vector3 gravity = new(0, -9.81f, 0);
		public static bool ComputePenetration(BoxCollider colliderA, Vector3 positionA, Quaternion rotationA, CapsuleCollider colliderB, Vector3 positionB, Quaternion rotationB, out Vector3 direction, out float distance)
		{
			direction = default;
			// Only heights on y are compared, rotations are ignored and direction stays zero,
			// unlike Unity's full penetration test.
			return (distance = Math.Max(0, positionA.y + colliderA.size.y / 2 - positionB.y + colliderB.height / 2)) > 0;
		}
	}

	public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1); }
	public static class Time { public static float time, deltaTime, timeScale = 1, fixedDeltaTime = 0.02f; }
	public static class Screen { public static int width, height; public static bool fullScreen; public static void SetResolution(int width, int height, bool fullscreen) => (Screen.width, Screen.height, fullScreen) = (width, height, fullscreen); }
	public enum RuntimePlatform { LinuxPlayer, WebGLPlayer }
	public static class Application { public static bool isPlaying = true; public static RuntimePlatform platform; }
	/// <summary>
	/// Any name gives a new shader here; Unity returns null for a shader it cannot find.
	/// </summary>
	public class Shader : Object { public static Shader Find(string name) => new() { name = name }; }
	public class MaterialPropertyBlock { readonly Dictionary<string, float> _floats = new(); public void SetFloat(string name, float value) => _floats[name] = value; public float GetFloat(string name) => _floats[name]; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public class PropertyAttribute : Attribute { }
	public class SerializeField : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	namespace Events { public class UnityEvent { Action _listeners; public void AddListener(Action call) => _listeners += call; public void Invoke() => _listeners?.Invoke(); } }

	namespace SceneManagement
	{
		public struct Scene { public string name; }
		/// <summary>
		/// The scene switches at once here, whereas Unity finishes loading on the next frame.
		/// </summary>
		public static class SceneManager { static Scene _active; public static void LoadScene(string name) => _active.name = name; public static Scene GetActiveScene() => _active; }
	}

	namespace Video { public class VideoPlayer : Component { public event Action<VideoPlayer> prepareCompleted; public void Prepare() => prepareCompleted?.Invoke(this); } }

	namespace Rendering { public class CommandBuffer { public List<PostProcessing.PropertySheet> blits = new(); } public struct RenderTargetIdentifier { } }

	namespace Rendering.PostProcessing
	{
		public class FloatParameter { public float value; public static implicit operator float(FloatParameter parameter) => parameter.value; }
		public class PostProcessEffectSettings { }
		public enum PostProcessEvent { AfterStack }
		public class PostProcessAttribute : Attribute { public PostProcessAttribute(Type renderer, PostProcessEvent eventType, string menuItem) { } }
		public abstract class PostProcessEffectRenderer<T> where T : PostProcessEffectSettings { public T settings; public abstract void Render(PostProcessRenderContext context); }
		public class PostProcessRenderContext { public CommandBuffer command; public RenderTargetIdentifier source, destination; public PropertySheetFactory propertySheets; }
		public class PropertySheetFactory { public PropertySheet Get(Shader shader) => new() { shader = shader }; }
		public class PropertySheet { public Shader shader; public MaterialPropertyBlock properties = new(); }
		public static class RuntimeUtilities { public static void BlitFullscreenTriangle(CommandBuffer command, RenderTargetIdentifier source, RenderTargetIdentifier destination, PropertySheet sheet, int pass) => command.blits.Add(sheet); }
		public class PostProcessVolume : MonoBehaviour { public PostProcessProfile profile; }
		public class PostProcessProfile { public List<PostProcessEffectSettings> settings = new(); public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings => (outSetting = settings.Find(s => s is T) as T) != null; }
	}
}

namespace Pixelplacement { public class DisplayObject : UnityEngine.MonoBehaviour { public void SetActive(bool value) => gameObject.SetActive(value); } }
namespace NaughtyAttributes { public class ButtonAttribute : System.Attribute { } }
