using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the device camera on the "WebCam" object's material and shows it through the current
/// filter of FxShaderUtil's catalogue, with one slider under "UI/Canvas" per adjustable range.
/// </summary>
public class WebCameraScript : MonoBehaviour
{
    /// <summary>
    /// Follows the torch; EventHandler reads it to decide whether a click starts or stops it.
    /// </summary>
    public bool isFlashOn = false;

    FxShaderUtil _ShaderUtil;
    int _FilterIndex = 0;
    WebCamTexture _WebCamTexture;
    bool _FrontFacing = false;
    // Held while the torch is lit, so that FL_Stop turns off and releases the same camera.
    AndroidJavaObject _FlashCamera;

    /// <summary>
    /// Found by name like EventHandler's lookups, so Ranger needs no reference to this object.
    /// </summary>
    public static Renderer GetRenderer()
    {
        return GameObject.Find("WebCam").GetComponent<Renderer>();
    }

    void Start()
    {
        _ShaderUtil = new FxShaderUtil();
        PlayCamera(false);
        ShowFilter();
    }

    void PlayCamera(bool inFrontFacing)
    {
        foreach (WebCamDevice device in WebCamTexture.devices)
        {
            if (device.isFrontFacing == inFrontFacing)
            {
                _FrontFacing = inFrontFacing;
                _WebCamTexture = new WebCamTexture(device.name);
                GetRenderer().material.mainTexture = _WebCamTexture;
                _WebCamTexture.Play();
                return;
            }
        }
    }

    public void ToggleCameraDirection()
    {
        _WebCamTexture.Stop();
        Destroy(_WebCamTexture);
        PlayCamera(!_FrontFacing);
    }

    /// <summary>
    /// true (Left) steps back, false (Right) forward; both ends wrap around.
    /// </summary>
    public void OnChangeFilter(bool inLeft)
    {
        int count = _ShaderUtil.ShaderPropList.Count;
        _FilterIndex = (_FilterIndex + (inLeft ? count - 1 : 1)) % count;
        ShowFilter();
    }

    void ShowFilter()
    {
        FxShaderProperty prop = (FxShaderProperty)_ShaderUtil.ShaderPropList[_FilterIndex];
        Material material = GetRenderer().material;
        material.shader = Shader.Find(prop._ShaderName);
        foreach (FxShaderColorProperty color in prop.ColorList)
        {
            material.SetColor(color._PropName, FxPlayerPref.GetColor(prop._ShaderName, color._PropName, color._DefaultRGB));
        }
        GameObject.Find("UI/Canvas/FilterName").GetComponent<Text>().text = prop.GetUiName();

        // Hidden sliders are included, so that a filter with more ranges than the last one shows
        // them again.
        Ranger[] rangers = GameObject.Find("UI/Canvas").GetComponentsInChildren<Ranger>(true);
        for (int i = 0; i < rangers.Length; ++i)
        {
            rangers[i].transform.parent.gameObject.SetActive(i < prop.RangeList.Count);
        }
        for (int i = 0; i < prop.RangeList.Count; ++i)
        {
            FxShaderRangeProperty range = (FxShaderRangeProperty)prop.RangeList[i];
            float value = FxPlayerPref.GetRange(prop._ShaderName, range._PropName, range._Default);
            material.SetFloat(range._PropName, value);
            // _ShaderName goes first: the new range may clamp the slider, and the change that
            // fires then must save under this filter.
            rangers[i]._ShaderName = prop._ShaderName;
            rangers[i].SetRanger(range._PropName, value, range._Default, range._Min, range._Max);
        }
    }

    public void FL_Start()
    {
        using (AndroidJavaClass cameraClass = new AndroidJavaClass("android.hardware.Camera"))
        {
            _FlashCamera = cameraClass.CallStatic<AndroidJavaObject>("open");
        }
        SetFlashMode("torch");
        _FlashCamera.Call("startPreview");
        isFlashOn = true;
    }

    public void FL_Stop()
    {
        SetFlashMode("off");
        _FlashCamera.Call("stopPreview");
        _FlashCamera.Call("release");
        _FlashCamera = null;
        isFlashOn = false;
    }

    void SetFlashMode(string inMode)
    {
        AndroidJavaObject parameters = _FlashCamera.Call<AndroidJavaObject>("getParameters");
        parameters.Call("setFlashMode", inMode);
        _FlashCamera.Call("setParameters", parameters);
    }

    public void GotoMarket()
    {
        Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
    }
}
