// The start: does Unity's part for the scripts of src/ and no more. It builds the scene in code as
// the Unity scene would hold it, calls Awake then Start, then reads the user's input from stdin, a
// line each, and prints what the screen shows after each line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// The argument is the picture file that the camera shows.
    /// </summary>
    static void Main(string[] args)
    {
        // The picture is set before LoadScene because WebCameraScript.Start plays the camera
        // during LoadScene, and Play reads the picture file at that moment.
        if (args.Length > 0)
            WebCamTexture.picture = args[0];
        LoadScene();
        Console.WriteLine(ShowScreen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
                continue;
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                // Commands that run through reflection arrive wrapped in
                // TargetInvocationException, so the inner exception's message is printed. A failed
                // line is reported, the screen is still printed, and the loop goes on.
                Console.WriteLine("Cannot do \"" + line + "\": " + (e.InnerException ?? e).Message);
            }
            Console.WriteLine(ShowScreen());
        }
    }

    /// <summary>
    /// Setting transform.parent links the child into its parent's list, which lets the path lookups
    /// such as "UI/Canvas/FilterName" match it.
    /// </summary>
    static GameObject Child(GameObject inParent, string inName)
    {
        GameObject child = new GameObject(inName);
        child.transform.parent = inParent.transform;
        return child;
    }

    public static void LoadScene()
    {
        // Clears any earlier scene so that a repeated call starts fresh. Destroying a parent takes
        // its children with it, and a second Destroy of an object already gone does no harm.
        foreach (GameObject old in UnityEngine.Object.FindObjectsOfType<GameObject>())
            UnityEngine.Object.Destroy(old);

        GameObject webCam = new GameObject("WebCam");
        webCam.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
        webCam.AddComponent<WebCameraScript>();

        GameObject canvas = Child(new GameObject("UI"), "Canvas");
        // One slider is made for the largest range count of any filter, so every filter has a
        // slider for each of its ranges. For filters with 0, 2 and 3 ranges, three sliders are
        // made, and ShowFilter hides the ones a filter does not use.
        int sliders = new FxShaderUtil().ShaderPropList.Cast<FxShaderProperty>().Max(prop => prop.RangeList.Count);
        for (int i = 0; i < sliders; ++i)
        {
            Slider slider = Child(canvas, "Slider" + i).AddComponent<Slider>();
            Ranger ranger = Child(slider.gameObject, "Ranger").AddComponent<Ranger>();
            // The lambda drops the value, so Ranger is only told that its slider changed.
            slider.onValueChanged.AddListener(value => ranger.OnSliderChage());
        }
        // The FilterName Text must exist before Start, since ShowFilter writes the filter's name
        // into it.
        Child(canvas, "FilterName").AddComponent<Text>();

        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("EventHandler").AddComponent<EventHandler>();

        // What a Vuforia scene holds for the AR scripts; QCARBehaviour brings its Camera.
        GameObject arCamera = new GameObject("ARCamera");
        arCamera.AddComponent<QCARBehaviour>();
        arCamera.AddComponent<ComponentFactoryStarterBehaviour>();

        GameObject target = new GameObject("ImageTarget");
        // "track poster STATUS" finds this behaviour by this name.
        target.AddComponent<ImageTargetBehaviour>().TrackableName = "poster";
        target.AddComponent<MeshRenderer>();
        target.AddComponent<MeshFilter>();
        target.AddComponent<TurnOffBehaviour>();
        target.AddComponent<WireframeTrackableEventHandler>();
        // The content waits hidden until its target is found.
        GameObject content = Child(target, "Content");
        content.AddComponent<MeshRenderer>().enabled = false;
        content.AddComponent<Collider>().enabled = false;
        content.AddComponent<WireframeBehaviour>().enabled = false;

        GameObject word = new GameObject("Word");
        word.AddComponent<WordBehaviour>().TrackableName = "hello";
        word.AddComponent<TurnOffWordBehaviour>();
        word.AddComponent<MeshRenderer>();
        Child(word, "Text").AddComponent<MeshRenderer>();

        GameObject occluder = new GameObject("Occluder");
        // ShowScreen prints the shader name of each slot, so any change to these two slots shows
        // on the screen.
        occluder.AddComponent<MeshRenderer>().sharedMaterials = new Material[] {
            new Material(Shader.Find("Diffuse")), new Material(Shader.Find("Diffuse")) };
        occluder.AddComponent<MaskOutBehaviour>().maskMaterial = new Material(Shader.Find("DepthMask"));

        // Objects are passed in the order they were made. Every Awake runs before any Start.
        AwakeAndStart(UnityEngine.Object.FindObjectsOfType<GameObject>());

        // The phone's screen is as large as the camera's picture.
        Texture picture = WebCameraScript.GetRenderer().sharedMaterial.mainTexture;
        Screen.width = picture.width;
        Screen.height = picture.height;
    }

    /// <summary>
    /// As Unity does for objects that a scene loads: every Awake, then every Start.
    /// </summary>
    public static void AwakeAndStart(params GameObject[] inObjects)
    {
        foreach (GameObject go in inObjects)
            go.SendMessage("Awake");
        foreach (GameObject go in inObjects)
            go.SendMessage("Start");
    }

    /// <summary>
    /// An EventHandler method name is invoked as its button does; "slider N VALUE" moves the Nth
    /// visible slider; "orientation NAME" turns the phone; "track NAME STATUS" is the tracker's report.
    /// </summary>
    public static void Do(string inLine)
    {
        // Words are split on single spaces, so a double space gives an empty word, and a parse of
        // it fails.
        string[] words = inLine.Split(' ');
        switch (words[0])
        {
            case "slider":
                // Hidden sliders are left out, so N counts visible sliders only. With a two-range
                // filter, "slider 2 0.5" throws.
                Slider[] sliders = GameObject.Find("UI/Canvas").GetComponentsInChildren<Slider>();
                int index = int.Parse(words[1]);
                if (index >= sliders.Length)
                    throw new ArgumentException("this filter shows " + sliders.Length + " sliders");
                // The slider clamps the value into its range and fires onValueChanged, reaching
                // Ranger, only when the value actually changes.
                sliders[index].value = float.Parse(words[2], CultureInfo.InvariantCulture);
                break;
            case "orientation":
                // Enum.Parse is case-sensitive here, and an unknown name throws.
                Input.deviceOrientation = (DeviceOrientation)Enum.Parse(typeof(DeviceOrientation), words[1]);
                break;
            case "track":
                // Only active trackables are searched. First throws when no name matches.
                UnityEngine.Object.FindObjectsOfType<TrackableBehaviour>().First(t => t.TrackableName == words[1])
                    .OnTrackerUpdate((TrackableBehaviour.Status)Enum.Parse(typeof(TrackableBehaviour.Status), words[2]));
                break;
            default:
                // With Type.EmptyTypes, only public methods without parameters are found.
                // OnChangeFilter, which takes a bool, cannot be reached this way.
                MethodInfo button = typeof(EventHandler).GetMethod(words[0], Type.EmptyTypes);
                if (button == null)
                    throw new ArgumentException("no such button or input");
                button.Invoke(GameObject.Find("EventHandler").GetComponent<EventHandler>(), null);
                break;
        }
    }

    public static string ShowScreen()
    {
        StringBuilder screen = new StringBuilder();
        // sharedMaterial is read so that no new copy is made. After Start it is already the
        // renderer's own material.
        Material material = WebCameraScript.GetRenderer().sharedMaterial;
        screen.AppendLine("Filter: " + GameObject.Find("UI/Canvas/FilterName").GetComponent<Text>().text
            + " (" + material.shader.name + ")");
        Slider[] sliders = GameObject.Find("UI/Canvas").GetComponentsInChildren<Slider>();
        for (int i = 0; i < sliders.Length; ++i)
        {
            // _PropertyName is the one that SetRanger last gave this slider.
            string property = sliders[i].GetComponentsInChildren<Ranger>()[0]._PropertyName;
            // The slider's value and the material's float are printed side by side, so a mismatch
            // shows. A property never set reads as 0.
            screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "  slider {0}: {1} = {2} ({3} to {4}), material {5}",
                i, property, sliders[i].value, sliders[i].minValue, sliders[i].maxValue, material.GetFloat(property)));
        }
        screen.AppendLine("Camera: " + ((WebCamTexture)material.mainTexture).deviceName + ", flash "
            + (GameObject.Find("WebCam").GetComponent<WebCameraScript>().isFlashOn ? "on" : "off")
            + ", orientation " + Input.deviceOrientation);

        GameObject target = GameObject.Find("ImageTarget");
        screen.AppendLine("AR: " + target.GetComponent<TrackableBehaviour>().TrackableName + " content "
            + (GameObject.Find("ImageTarget/Content").GetComponent<Renderer>().enabled ? "shown" : "hidden")
            + ", plane " + (target.GetComponent<MeshRenderer>() == null && target.GetComponent<MeshFilter>() == null ? "removed" : "kept")
            + "; word renderer " + (GameObject.Find("Word").GetComponent<MeshRenderer>() == null ? "removed" : "kept")
            + ", text " + (GameObject.Find("Word/Text") == null ? "removed" : "kept")
            + "; occluder slots " + string.Join(", ", GameObject.Find("Occluder").GetComponent<Renderer>().sharedMaterials.Select(m => m.shader.name)));
        return screen.ToString();
    }
}
