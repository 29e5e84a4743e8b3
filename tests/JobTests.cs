/*
 * Drives the example's scene from end to end. Each test sends input lines through Example.Do: a
 * button handler's name, or a command such as "slider index value", "orientation", or "track name
 * status". It then checks the material, the sliders, PlayerPrefs, the files written and what was
 * printed. SceneTest reloads the scene before each test with its own prefs file, storage folder
 * and 32x16 camera picture. Saved reads the PlayerPrefs key made of shader name and property name
 * joined.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of ../shared/JOBS.md, through the example's scene and its input lines.
/// </summary>
public class JobTests : SceneTest
{
    /// <summary>
    /// The last filter of the list, so one Left from the first filter wraps to it; its saved keys
    /// start with this name.
    /// </summary>
    const string Blend = "CameraFilterPack/Blend2Camera_Blend";

    [Fact]
    public void ShowsTheBackCameraThroughTheFirstFilter()
    {
        // The scene opens on the playing back camera under the first filter. Sliders counts only
        // active sliders, so empty means every slider is hidden.
        WebCamTexture camera = (WebCamTexture)Material.mainTexture;
        Assert.Equal("Back Camera", camera.deviceName);
        Assert.True(camera.isPlaying);
        Assert.Equal("Custom/colorBlindnessEffect", Material.shader.name);
        Assert.Equal("Color Blindness", GameObject.Find("UI/Canvas/FilterName").GetComponent<Text>().text);
        Assert.Empty(Sliders);
    }

    [Fact]
    public void StepsThroughTheFiltersAndWrapsAtBothEnds()
    {
        // Trace: Right from the first filter gives the second, sketch2. Two Lefts return to the
        // first and then wrap to the last, Blend. One Right from Blend wraps back to the first.
        Example.Do("OnButtonClick_Right");
        Assert.Equal("Custom/sketch2", Material.shader.name);
        Example.Do("OnButtonClick_Left");
        Example.Do("OnButtonClick_Left");
        Assert.Equal(Blend, Material.shader.name);
        Slider slider = Assert.Single(Sliders);
        Ranger ranger = slider.GetComponentsInChildren<Ranger>()[0];
        Assert.Equal(Blend, ranger._ShaderName);
        Assert.Equal("_Value", ranger._PropertyName);
        Assert.Equal(new float[] { 0f, 1f, 0f }, new float[] { slider.minValue, slider.maxValue, slider.value });
        // The key already exists because the first read of an absent key stores the default.
        Assert.True(PlayerPrefs.HasKey(Blend + "_Value"));
        Example.Do("OnButtonClick_Right");
        Assert.Equal("Custom/colorBlindnessEffect", Material.shader.name);
    }

    [Fact]
    public void SliderValueGoesOnTheMaterialAndOutlivesARestart()
    {
        Example.Do("OnButtonClick_Left");
        // The first number picks the slider by index and the second is its value.
        Example.Do("slider 0 0.7");
        Assert.Equal(0.7f, Material.GetFloat("_Value"));
        Assert.Equal(0.7f, Saved(Blend, "_Value"));
        // The reload keeps the prefs file in Folder, so showing Blend again reads 0.7 back into
        // the slider and onto the material.
        Example.LoadScene();
        Example.Do("OnButtonClick_Left");
        Assert.Equal(0.7f, Sliders[0].value);
        Assert.Equal(0.7f, Material.GetFloat("_Value"));
    }

    [Fact]
    public void ResetPutsTheDefaultBack()
    {
        Example.Do("OnButtonClick_Left");
        Example.Do("slider 0 0.7");
        Example.Do("OnButtonClick_Reset");
        Assert.Equal(0f, Sliders[0].value);
        Assert.Equal(0f, Material.GetFloat("_Value"));
        Assert.Equal(0f, Saved(Blend, "_Value"));
    }

    [Fact]
    public void TakesAPictureTurnedForPortrait()
    {
        Example.Do("orientation Portrait");
        // Counting every loaded texture before and after the tap shows the capture leaves none
        // behind.
        int loaded = Resources.FindObjectsOfTypeAll<Texture>().Length;
        Example.Do("OnButtonClick_Cam");
        // The shot, and the picture turned from it, are destroyed once it is saved.
        Assert.Equal(loaded, Resources.FindObjectsOfTypeAll<Texture>().Length);
        // Pictures go under EXTERNAL_STORAGE, which is Folder here. In portrait the 32x16 camera
        // picture comes out 16x32, turned a quarter.
        string path = Assert.Single(Directory.GetFiles(Path.Combine(Folder, "Pictures", "Fx Pictures"), "FxCamera*.jpg"));
        // Decoded as RGB, three bytes a pixel with the top row first, so Data[0..2] is the
        // top-left pixel; JPEG is lossy, hence the loose bounds on red.
        StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(path), StbImageSharp.ColorComponents.RedGreenBlue);
        Assert.Equal(new int[] { 16, 32 }, new int[] { image.Width, image.Height });
        // The picture's bottom left (red) lands at (0, 31), the file's first pixel.
        Assert.True(image.Data[0] > 200 && image.Data[1] < 60 && image.Data[2] < 60);
        Assert.Contains("Media scanner indexed " + path + " (image/jpg)", Printed.ToString());
        // A second tap a few frames later, in the same second, keeps the first picture.
        System.Threading.Thread.Sleep(50);
        Example.Do("OnButtonClick_Cam");
        Assert.Equal(2, Directory.GetFiles(Path.GetDirectoryName(path)).Length);
    }

    [Fact]
    public void SwitchesToTheFrontCamera()
    {
        // Held so the back camera can be checked after the switch.
        WebCamTexture back = (WebCamTexture)Material.mainTexture;
        Example.Do("OnButtonClick_CameraDirection");
        WebCamTexture front = (WebCamTexture)Material.mainTexture;
        Assert.Equal("Front Camera", front.deviceName);
        Assert.True(front.isPlaying);
        Assert.False(back.isPlaying);
        // Like a saved shot, the stopped camera's texture is destroyed, not left loaded.
        Assert.False(back);
    }

    [Fact]
    public void FlashLightsAndGoesOut()
    {
        WebCameraScript script = GameObject.Find("WebCam").GetComponent<WebCameraScript>();
        Example.Do("OnButtonClick_CameraFlash");
        Assert.True(script.isFlashOn);
        // EndsWith checks that each tap's torch line is the latest thing printed.
        Assert.EndsWith("Torch on\n", Printed.ToString());
        Example.Do("OnButtonClick_CameraFlash");
        Assert.False(script.isFlashOn);
        Assert.EndsWith("Torch off\n", Printed.ToString());
    }

    [Fact]
    public void NoAdsOpensTheStorePage()
    {
        Example.Do("OnButtonClick_NoAds");
        Assert.Contains("market://details?id=" + Application.bundleIdentifier, Printed.ToString());
    }

    [Fact]
    public void TrackedTargetShowsItsContentAndLostHidesIt()
    {
        GameObject content = GameObject.Find("ImageTarget/Content");
        // An inactive child with a disabled renderer checks that tracking reaches inactive
        // children as well.
        GameObject hidden = new GameObject("Hidden");
        hidden.transform.parent = content.transform;
        hidden.AddComponent<MeshRenderer>().enabled = false;
        hidden.SetActive(false);
        // TRACKED enables the content's renderer, collider and wireframe and the hidden child's
        // renderer. NOT_FOUND disables all four, and each change is printed with the trackable's
        // name.
        Example.Do("track poster TRACKED");
        Assert.True(content.GetComponent<Renderer>().enabled && content.GetComponent<Collider>().enabled
            && content.GetComponent<WireframeBehaviour>().enabled && hidden.GetComponent<Renderer>().enabled);
        Assert.Contains("Trackable poster found", Printed.ToString());
        Example.Do("track poster NOT_FOUND");
        Assert.False(content.GetComponent<Renderer>().enabled || content.GetComponent<Collider>().enabled
            || content.GetComponent<WireframeBehaviour>().enabled || hidden.GetComponent<Renderer>().enabled);
        Assert.Contains("Trackable poster lost", Printed.ToString());
    }

    [Fact]
    public void PrefabScriptsDoTheirWorkWhileQCARRuns()
    {
        GameObject target = GameObject.Find("ImageTarget");
        // While ARCamera's QCARBehaviour is in the scene, the prefab scripts remove the target's
        // mesh parts and the word's renderer and Text child. They also fill every material slot of
        // the occluder with its mask material.
        Assert.Null(target.GetComponent<MeshRenderer>());
        Assert.Null(target.GetComponent<MeshFilter>());
        Assert.Null(GameObject.Find("Word").GetComponent<MeshRenderer>());
        Assert.Null(GameObject.Find("Word").transform.FindChild("Text"));
        Material mask = GameObject.Find("Occluder").GetComponent<MaskOutBehaviour>().maskMaterial;
        Assert.Equal(new Material[] { mask, mask }, GameObject.Find("Occluder").GetComponent<Renderer>().sharedMaterials);
        Assert.IsType<VuforiaBehaviourComponentFactory>(BehaviourComponentFactory.Instance);
        QCARBehaviour qcar = GameObject.Find("ARCamera").GetComponent<QCARBehaviour>();
        // The field is protected on the base class, so reflection reads it through that type with
        // non-public instance flags.
        Assert.IsType<AndroidUnityPlayer>(typeof(QCARAbstractBehaviour)
            .GetField("mAndroidUnityPlayer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(qcar));
    }
}
