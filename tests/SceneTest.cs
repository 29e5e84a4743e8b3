using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene, the saved values and the console are one per process, as on the phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scene anew for each test, with its own saved values, storage folder and
/// camera picture, and keeps what the program prints.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string Folder = Directory.CreateTempSubdirectory("fx").FullName;
    protected readonly StringWriter Printed = new StringWriter();
    readonly TextWriter mConsole = Console.Out;

    protected SceneTest()
    {
        PlayerPrefs.path = Path.Combine(Folder, "prefs.txt");
        Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Folder);
        Input.deviceOrientation = DeviceOrientation.Unknown;
        EventHandler.bSavePictureAsJpg = true;
        // 32x16, a colour a quarter: red at the bottom left, green at the bottom right, blue and
        // white above them.
        Texture2D picture = new Texture2D(32, 16, TextureFormat.RGB24, false);
        for (int y = 0; y < 16; ++y)
            for (int x = 0; x < 32; ++x)
                picture.SetPixel(x, y, y < 8 ? (x < 16 ? new Color(1, 0, 0) : new Color(0, 1, 0)) : (x < 16 ? new Color(0, 0, 1) : new Color(1, 1, 1)));
        WebCamTexture.picture = Path.Combine(Folder, "picture.png");
        File.WriteAllBytes(WebCamTexture.picture, picture.EncodeToPNG());
        Console.SetOut(Printed);
        Example.LoadScene();
    }

    public void Dispose()
    {
        Console.SetOut(mConsole);
        Directory.Delete(Folder, true);
    }

    protected static Material Material
    {
        get { return WebCameraScript.GetRenderer().sharedMaterial; }
    }

    protected static Slider[] Sliders
    {
        get { return GameObject.Find("UI/Canvas").GetComponentsInChildren<Slider>(); }
    }

    protected static float Saved(string inShaderName, string inPropName)
    {
        return PlayerPrefs.GetFloat(inShaderName + inPropName);
    }
}
