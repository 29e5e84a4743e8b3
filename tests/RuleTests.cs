/*
 * Checks the rules the jobs rest on: stored defaults, exact shader lookup, and per-filter saved
 * values. Resets and slider events must touch only what they should. The picture turns by
 * orientation, and the prefab scripts behave with and without a QCARBehaviour in the scene, or a
 * trackable on the object.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : SceneTest
{
    const string Blend = "CameraFilterPack/Blend2Camera_Blend";
    /// <summary>
    /// Two Lefts from the first filter: the first wraps to Blend, the last, and the second lands on
    /// Blood just before it.
    /// </summary>
    const string Blood = "CameraFilterPack/AAA_Blood";

    [Fact]
    public void FirstReadStoresTheDefaultAndLaterReadsKeepIt()
    {
        // The first read stores 2, so the second read, offering 3, still returns 2; colours keep
        // their first default the same way.
        Assert.Equal(2f, FxPlayerPref.GetRange("S", "_P", 2f));
        Assert.Equal(2f, FxPlayerPref.GetRange("S", "_P", 3f));
        Color tint = new Color(0.8f, 1f, 0.7f);
        Assert.Equal(tint, FxPlayerPref.GetColor("S", "_C", tint));
        Assert.Equal(tint, FxPlayerPref.GetColor("S", "_C", new Color(0, 0, 0)));
    }

    [Fact]
    public void FindGivesTheEntryOrNull()
    {
        FxShaderUtil util = new FxShaderUtil();
        Assert.Equal("Dusk", util.Find("Custom/bleaching").GetUiName());
        // Names must match exactly, so a change of case gives null.
        Assert.Null(util.Find("custom/bleaching"));
    }

    [Fact]
    public void ChangingFilterKeepsTheOtherFiltersSavedValues()
    {
        Example.Do("OnButtonClick_Left");
        Example.Do("OnButtonClick_Left");
        // Slider 0 holds 5 for Blood when the view moves to Blend. Blood keeps its 5, and Blend's
        // key and material stay at 0 rather than taking the old slider value.
        Example.Do("slider 0 5");
        // Blend's range of 0 to 1 clamps the slider on the way.
        Example.Do("OnButtonClick_Right");
        Assert.Equal(5f, Saved(Blood, "_Value"));
        Assert.Equal(0f, Saved(Blend, "_Value"));
        Assert.Equal(0f, Material.GetFloat("_Value"));
    }

    [Fact]
    public void ResetLeavesHiddenSlidersAlone()
    {
        Example.Do("OnButtonClick_Left");
        Example.Do("OnButtonClick_Left");
        // Slider 5 is shown for Blood but not under Blend, so Reset while Blend is shown must
        // leave Blood's _Value5 at 5.
        Example.Do("slider 5 5");
        Example.Do("OnButtonClick_Right");
        Example.Do("OnButtonClick_Reset");
        Assert.Equal(5f, Saved(Blood, "_Value5"));
    }

    [Fact]
    public void SliderEventWithoutAChangeSavesNothing()
    {
        Example.Do("OnButtonClick_Left");
        // Written while the slider still shows the 0 read when Blend appeared. Calling the handler
        // with the slider unmoved must not write that 0 over 0.9.
        PlayerPrefs.SetFloat(Blend + "_Value", 0.9f);
        Sliders[0].GetComponentsInChildren<Ranger>()[0].OnSliderChage();
        Assert.Equal(0.9f, Saved(Blend, "_Value"));
    }

    [Theory]
    [InlineData(DeviceOrientation.LandscapeRight, 31, 15)]
    [InlineData(DeviceOrientation.LandscapeLeft, 0, 0)]
    public void PictureTurnsByOrientationAndSavesAsPng(DeviceOrientation inOrientation, int inX, int inY)
    {
        // PNG is lossless, so the checked pixel is compared byte for byte.
        EventHandler.bSavePictureAsJpg = false;
        Input.deviceOrientation = inOrientation;
        Example.Do("OnButtonClick_Cam");
        string path = Assert.Single(Directory.GetFiles(Path.Combine(Folder, "Pictures", "Fx Pictures"), "FxCamera*.png"));
        StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(path), StbImageSharp.ColorComponents.RedGreenBlue);
        // In landscape the shape stays 32x16. LandscapeRight turns it half round, moving red to
        // the top right (31, 15), and LandscapeLeft leaves it as shot.
        Assert.Equal(new int[] { 32, 16 }, new int[] { image.Width, image.Height });
        // The picture's red bottom left, at (inX, inY) counted from the bottom.
        int i = ((15 - inY) * 32 + inX) * 3;
        Assert.Equal(new byte[] { 255, 0, 0 }, new byte[] { image.Data[i], image.Data[i + 1], image.Data[i + 2] });
        Assert.Contains("Media scanner indexed " + path + " (image/png)", Printed.ToString());
    }

    static GameObject Make(string inName, params Type[] inComponents)
    {
        GameObject made = new GameObject(inName);
        foreach (Type component in inComponents)
            made.AddComponent(component);
        return made;
    }

    [Fact]
    public void WithoutQCARThePrefabScriptsChangeNothing()
    {
        // Takes ARCamera's QCARBehaviour out of the scene before the new objects start.
        UnityEngine.Object.Destroy(GameObject.Find("ARCamera"));
        GameObject plane = Make("Plane", typeof(MeshRenderer), typeof(MeshFilter), typeof(TurnOffBehaviour));
        GameObject word = Make("Word2", typeof(MeshRenderer), typeof(TurnOffWordBehaviour));
        new GameObject("Text").transform.parent = word.transform;
        GameObject occluder = Make("Occluder2", typeof(MeshRenderer), typeof(MaskOutBehaviour));
        // A material of its own shows whether the occluder's slot was replaced by the mask.
        Material own = new Material(Shader.Find("Diffuse"));
        occluder.GetComponent<Renderer>().sharedMaterial = own;
        occluder.GetComponent<MaskOutBehaviour>().maskMaterial = new Material(Shader.Find("DepthMask"));
        Example.AwakeAndStart(plane, word, occluder);
        Assert.NotNull(plane.GetComponent<MeshRenderer>());
        Assert.NotNull(plane.GetComponent<MeshFilter>());
        Assert.NotNull(word.GetComponent<MeshRenderer>());
        Assert.NotNull(word.transform.FindChild("Text"));
        Assert.Same(own, occluder.GetComponent<Renderer>().sharedMaterial);
    }

    [Fact]
    public void WithQCARAWordWithoutTextAndASingleSlotAreHandled()
    {
        // ARCamera stays, so QCAR runs. A word with no Text child still loses its renderer, and a
        // single-slot occluder takes the mask.
        GameObject word = Make("Word2", typeof(MeshRenderer), typeof(TurnOffWordBehaviour));
        GameObject occluder = Make("Occluder2", typeof(MeshRenderer), typeof(MaskOutBehaviour));
        occluder.GetComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Diffuse"));
        Material mask = occluder.GetComponent<MaskOutBehaviour>().maskMaterial = new Material(Shader.Find("DepthMask"));
        Example.AwakeAndStart(word, occluder);
        Assert.Null(word.GetComponent<MeshRenderer>());
        Assert.Same(mask, occluder.GetComponent<Renderer>().sharedMaterial);
    }

    [Fact]
    public void WireframeHandlerWithoutATrackableDoesNothing()
    {
        GameObject loose = Make("Loose", typeof(WireframeTrackableEventHandler));
        GameObject child = Make("Child", typeof(MeshRenderer));
        child.transform.parent = loose.transform;
        // With no TrackableBehaviour on the object, starting the handler leaves the child's
        // renderer enabled.
        Example.AwakeAndStart(loose);
        Assert.True(child.GetComponent<Renderer>().enabled);
    }
}
