/*
 * Describes adjustable shader parameters and persists their values. FxShaderProperty pairs a
 * shader name with a UI name and collects float ranges (name, min, max, default) and colors (name,
 * default) through AddRange and AddColor. FxPlayerPref stores those values in PlayerPrefs under
 * the shader name joined to the property name. On a first read it writes the supplied default
 * back, so later reads find it.
 */
using System.Collections;
using UnityEngine;

public class FxShaderColorProperty
{
    public string _PropName;
    public Color _DefaultRGB = new Color(1.0f, 1.0f, 1.0f, 1.0f);

    public FxShaderColorProperty(string inPropName, Color inDefaultRGB)
    {
        _PropName = inPropName;
        _DefaultRGB = inDefaultRGB;
    }
}


public class FxShaderRangeProperty
{
    public string _PropName;
    public float _Default;

    public float _Min;
    public float _Max;

    /// <summary>
    /// Takes min, max and default in that order; nothing checks that the default lies between min
    /// and max.
    /// </summary>
    public FxShaderRangeProperty(string inPropName, float inMin, float inMax, float inDefault)
    {
        _PropName = inPropName;
        _Default = inDefault;
        _Min = inMin;
        _Max = inMax;
    }
}

public class FxShaderProperty
{
    public string _ShaderName;
    public string _UiName;

    /// <summary>
    /// Untyped lists: when filled through AddRange and AddColor, RangeList holds
    /// FxShaderRangeProperty items and ColorList holds FxShaderColorProperty items, so readers must
    /// cast on retrieval.
    /// </summary>
    public ArrayList RangeList = new ArrayList();
    public ArrayList ColorList = new ArrayList();

    public FxShaderProperty(string inShaderName, string inUiName)
    {
        _ShaderName = inShaderName;
        _UiName = inUiName;
    }

    public void AddRange(string inPropName, float inMin, float inMax, float inDefault)
    {
        RangeList.Add(new FxShaderRangeProperty(inPropName, inMin, inMax, inDefault));
    }

    public void AddColor(string inPropName, Color inDefaultRGB)
    {
        ColorList.Add(new FxShaderColorProperty(inPropName, inDefaultRGB));
    }

    public string GetUiName()
    {
        return _UiName;
    }
}

public class FxPlayerPref
{
    public static float GetRange(string inShaderName, string inPropName, float inDefaultRange)
    {
        // Keys are plain concatenations: shader "Blur" and property "_Amount" give "Blur_Amount",
        // so distinct pairs such as "AB"+"C" and "A"+"BC" share one key.
        string strName = inShaderName + inPropName;
        if (!PlayerPrefs.HasKey(strName))
        {
            SetRange(inShaderName, inPropName, inDefaultRange);
            return inDefaultRange;
        }
        return PlayerPrefs.GetFloat(strName);
    }

    public static void SetRange(string inShaderName, string inPropName, float inRange)
    {
        string strName = inShaderName + inPropName;
        PlayerPrefs.SetFloat(strName, inRange);
    }


    public static Color GetColor(string inShaderName, string inPropName, Color inDefaultColor)
    {
        string strName = inShaderName + inPropName;
        // Only the R key marks a stored color; SetColor writes all four channels together, for
        // example "Blur_TintR" through "Blur_TintA".
        if (!PlayerPrefs.HasKey(strName + "R"))
        {
            SetColor(inShaderName, inPropName, inDefaultColor);

            return inDefaultColor;
        }

        float r = PlayerPrefs.GetFloat(strName + "R");
        float g = PlayerPrefs.GetFloat(strName + "G");
        float b = PlayerPrefs.GetFloat(strName + "B");
        float a = PlayerPrefs.GetFloat(strName + "A");
        return new Color(r, g, b, a);
    }


    public static void SetColor(string inShaderName, string inPropName, Color inColor)
    {
        string strName = inShaderName + inPropName;
        PlayerPrefs.SetFloat(strName + "R", inColor.r);
        PlayerPrefs.SetFloat(strName + "G", inColor.g);
        PlayerPrefs.SetFloat(strName + "B", inColor.b);
        PlayerPrefs.SetFloat(strName + "A", inColor.a);
    }
}
