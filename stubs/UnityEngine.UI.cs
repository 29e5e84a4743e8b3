// Stand-in for Unity's UI package (UnityEngine.UI): the Slider that a Ranger sits under, and the
// Text that shows the filter's name. Only the members that src/ and its example call.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// As Unity's: the value stays clamped into [minValue, maxValue], and onValueChanged fires
    /// whenever the value changes, also when a new range clamps it.
    /// </summary>
    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        public SliderEvent onValueChanged = new SliderEvent();
        float mMinValue = 0f;
        float mMaxValue = 1f;
        float mValue = 0f;

        public float minValue
        {
            get { return mMinValue; }
            set { mMinValue = value; Set(mValue); }
        }

        public float maxValue
        {
            get { return mMaxValue; }
            set { mMaxValue = value; Set(mValue); }
        }

        public float value
        {
            get { return mValue; }
            set { Set(value); }
        }

        void Set(float inValue)
        {
            float clamped = System.Math.Max(mMinValue, System.Math.Min(mMaxValue, inValue));
            if (clamped != mValue)
            {
                mValue = clamped;
                onValueChanged.Invoke(mValue);
            }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
