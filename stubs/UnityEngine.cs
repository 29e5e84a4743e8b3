// Stand-in for the Unity engine (UnityEngine), which is not on these machines: only the members
// that src/ and its example call. The scene graph, components, materials, textures, player
// preferences and the camera's render do the engine's work for real on the CPU; no shader runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static List<Object> sLoaded = new List<Object>();
        bool mDestroyed;

        public Object()
        {
            sLoaded.Add(this);
        }

        public static implicit operator bool(Object inObject)
        {
            return inObject != null && !inObject.mDestroyed;
        }

        /// <summary>
        /// Immediate here, where Unity waits for the end of the frame; a GameObject takes its
        /// children and components with it. The object is no longer loaded.
        /// </summary>
        public static void Destroy(Object inObject)
        {
            if (inObject == null)
                return;
            inObject.mDestroyed = true;
            sLoaded.Remove(inObject);
            Component component = inObject as Component;
            if (component != null)
                component.gameObject.mComponents.Remove(component);
            GameObject gameObject = inObject as GameObject;
            if (gameObject != null)
            {
                gameObject.transform.parent = null;
                foreach (Transform child in gameObject.transform.mChildren.ToArray())
                    Destroy(child.gameObject);
                GameObject.sScene.Remove(gameObject);
            }
        }

        /// <summary>
        /// The GameObjects and components of the scene's active objects, in the order they were made.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.sScene.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.mComponents.Cast<Object>().Prepend(go)).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> sScene = new List<GameObject>();
        internal List<Component> mComponents = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string inName)
        {
            name = inName;
            transform = AddComponent<Transform>();
            sScene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool inActive)
        {
            activeSelf = inActive;
        }

        /// <summary>
        /// A name, or a path such as "UI/Canvas" whose last parts must be the object's own parents.
        /// Active objects only.
        /// </summary>
        public static GameObject Find(string inName)
        {
            string[] parts = inName.Split('/');
            foreach (GameObject go in FindObjectsOfType<GameObject>())
            {
                Transform t = go.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == parts[i])
                {
                    t = t.parent;
                    --i;
                }
                if (i < 0)
                    return go;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds the components that RequireComponent asks for first, as the editor does.
        /// </summary>
        public Component AddComponent(Type inType)
        {
            foreach (RequireComponent require in inType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!mComponents.Any(c => require.m_Type0.IsInstanceOfType(c)))
                    AddComponent(require.m_Type0);
            }
            // QCARBehaviour's constructor is private, as the engine allows.
            Component component = (Component)Activator.CreateInstance(inType, true);
            component.gameObject = this;
            mComponents.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return transform.GetComponentsInChildren<T>(includeInactive);
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each MonoBehaviour of this object; a
        /// behaviour without it is skipped.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in mComponents.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (component is MonoBehaviour && method != null && component)
                    method.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// This object and its children, depth first; objects that are inactive, or under an
        /// inactive parent, only when includeInactive is true.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            if (includeInactive || gameObject.activeInHierarchy)
            {
                found.AddRange(gameObject.mComponents.OfType<T>());
                foreach (Transform child in transform.mChildren)
                    found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
            }
            return found.ToArray();
        }
    }

    public class Transform : Component
    {
        Transform mParent;
        internal List<Transform> mChildren = new List<Transform>();

        public Transform parent
        {
            get { return mParent; }
            set
            {
                if (mParent != null)
                    mParent.mChildren.Remove(this);
                mParent = value;
                if (mParent != null)
                    mParent.mChildren.Add(this);
            }
        }

        public Transform FindChild(string inName)
        {
            return mChildren.FirstOrDefault(child => child.gameObject.name == inName);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the coroutine to its end at once; every yield is one frame that has already passed.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
            while (routine.MoveNext())
            {
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] mMaterials = new Material[1];

        public Material sharedMaterial
        {
            get { return mMaterials[0]; }
            set { mMaterials = new Material[] { value }; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])mMaterials.Clone(); }
            set { mMaterials = (Material[])value.Clone(); }
        }

        /// <summary>
        /// The first use makes this renderer its own copy of the shared material.
        /// </summary>
        public Material material
        {
            get { return Own(0); }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < mMaterials.Length; ++i)
                    Own(i);
                return sharedMaterials;
            }
        }

        Material Own(int i)
        {
            if (mMaterials[i] != null && mMaterials[i].mOwner != this)
                mMaterials[i] = new Material(mMaterials[i]) { mOwner = this };
            return mMaterials[i];
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Shader : Object
    {
        public string name;

        /// <summary>
        /// The shader programs are art and are not rebuilt: any name gives a shader that carries it.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        internal Renderer mOwner;
        Dictionary<string, float> mFloats = new Dictionary<string, float>();
        Dictionary<string, Color> mColors = new Dictionary<string, Color>();

        public Shader shader;
        public Texture mainTexture;

        public Material(Shader inShader)
        {
            shader = inShader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            mFloats = new Dictionary<string, float>(source.mFloats);
            mColors = new Dictionary<string, Color>(source.mColors);
        }

        public void SetFloat(string propertyName, float value)
        {
            mFloats[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            float value;
            mFloats.TryGetValue(propertyName, out value);
            return value;
        }

        public void SetColor(string propertyName, Color color)
        {
            mColors[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            Color color;
            mColors.TryGetValue(propertyName, out color);
            return color;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum TextureFormat
    {
        RGB24 = 3,
    }

    /// <summary>
    /// Pixels in rows from the bottom up, (0,0) at the bottom left, as in Unity. What the camera
    /// draws is the applied copy, as a GPU holds it.
    /// </summary>
    public class Texture : Object
    {
        public int width;
        public int height;
        protected Color[] mPixels;
        internal Color[] mDrawn;

        protected void Resize(int inWidth, int inHeight)
        {
            width = inWidth;
            height = inHeight;
            mPixels = mDrawn = new Color[inWidth * inHeight];
        }

        public Color GetPixel(int x, int y)
        {
            return mPixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            mPixels[y * width + x] = color;
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Resize(width, height);
            mDrawn = null;
        }

        public void Apply()
        {
            mDrawn = (Color[])mPixels.Clone();
        }

        /// <summary>
        /// Copies the source rectangle of the active RenderTexture to (destX, destY) of this one.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; ++y)
                for (int x = 0; x < (int)source.width; ++x)
                    SetPixel(destX + x, destY + y, RenderTexture.active.GetPixel((int)source.x + x, (int)source.y + y));
        }

        public byte[] EncodeToJPG()
        {
            MemoryStream stream = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WriteJpg(Rgb(), width, height, StbImageWriteSharp.ColorComponents.RedGreenBlue, stream, 75);
            return stream.ToArray();
        }

        public byte[] EncodeToPNG()
        {
            MemoryStream stream = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(Rgb(), width, height, StbImageWriteSharp.ColorComponents.RedGreenBlue, stream);
            return stream.ToArray();
        }

        // Image files hold their rows from the top down.
        byte[] Rgb()
        {
            byte[] rgb = new byte[width * height * 3];
            for (int y = 0; y < height; ++y)
                for (int x = 0; x < width; ++x)
                {
                    Color c = GetPixel(x, height - 1 - y);
                    int i = (y * width + x) * 3;
                    rgb[i] = (byte)Math.Round(Mathf.Clamp01(c.r) * 255);
                    rgb[i + 1] = (byte)Math.Round(Mathf.Clamp01(c.g) * 255);
                    rgb[i + 2] = (byte)Math.Round(Mathf.Clamp01(c.b) * 255);
                }
            return rgb;
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
            Resize(width, height);
        }
    }

    public struct WebCamDevice
    {
        public string name;
        public bool isFrontFacing;
    }

    /// <summary>
    /// The phone's two cameras. A playing camera shows the picture file that the setting
    /// <see cref="picture"/> names, blank (640x480) without one.
    /// </summary>
    public class WebCamTexture : Texture
    {
        public static string picture = System.Environment.GetEnvironmentVariable("CAMERA_PICTURE");

        public static WebCamDevice[] devices = new WebCamDevice[]
        {
            new WebCamDevice { name = "Back Camera", isFrontFacing = false },
            new WebCamDevice { name = "Front Camera", isFrontFacing = true },
        };

        public string deviceName;
        public bool isPlaying;

        public WebCamTexture(string deviceName)
        {
            this.deviceName = deviceName;
            Resize(640, 480);
        }

        public void Play()
        {
            if (!string.IsNullOrEmpty(picture))
            {
                StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(picture),
                    StbImageSharp.ColorComponents.RedGreenBlue);
                Resize(image.Width, image.Height);
                for (int y = 0; y < height; ++y)
                    for (int x = 0; x < width; ++x)
                    {
                        int i = ((height - 1 - y) * width + x) * 3;
                        SetPixel(x, y, new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f));
                    }
            }
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Camera : Behaviour
    {
        public RenderTexture targetTexture;

        /// <summary>
        /// The first active camera tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
        }

        /// <summary>
        /// The renderer's stand-in: no shader runs; each enabled renderer's main texture is drawn
        /// over the whole target texture, scaled.
        /// </summary>
        public void Render()
        {
            foreach (Renderer ren in FindObjectsOfType<Renderer>())
            {
                Material material = ren.sharedMaterial;
                if (!ren.enabled || material == null || material.mainTexture == null || material.mainTexture.mDrawn == null)
                    continue;
                Texture source = material.mainTexture;
                for (int y = 0; y < targetTexture.height; ++y)
                    for (int x = 0; x < targetTexture.width; ++x)
                        targetTexture.SetPixel(x, y, source.mDrawn[y * source.height / targetTexture.height * source.width
                            + x * source.width / targetTexture.width]);
            }
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Max(0f, Math.Min(1f, value));
        }
    }

    /// <summary>
    /// Saved in a file that the setting <see cref="path"/> names (PLAYERPREFS, else PlayerPrefs.txt
    /// in the working directory), a "key TAB value" line each, so saved values outlive a run.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string path = System.Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

        static Dictionary<string, float> Load()
        {
            Dictionary<string, float> prefs = new Dictionary<string, float>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split('\t');
                    prefs[pair[0]] = float.Parse(pair[1], CultureInfo.InvariantCulture);
                }
            }
            return prefs;
        }

        public static bool HasKey(string key)
        {
            return Load().ContainsKey(key);
        }

        public static float GetFloat(string key)
        {
            float value;
            Load().TryGetValue(key, out value);
            return value;
        }

        public static void SetFloat(string key, float value)
        {
            Dictionary<string, float> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(pair => pair.Key + "\t" + pair.Value.ToString("R", CultureInfo.InvariantCulture)));
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Every loaded object of the type, scene or not, until it is destroyed.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.sLoaded.OfType<T>().ToArray();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        Android = 11,
    }

    public static class Application
    {
        /// <summary>
        /// The stand-in plays the phone.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string bundleIdentifier = System.Environment.GetEnvironmentVariable("BUNDLE_IDENTIFIER") ?? "com.example.fxcamera";

        /// <summary>
        /// There is no browser or store here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Opening URL " + url);
        }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 480;
    }

    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        FaceUp,
        FaceDown,
    }

    public static class Input
    {
        public static DeviceOrientation deviceOrientation = DeviceOrientation.Unknown;
    }

    public static class Handheld
    {
        /// <summary>
        /// The console shows no spinner; it says that the phone would stop it.
        /// </summary>
        public static void StopActivityIndicator()
        {
            Console.WriteLine("Activity indicator stopped");
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> mListeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            mListeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in mListeners.ToArray())
                call(arg0);
        }
    }
}
