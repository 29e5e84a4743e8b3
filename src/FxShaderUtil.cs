/*
 * Builds a catalogue of image-effect shaders keyed by shader path. Each entry pairs the path with
 * a display label and, for many shaders, a set of named numeric ranges and colours stored on an
 * FxShaderProperty. The constructor runs Init, which calls createShaderProp once per shader.
 * createShaderProp appends the new object to ShaderPropList and hands it back, so Init can attach
 * AddRange and AddColor entries to it. Find later scans that list for an exact shader path.
 * Because all of this happens during construction, each FxShaderUtil instance holds its own
 * freshly built list, in the order Init registers the entries.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
///  Fx Shader Utility
/// </summary>
public class FxShaderUtil 
{
    #region public


    /// <summary>
    ///  FX Shader Properties Array
    /// </summary>
    public ArrayList ShaderPropList = new ArrayList();

    /// <summary>
    ///  Constructor
    /// </summary>
    public FxShaderUtil()
    {
        // Filling the list here means Find works as soon as the object exists, with no separate
        // setup call. Constructing a second instance repeats the whole registration into a new,
        // independent list.
        Init();
    }

    /// <summary>
    ///  Find by shader name
    /// </summary>
    /// <param name="inShaderName">Shader Name</param>
    /// <returns>FxShaderProperty object</returns>
    public FxShaderProperty Find(string inShaderName)
    {
        // This is a linear scan in registration order, so its cost grows with the number of
        // entries Init adds. If two entries ever shared a shader path, the earlier one would be
        // returned and the later one could never be reached through Find.
        for (int i = 0; i < ShaderPropList.Count; ++i)
        {
            // ShaderPropList is a non-generic ArrayList, so each element has to be cast back. An
            // element of any other type added through the public field would make this cast throw
            // InvalidCastException during the scan.
            FxShaderProperty prop = (FxShaderProperty)ShaderPropList[i];
            // String == is an exact, case-sensitive ordinal comparison. Find("Custom/edge")
            // matches the third entry Init registers, after colorBlindnessEffect and sketch2,
            // while "custom/edge" matches nothing. Only the shader path is compared, never the UI
            // label, so looking up "Pencil Color" returns null.
            if (prop._ShaderName == inShaderName)
            {
                // Returns the stored object itself, not a copy: the method can also return null,
                // so FxShaderProperty is a reference type. Changes a caller makes to it are
                // therefore seen by later Find calls on this same instance.
                return prop;
            }
        }

        // Reached only when no registered entry has exactly this path, so callers have to check
        // for null before using the result.
        return null;
    }

    #endregion

    #region private

    /// <summary>
    ///  create shader property object
    /// </summary>
    /// <param name="inShaderName">Shader Name</param>
    /// <param name="inUiName">UI Name</param>
    /// <returns>FxShaderProperty Object</returns>
    private FxShaderProperty createShaderProp(string inShaderName, string inUiName)
    {
        // Both strings are passed straight through. Nothing here rejects a repeated shader path,
        // so registering one twice would leave two entries, and Find would only ever reach the
        // first.
        FxShaderProperty prop = new FxShaderProperty(
            inShaderName,
            inUiName);

        // The entry is added before anything else is attached to it. That keeps list order equal
        // to call order, and it means shaders that receive no ranges, like the first block in
        // Init, are still listed.
        ShaderPropList.Add(prop);

        // Returning the same instance that was stored lets Init keep configuring it through its
        // prop variable after it is already in the list.
        return prop;
    }

    /// <summary>
    ///  Initialize
    /// </summary>
    private void Init()
    {
        // Custom
        createShaderProp("Custom/colorBlindnessEffect", "Color Blindness");
        // Entries from here down to TV_Videoflip get only a path and a label, with no AddRange or
        // AddColor calls after them. They therefore expose no adjustable values through this
        // class.
        createShaderProp("Custom/sketch2", "Sketch");
        createShaderProp("Custom/edge", "Pencil Color");
        // Labels are free text, independent of the path. This emboss shader is shown as "Sobel2",
        // while CameraFilterPack/Edge_Sobel below is "Sobel1", so the UI text cannot be used to
        // derive a shader name.
        createShaderProp("Custom/emboss", "Sobel2");
        createShaderProp("Custom/Luminance", "Luminance");

        // CameraFilterPack
        createShaderProp("CameraFilterPack/Antialiasing_FXAA", "Antialiasing FXAA");
        createShaderProp("CameraFilterPack/Atmosphere_Snow_8bits", "Atmosphere Snow 8bits");
        // This grayscale is a separate entry from Custom/grayscale, which is registered later as
        // "Gray Scale Toon". Find tells the two apart only by the full path, including the prefix
        // before the slash.
        createShaderProp("CameraFilterPack/Color_GrayScale", "Gray Scale");
        createShaderProp("CameraFilterPack/Color_Invert", "Color Invert");
        createShaderProp("CameraFilterPack/Color_Sepia", "Sepia");
        createShaderProp("CameraFilterPack/Drawing_Laplacian", "Laplacian");
        createShaderProp("CameraFilterPack/Edge_BlackLine", "Edge BlackLine");
        createShaderProp("CameraFilterPack/Edge_Golden", "Edge Golden");
        createShaderProp("CameraFilterPack/Edge_Sobel", "Sobel1");
        createShaderProp("CameraFilterPack/FX_Ascii", "Ascii");
        createShaderProp("CameraFilterPack/FX_Drunk2", "Drunk2");
        createShaderProp("CameraFilterPack/FX_Funk", "Funk");
        createShaderProp("CameraFilterPack/FX_Glitch1", "Glitch1");
        createShaderProp("CameraFilterPack/FX_Glitch2", "Glitch2");
        createShaderProp("CameraFilterPack/FX_Grid", "Grid");
        // FX_Hexagon is labelled "Hexagon2", while FX_Hexagon_Black further down takes the plain
        // "Hexagon" label.
        createShaderProp("CameraFilterPack/FX_Hexagon", "Hexagon2");
        createShaderProp("CameraFilterPack/FX_InverChromiLum", "Inver ChromiLum");
        createShaderProp("CameraFilterPack/FX_Mirror", "Mirror");
        createShaderProp("CameraFilterPack/FX_Plasma", "Plasma");
        createShaderProp("CameraFilterPack/FX_superDot", "Super Dot");
        createShaderProp("CameraFilterPack/TV_50", "TV 50");
        createShaderProp("CameraFilterPack/TV_80", "TV 80");
        // The numbering in the labels runs against the paths: TV_ARCADE is shown as "TV ARCADE2",
        // and TV_ARCADE_2 below is shown as "TV ARCADE".
        createShaderProp("CameraFilterPack/TV_ARCADE", "TV ARCADE2");
        createShaderProp("CameraFilterPack/TV_Chromatical", "TV Chromatical");
        createShaderProp("CameraFilterPack/TV_Chromatical2", "TV Chromatical2");
        createShaderProp("CameraFilterPack/TV_Old", "TV Old");
        // TV_Old_Movie gets the "1" suffix in its label, and TV_Old_Movie_2 later gets "TV Old
        // Movie2".
        createShaderProp("CameraFilterPack/TV_Old_Movie", "TV Old Movie1");
        createShaderProp("CameraFilterPack/TV_Rgb", "TV Rgb");
        createShaderProp("CameraFilterPack/TV_Vcr", "TV Vcr");
        createShaderProp("CameraFilterPack/TV_Video3D", "TV Video3D");
        createShaderProp("CameraFilterPack/TV_Videoflip", "TV Videoflip");

        // Custom

        // Alien_Vision
        var prop = createShaderProp("CameraFilterPack/Alien_Vision", "Alien Vision");
        // From here on, the returned object is kept in prop so values can be attached to it. Every
        // AddRange call in this method passes a property name and three numbers, and in each call
        // the third number lies between the first two, as with 0, 1, 0.5 here.
        prop.AddRange("_Value", 0f, 1f, 0.5f);   
        prop.AddRange("_Value2", 0f, 1f, 0.5f); 

        // bleaching
        prop = createShaderProp("Custom/bleaching", "Dusk");
        // Custom/bleaching through Custom/sketchlight, except postProcessing, repeat the same
        // three names with the same numbers. _Magnitude gets 0.2, 1.5, 1.0; _Brightness gets 0.2,
        // 3.0, 1.0; _Contrast gets 0.2, 1.5, 1.0. Outline is the only one that changes _Magnitude.
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // cartoon
        prop = createShaderProp("Custom/cartoon", "Vibrant");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // edgeDetect
        prop = createShaderProp("Custom/edgeDetect", "Pencil");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);
    
        // grayscale
        prop = createShaderProp("Custom/grayscale", "Gray Scale Toon");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);
    
        // halftone
        prop = createShaderProp("Custom/halftone", "Halftone2");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // halftonecolor
        prop = createShaderProp("Custom/halftonecolor", "Halftone Color");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // neon
        prop = createShaderProp("Custom/neon", "Neon2");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f,  1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // outline
        prop = createShaderProp("Custom/outline", "Outline");
        // This is the one break from the shared pattern: _Magnitude here is 0.02, 1.0, 0.1 instead
        // of 0.2, 1.5, 1.0. The other two ranges match the neighbouring entries.
        prop.AddRange("_Magnitude", 0.02f, 1.0f, 0.1f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // outlineplus
        prop = createShaderProp("Custom/outlineplus", "Outline Color");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // postProcessing
        prop = createShaderProp("Custom/postProcessing", "Post Processing");
        // postProcessing is the only Custom entry with a colour. Instead of the shared three
        // ranges, it takes a single _Blend range and a _Tint colour.
        prop.AddRange("_Blend", 0f, 1.0f, 0.5f);
        // The three-argument Color constructor sets alpha to 1, so the tint is fully opaque.
        prop.AddColor("_Tint", new Color(0.8f, 1.0f, 0.7f));

        // sketch
        prop = createShaderProp("Custom/sketch", "Ink");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // sketchcolor
        prop = createShaderProp("Custom/sketchcolor", "Sketch Color");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // sketchlight
        prop = createShaderProp("Custom/sketchlight", "Sketch Light");
        prop.AddRange("_Magnitude", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // waterpaint
        prop = createShaderProp("Custom/waterpaint", "Waterpaint");
        // waterpaint uses _Value where its neighbours use _Magnitude, but keeps the same 0.2, 1.5,
        // 1.0 numbers.
        prop.AddRange("_Value", 0.2f, 1.5f, 1.0f);
        prop.AddRange("_Brightness", 0.2f, 3.0f, 1.0f);
        prop.AddRange("_Contrast", 0.2f, 1.5f, 1.0f);

        // AAA_Super_Computer
        prop = createShaderProp("CameraFilterPack/AAA_Super_Computer", "Super Computer");
        // Property names are reused across shaders with different numbers. _Value runs 0.2 to 10
        // here but 0 to 1 for Alien_Vision, so a range must always be looked up per shader entry,
        // never by name alone.
        prop.AddRange("_Value", 0.2f, 10.0f, 8.1f);
        prop.AddRange("_Value2", 0.2f, 10.0f, 8.1f);
        prop.AddRange("_AlphaHexa", 0.2f, 10.0f, 0.608f);
        // Positions are not on one shared scale. _PositionX and _PositionY span -0.5 to 0.5 here,
        // 0 to 1 for AAA_Super_Hexagon and FX_Spot, and -1 to 1 for Distortion_BlackHole.
        prop.AddRange("_PositionX", -0.5f, 0.5f, 0.0f);
        prop.AddRange("_PositionY", -0.5f, 0.5f, 0.0f);
        prop.AddRange("_Radius", 0f, 1f, 0.5f);
        prop.AddColor("_BorderColor", new Color(0, 0.5f, 1f));

        // AAA_Super_Hexagon
        prop = createShaderProp("CameraFilterPack/AAA_Super_Hexagon", "Super Hexagon");
        prop.AddRange("_Value", 0.2f, 10.0f, 1.0f);
        prop.AddRange("_AlphaHexa", 0.2f, 10.0f, 1.0f);
        prop.AddRange("_PositionX", 0.0f, 1.0f, 0.5f);
        prop.AddRange("_PositionY", 0.0f, 1.0f, 0.5f);
        prop.AddRange("_Radius", 0f, 1f, 0.5f);
        // One entry can carry several colours, each added under its own property name. Both
        // colours on this entry start as white.
        prop.AddColor("_HexaColor", new Color(1, 1, 1));
        prop.AddColor("_BorderColor", new Color(1, 1, 1));

        // AAA_WaterDrop
        prop = createShaderProp("CameraFilterPack/AAA_WaterDrop", "Water Drop");
        prop.AddRange("_SizeX", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_SizeY", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Speed", 0.0f, 10.0f, 1.0f);
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.87f);
        
        // Blur_Bloom
        prop = createShaderProp("CameraFilterPack/Blur_Bloom", "Blur Bloom");
        // Blur_Bloom gives _Amount and _Glow identical numbers, 0 to 20 with 5, and Blur_Blurry
        // reuses the same _Amount numbers.
        prop.AddRange("_Amount", 0f, 20f, 5f);
        prop.AddRange("_Glow", 0f, 20f, 5f);

        // BlurHole
        prop = createShaderProp("CameraFilterPack/BlurHole", "Blur Hole");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);

        // Blur_Blurry
        prop = createShaderProp("CameraFilterPack/Blur_Blurry", "Blur Blurry");
        prop.AddRange("_Amount", 0f, 20f, 5f);

        // Blur_Dithering2x2
        prop = createShaderProp("CameraFilterPack/Blur_Dithering2x2", "Blur Dithering 2x2");
        // Blur_Dithering2x2, Blur_DitherOffset and Blur_Regular use identical _Level and _Distance
        // numbers. Blur_Noise reuses the names but limits both distances to 0 to 30.
        prop.AddRange("_Level", 1f, 16f, 4f);
        prop.AddRange("_DistanceX", -100f, 100f, 30f);
        prop.AddRange("_DistanceY", -100f, 100f, 0.0f);

        // Blur_DitherOffset
        prop = createShaderProp("CameraFilterPack/Blur_DitherOffset", "Blur Dither Offset");
        prop.AddRange("_Level", 1f, 16f, 4f);
        prop.AddRange("_DistanceX", -100f, 100f, 30f);
        prop.AddRange("_DistanceY", -100f, 100f, 0.0f);

        // Blur_Focus
        prop = createShaderProp("CameraFilterPack/Blur_Focus", "Blur Focus");
        prop.AddRange("_Size", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_CenterX", -1.0f, 1.0f, 0.0f);
        prop.AddRange("_CenterY", -1.0f, 1.0f, 0.0f);

        // Blur_GaussianBlur
        prop = createShaderProp("CameraFilterPack/Blur_GaussianBlur", "Blur Gaussian Blur");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);

        // Blur_Movie
        prop = createShaderProp("CameraFilterPack/Blur_Movie", "Blur Movie");
        // Blur_Movie has the widest ranges among the blur entries, with both values spanning 0 to
        // 1000.
        prop.AddRange("_Radius", 0f, 1000f, 700f);
        prop.AddRange("_Factor", 0f, 1000f, 200f);

        // BlurNoise
        prop = createShaderProp("CameraFilterPack/Blur_Noise", "BlurNoise");
        prop.AddRange("_Level", 1f, 16f, 4f);
        prop.AddRange("_DistanceX", 0f, 30f, 30f);
        prop.AddRange("_DistanceY", 0f, 30f, 0.0f);

        // Blur_Regular
        prop = createShaderProp("CameraFilterPack/Blur_Regular", "Blur Regular");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);
        prop.AddRange("_Level", 1f, 16f, 4f);
        prop.AddRange("_DistanceX", -100f, 100f, 30f);
        prop.AddRange("_DistanceY", -100f, 100f, 0.0f);

        // Blur_Steam
        prop = createShaderProp("CameraFilterPack/Blur_Steam", "Blur Steam");
        prop.AddRange("_Radius", 0.0f, 1.0f, 0.1f);
        prop.AddRange("_Quality", 0.0f, 1.0f, 0.75f);

        // Color_BrightContrastSaturation
        prop = createShaderProp("CameraFilterPack/Color_BrightContrastSaturation", "Bright Contrast Saturation");
        prop.AddRange("_Brightness", 0.0f, 2.0f, 1.0f);
        prop.AddRange("_Saturation", 0.0f, 2.0f, 1.0f);
        prop.AddRange("_Contrast", 0.0f, 2.0f, 1.0f);

        // Color_Chromatic_Aberration
        prop = createShaderProp("CameraFilterPack/Color_Chromatic_Aberration", "Chromatic Aberration");
        // The range is symmetric about zero, and the third number, 0.02, sits exactly on the upper
        // end. Chromatic_Aberration is the only entry whose range reaches both sides of zero with
        // a bound this small.
        prop.AddRange("_Distortion", -0.02f, 0.02f, 0.02f);

        // Color_Contrast
        prop = createShaderProp("CameraFilterPack/Color_Contrast", "Contrast");
        prop.AddRange("_Contrast", 0.0f, 10.0f, 1.0f);

        // Color_Noise
        prop = createShaderProp("CameraFilterPack/Color_Noise", "Noise");
        prop.AddRange("_Noise", 0.0f, 1.0f, 0.5f);

        // Color_RGB
        prop = createShaderProp("CameraFilterPack/Color_RGB", "Rgb");
        prop.AddRange("_ColorR", 0f, 1f, 1f);
        prop.AddRange("_ColorG", 0f, 1f, 1f);
        prop.AddRange("_ColorB", 0f, 1f, 1f);

        // Color_Switching
        prop = createShaderProp("CameraFilterPack/Color_Switching", "Color Switching");
        // Here the third number equals the upper bound: 5 within 0 to 5.
        prop.AddRange("_Switch", 0f, 5f, 5f);

        // Colors_Brightness
        prop = createShaderProp("CameraFilterPack/Colors_Brightness", "Brightness");
        prop.AddRange("_Val", -5f, 5f, 1f);

        // Colors_HSV
        prop = createShaderProp("CameraFilterPack/Colors_HSV", "HSV");
        // _HueShift spans 0 to 360, while _Sat and _Val start below zero at -1 and go up to 10.
        prop.AddRange("_HueShift", 0f, 360f, 0f);
        prop.AddRange("_Sat", -1f, 10f, 1f);
        prop.AddRange("_Val", -1f, 10f, 1f);

        // Colors_HUE_Rotate
        prop = createShaderProp("CameraFilterPack/Colors_HUE_Rotate", "HUE Rotate");
        prop.AddRange("_Distortion", 0f, 1f, 0.3f);
        prop.AddRange("_Speed", 0f, 20f, 10f);

        // Colors_Threshold
        prop = createShaderProp("CameraFilterPack/Colors_Threshold", "Threshold");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);

        // Distortion_BigFace
        prop = createShaderProp("CameraFilterPack/Distortion_BigFace", "Big Face");
        prop.AddRange("_Distortion", 0f, 10f, 1f);
        prop.AddRange("_Size", 0f, 10f, 1f);

        // Distortion_BlackHole
        prop = createShaderProp("CameraFilterPack/Distortion_BlackHole", "Black Hole");
        prop.AddRange("_Distortion", 0f, 1f, 0.3f);
        prop.AddRange("_Distortion2", 0f, 1f, 0.3f);
        prop.AddRange("_PositionX", -1f, 1f, 0f);
        prop.AddRange("_PositionY", -1f, 1f, 0f);

        // Distortion_Dream
        prop = createShaderProp("CameraFilterPack/Distortion_Dream", "Dream1");
        prop.AddRange("_Distortion", 1f, 10f, 1f);

        // Distortion_Dream2
        prop = createShaderProp("CameraFilterPack/Distortion_Dream2", "Dream2");
        prop.AddRange("_Distortion", 0f, 100f, 10f);
        prop.AddRange("_Speed", 0f, 30f, 5f);

        // Distortion_FishEye
        prop = createShaderProp("CameraFilterPack/Distortion_FishEye", "Fish Eye");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.87f);

        // Distortion_Flag
        prop = createShaderProp("CameraFilterPack/Distortion_Flag", "Distortion Flag");
        prop.AddRange("_Distortion", 0.0f, 1f, 0.3f);

        // Distortion_Half_Sphere
        prop = createShaderProp("CameraFilterPack/Distortion_Half_Sphere", "Distortion Half Sphere");
        // Distortion_Half_Sphere takes four values. _SphereSize and _Strength share the 1 to 10
        // span but start at 1 and 5 respectively.
        prop.AddRange("_SphereSize", 1.0f, 10.0f, 1.0f);
        prop.AddRange("_SpherePositionX", -1.0f, 1.0f, 0.0f);
        prop.AddRange("_SpherePositionY", -1.0f, 1.0f, 0.0f);
        prop.AddRange("_Strength", 1.0f, 10.0f, 5.0f);

        // Distortion_Heat
        prop = createShaderProp("CameraFilterPack/Distortion_Heat", "Distortion Heat");
        prop.AddRange("_Distortion", 1f, 100f, 20f);

        // Distortion_Lens
        prop = createShaderProp("CameraFilterPack/Distortion_Lens", "Distortion Lens");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);
        prop.AddRange("_CenterX", -1.0f, 1.0f, 0.0f);
        prop.AddRange("_CenterY", -1.0f, 1.0f, 0.0f);  

        // Distortion_Noise
        prop = createShaderProp("CameraFilterPack/Distortion_Noise", "Distortion Noise");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);

        // Distortion_Water_Drop
        prop = createShaderProp("CameraFilterPack/Distortion_Water_Drop", "Distortion Water Drop");
        prop.AddRange("_CenterX", -1.0f, 1.0f, 0.0f);
        prop.AddRange("_CenterY", -1.0f, 1.0f, 0.0f);
        prop.AddRange("_WaveIntensity", 0.0f, 10.0f, 1.0f);
        prop.AddRange("_NumberOfWaves", 0.0f, 10.0f, 1.0f);

        // Distortion_Wave_Horizontal
        prop = createShaderProp("CameraFilterPack/Distortion_Wave_Horizontal", "Distortion Wave");
        prop.AddRange("_WaveIntensity", 1f, 100f, 20f);

        // Drawing_CellShading
        prop = createShaderProp("CameraFilterPack/Drawing_CellShading", "Cell Shading1");
        // _EdgeSize dips below zero to -0.03 while its third number is 0. Cell Shading2 below
        // repeats the same numbers.
        prop.AddRange("_EdgeSize", -0.03f, 0.2f, 0.0f);
        prop.AddRange("_ColorLevel", 0.0f, 10.0f, 7.0f);
       
        // Drawing_CellShading2
        prop = createShaderProp("CameraFilterPack/Drawing_CellShading2", "Cell Shading2");
        prop.AddRange("_Distortion", 0f, 1f, 0.3f);
        prop.AddRange("_EdgeSize", -0.03f, 0.2f, 0.0f);
        prop.AddRange("_ColorLevel", 0.0f, 10.0f, 7.0f);

        // Drawing_Comics
        prop = createShaderProp("CameraFilterPack/Drawing_Comics", "Comics");
        prop.AddRange("_DotSize", 0f, 1f, 0f);

        // Drawing_Crosshatch
        prop = createShaderProp("CameraFilterPack/Drawing_Crosshatch", "Crosshatch");
        prop.AddRange("_Distortion", 0f, 10f, 1f);

        // Drawing_EnhancedComics
        prop = createShaderProp("CameraFilterPack/Drawing_EnhancedComics", "Comics2");
        // Drawing_EnhancedComics carries the most values of any entry here: eight ranges plus the
        // _ColorRGB colour.
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);
        prop.AddRange("_DotSize", 0.0f, 1.0f, 0.0f);
        prop.AddRange("_ColorR", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_ColorG", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_ColorB", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Blood", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_SmoothStart", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_SmoothEnd", 0.0f, 1.0f, 1.0f);
        prop.AddColor("_ColorRGB", new Color(1.0f, 0.0f, 0.0f));

        // Drawing_Halftone
        prop = createShaderProp("CameraFilterPack/Drawing_Halftone", "Halftone1");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.3f);
        prop.AddRange("_DotSize", 1f, 16f, 10f);

        // Drawing_Manga
        prop = createShaderProp("CameraFilterPack/Drawing_Manga", "Manga1");
        prop.AddRange("_DotSize", 0.1f, 3.0f, 1.5f);

        // Drawing_Manga_Color
        prop = createShaderProp("CameraFilterPack/Drawing_Manga_Color", "Manga Color");
        prop.AddRange("_DotSize", 0f, 3f, 0.1f);

        // Drawing_Manga2
        prop = createShaderProp("CameraFilterPack/Drawing_Manga2", "Manga2");
        // Manga2 through Manga5 are registered with identical _DotSize numbers, 0.002, 1.5, 0.2.
        // They differ only in path and label.
        prop.AddRange("_DotSize", 0.002f, 1.5f, 0.2f);
 
        // Drawing_Manga3
        prop = createShaderProp("CameraFilterPack/Drawing_Manga3", "Manga3");
        prop.AddRange("_DotSize", 0.002f, 1.5f, 0.2f);

        // Drawing_Manga4
        prop = createShaderProp("CameraFilterPack/Drawing_Manga4", "Manga4");
        prop.AddRange("_DotSize", 0.002f, 1.5f, 0.2f);

        // Drawing_Manga5
        prop = createShaderProp("CameraFilterPack/Drawing_Manga5", "Manga5");
        prop.AddRange("_DotSize", 0.002f, 1.5f, 0.2f);

        // Drawing_NewCellShading
        prop = createShaderProp("CameraFilterPack/Drawing_NewCellShading", "New Cell Shading");
        prop.AddRange("_Threshold", 0.01f, 1f, 0.3f);

        // Drawing_Toon
        prop = createShaderProp("CameraFilterPack/Drawing_Toon", "Toon");
        prop.AddRange("_Distortion", 0.3f, 1.0f, 0.6f);
        prop.AddRange("_DotSize", 0.0f, 3.0f, 0.7f);

        // Edge_Edge_filter
        prop = createShaderProp("CameraFilterPack/Edge_Edge_filter", "Edge");
        // Of the three amplifiers, only green starts above zero, at 2.
        prop.AddRange("_RedAmplifier", 0f, 10f, 0f);
        prop.AddRange("_GreenAmplifier", 0f, 10f, 2f);
        prop.AddRange("_BlueAmplifier", 0f, 10f, 0f);

        // Edge_Neon
        prop = createShaderProp("CameraFilterPack/Edge_Neon", "Neon1");
        prop.AddRange("_EdgeWeight", 1f, 15f, 5f);

        // Edge_Sigmoid
        prop = createShaderProp("CameraFilterPack/Edge_Sigmoid", "Edge Sigmoid");
        prop.AddRange("_Gain", 1f, 10f, 3f);

        // Film_Grain
        prop = createShaderProp("CameraFilterPack/Film_Grain", "Film Grain");
        prop.AddRange("_Value", 0f, 1f, 0.5f);

        // FX_8bits
        prop = createShaderProp("CameraFilterPack/FX_8bits", "8bits");
        prop.AddRange("_Distortion", 0.0f, 1.0f, 0.5f);

        // FX_8bits_gb
        prop = createShaderProp("CameraFilterPack/FX_8bits_gb", "8bits gb");
        prop.AddRange("_Distortion", 0.01f, 0.6f, 0.4f);

        // FX_Dot_Circle
        prop = createShaderProp("CameraFilterPack/FX_Dot_Circle", "Dot Circle");
        prop.AddRange("_Value", 4f, 16f, 7f);

        // FX_Drunk
        prop = createShaderProp("CameraFilterPack/FX_Drunk", "Drunk");
        prop.AddRange("_Value", 0f, 20f, 6f);

        // FX_Hexagon_Black
        prop = createShaderProp("CameraFilterPack/FX_Hexagon_Black", "Hexagon");
        prop.AddRange("_Value", 0.2f, 10f, 1f);

        // FX_Psycho
        prop = createShaderProp("CameraFilterPack/FX_Psycho", "Psycho");
        prop.AddRange("_Distortion", 0f, 1f, 1f);
            
        // FX_Screens
        prop = createShaderProp("CameraFilterPack/FX_Screens", "Screens");
        prop.AddRange("_Value", 0f, 1f, 1f);
        prop.AddRange("_Value2", 0f, 1f, 1f);
        prop.AddRange("_Value3", 0f, 1f, 1f);
        prop.AddRange("_Value4", 0f, 1f, 1f);

        // FX_Spot
        prop = createShaderProp("CameraFilterPack/FX_Spot", "Spot");
        prop.AddRange("_PositionX", 0.0f, 1.0f, 0.5f);
        prop.AddRange("_PositionY", 0.0f, 1.0f, 0.5f);
        prop.AddRange("_Radius", 0.0f, 1.0f, 0.35f);

        // FX_ZebraColor
        prop = createShaderProp("CameraFilterPack/FX_ZebraColor", "Zebra Color");
        prop.AddRange("_Value", 1f, 10f, 5f);

        // Light_Rainbow
        prop = createShaderProp("CameraFilterPack/Light_Rainbow", "Rainbow1");
        prop.AddRange("_Value", 0.0f, 1.5f, 0.0f);

        // Light_Rainbow2
        prop = createShaderProp("CameraFilterPack/Light_Rainbow2", "Rainbow2");
        prop.AddRange("_Value", 0.0f, 1.5f, 0.0f);

        // Light_Water
        prop = createShaderProp("CameraFilterPack/Light_Water", "Light Water1");
        prop.AddRange("_Alpha", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Distance", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Size", 0.0f, 1.0f, 1.0f);

        // Light_Water2
        prop = createShaderProp("CameraFilterPack/Light_Water2", "Light Water2");
        prop.AddRange("_Value", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Value2", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Value3", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Value4", 0.0f, 1.0f, 1.0f);

        // Oculus_NightVision1
        prop = createShaderProp("CameraFilterPack/Oculus_NightVision1", "Night Vision1");
        prop.AddRange("_Vignette", 0.0f, 3f, 0.0f);
        // _Linecount is one of the few ranges whose lower bound is well above zero: 50 to 100,
        // starting at 80.
        prop.AddRange("_Linecount", 50f, 100f, 80f);

        // Oculus_NightVision2
        prop = createShaderProp("CameraFilterPack/Oculus_NightVision2", "Night Vision2");
        prop.AddRange("_BinocularSize", 0f, 1f, 0.5f);
        prop.AddRange("_BinocularDistance", 0f, 1f, 0.5f);
        prop.AddRange("_Greenness", 0f, 1f, 0.6f);

        // Oculus_NightVision3
        prop = createShaderProp("CameraFilterPack/Oculus_NightVision3", "Night Vision3");
        prop.AddRange("_Greenness", 0f, 1f, 0.4f);

        // Oculus_ThermaVision
        prop = createShaderProp("CameraFilterPack/Oculus_ThermaVision", "Oculus Therma Vision");
        prop.AddRange("_Value", 0.0f, 1.0f, 0.4f);

        // Pixelisation_OilPaint
        prop = createShaderProp("CameraFilterPack/Pixelisation_OilPaint", "Oil Paint");
        prop.AddRange("_Value", 0f, 5f, 1f);

        // Pixelisation_OilPaintHQ
        prop = createShaderProp("CameraFilterPack/Pixelisation_OilPaintHQ", "Oil Paint HQ");
        prop.AddRange("_Value", 0f, 5f, 1f);

        // Sharpen_Sharpen
        prop = createShaderProp("CameraFilterPack/Sharpen_Sharpen", "Sharpen");
        prop.AddRange("_Value", 0f, 3f, 1f);

        // TV_ARCADE_2
        prop = createShaderProp("CameraFilterPack/TV_ARCADE_2", "TV ARCADE");
        prop.AddRange("_Value", 0.0f, 10.0f, 1.0f);
        prop.AddRange("_Value2", 0.0f, 10.0f, 1.0f);
        prop.AddRange("_Value3", 0.0f, 10.0f, 1.0f);

        // TV_Artefact
        prop = createShaderProp("CameraFilterPack/TV_Artefact", "TV Artefact");
        prop.AddRange("_Colorisation", 0.0f, 10.0f, 1.0f);
        prop.AddRange("_Parasite", 0.0f, 10.0f, 1.0f);
        prop.AddRange("_Noise", 0.0f, 10.0f, 1.0f);

        // TV_CompressionFX
        prop = createShaderProp("CameraFilterPack/TV_CompressionFX", "TV CompressionFX");
        prop.AddRange("_Parasite", 0.0f, 10.0f, 1.0f);

        // TV_Distorted
        prop = createShaderProp("CameraFilterPack/TV_Distorted", "TV Distorted");
        prop.AddRange("_Distortion", 1f, 10f, 1f);
        prop.AddRange("_RGB", 1f, 10.0f, 1.0f);

        // TV_LED
        prop = createShaderProp("CameraFilterPack/TV_LED", "TV LED");
        prop.AddRange("_Size", 1f, 10f, 2f);

        // TV_Old_Movie_2
        prop = createShaderProp("CameraFilterPack/TV_Old_Movie_2", "TV Old Movie2");
        prop.AddRange("_Value", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Value2", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Value3", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Value4", 0.0f, 1.0f, 1.0f);
        prop.AddRange("_Distortion", 1f, 10.0f, 1.0f);

        // TV_PlanetMars
        prop = createShaderProp("CameraFilterPack/TV_PlanetMars", "TV PlanetMars");
        prop.AddRange("_Distortion", 1f, 10f, 1f);

        // TV_Posterize
        prop = createShaderProp("CameraFilterPack/TV_Posterize", "TV Posterize");
        // TV_Posterize spans 1 to 256 and starts at 64.
        prop.AddRange("_Distortion", 1f, 256f, 64f);

        // TV_Vintage
        prop = createShaderProp("CameraFilterPack/TV_Vintage", "TV Vintage");
        prop.AddRange("_Distortion", 1f, 10f, 1f);

        // AAA_Blood
        prop = createShaderProp("CameraFilterPack/AAA_Blood", "AAA Blood");
        // Names are taken exactly as written. This entry has _Value1 through _Value5 after _Value,
        // while FX_Screens and Light_Water2 go straight from _Value to _Value2.
        prop.AddRange("_Value", 1f, 10f, 1f);
        prop.AddRange("_Value1", 1f, 10f, 1f);
        prop.AddRange("_Value2", 1f, 10f, 1f);
        prop.AddRange("_Value3", 1f, 10f, 1f);
        prop.AddRange("_Value4", 1f, 10f, 1f);
        prop.AddRange("_Value5", 1f, 10f, 1f);

        // Blend2Camera_Blend
        prop = createShaderProp("CameraFilterPack/Blend2Camera_Blend", "Blend");
        // Blend2Camera_Blend is registered last, so it ends up as the final element of
        // ShaderPropList and the last entry Find checks.
        prop.AddRange("_Value", 0f, 1f, 0f);
    }

    #endregion
}
