/*
 * Binds one shader float to the UI Slider on this object's parent. SetRanger stores the name,
 * value, default and bounds, and copies them onto that slider. OnSliderChage and ResetToDefault
 * push the current value to WebCameraScript's renderer material and save it with FxPlayerPref.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ranger : MonoBehaviour {

    public string _ShaderName;
    public string _PropertyName;
    public float _Min;
    public float _Max;
    public float _Value;
    public float _Default;

    void Start()
    {   
    }

    void Update()
    {
    }

    public void SetRanger(string inPropName, float inValue, float inDefault, float inMin, float inMax)
    {
        _PropertyName = inPropName;
        _Value = inValue;
        _Default = inDefault;
        _Min = inMin;
        _Max = inMax;

        // The parent object must have a Slider component.
        Slider slider = transform.parent.GetComponent<Slider>();
        slider.minValue = inMin;
        slider.maxValue = inMax;
        slider.value = inValue;
    }

    #region On Slider Changed

    public void OnSliderChage()
    {
        float sliderValue = transform.parent.GetComponent<Slider>().value;
        // Skips the log, the material update and the save when the slider reports the value
        // already held.
        if (_Value != sliderValue)
        {
            Debug.Log("HorizontalSlider - " + sliderValue);
            _Value = sliderValue;
            
            WebCameraScript.GetRenderer().material.SetFloat(_PropertyName, _Value);
            
            FxPlayerPref.SetRange(_ShaderName, _PropertyName, _Value);
        }
    }

    #endregion

    #region Reset To Default

    public void ResetToDefault()
    {
        _Value = _Default;
        transform.parent.GetComponent<Slider>().value = _Value;

        WebCameraScript.GetRenderer().material.SetFloat(_PropertyName, _Value);
        
        FxPlayerPref.SetRange(_ShaderName, _PropertyName, _Value);
    }
    #endregion
}
