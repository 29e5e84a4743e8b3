// Stand-in for Android and Unity's bridge to it (AndroidJavaClass, AndroidJavaObject), which are not
// on these machines. The bridge hands each call, by Java class and method name, to the small C#
// stand-ins of the Android classes below, whose namespaces are the Java packages. Only the
// members that src/ calls.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal object mObject;
        internal Type mClass;

        internal AndroidJavaObject(object inObject, Type inClass)
        {
            mObject = inObject;
            mClass = inClass;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(mObject, methodName, args));
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(mObject, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(null, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(null, methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Wrap<T>(mClass.GetField(fieldName).GetValue(null));
        }

        object Invoke(object inTarget, string methodName, object[] args)
        {
            object[] javaArgs = Array.ConvertAll(args, arg => arg is AndroidJavaObject ? ((AndroidJavaObject)arg).mObject : arg);
            return mClass.GetMethod(methodName).Invoke(inTarget, javaArgs);
        }

        static T Wrap<T>(object inValue)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(inValue, inValue.GetType());
            return (T)inValue;
        }

        /// <summary>
        /// There is no JNI reference to release here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(null, typeof(AndroidJavaClass).Assembly.GetType(className, true))
        {
        }
    }
}

namespace android.hardware
{
    /// <summary>
    /// The back camera's torch: lit while the flash mode is "torch" and the preview runs.
    /// </summary>
    public class Camera
    {
        static bool sTorchLit;
        string mFlashMode = "off";
        bool mPreview;

        public class Parameters
        {
            internal string mFlashMode;

            public void setFlashMode(string value)
            {
                mFlashMode = value;
            }
        }

        public static Camera open()
        {
            return new Camera();
        }

        public Parameters getParameters()
        {
            return new Parameters { mFlashMode = mFlashMode };
        }

        public void setParameters(Parameters parameters)
        {
            mFlashMode = parameters.mFlashMode;
            UpdateTorch();
        }

        public void startPreview()
        {
            mPreview = true;
            UpdateTorch();
        }

        public void stopPreview()
        {
            mPreview = false;
            UpdateTorch();
        }

        public void release()
        {
            stopPreview();
        }

        void UpdateTorch()
        {
            bool lit = mPreview && mFlashMode == "torch";
            if (lit != sTorchLit)
            {
                sTorchLit = lit;
                Console.WriteLine(lit ? "Torch on" : "Torch off");
            }
        }
    }
}

namespace android.os
{
    public class Environment
    {
        /// <summary>
        /// The folder that EXTERNAL_STORAGE names, as on Android; "sdcard" in the working directory
        /// without it.
        /// </summary>
        public static java.io.File getExternalStorageDirectory()
        {
            return new java.io.File(System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") ?? "sdcard");
        }
    }
}

namespace java.io
{
    public class File
    {
        string mPath;

        public File(string path)
        {
            mPath = path;
        }

        public string getAbsolutePath()
        {
            return System.IO.Path.GetFullPath(mPath);
        }
    }
}

namespace android.content
{
    public class Context
    {
        public Context getApplicationContext()
        {
            return this;
        }
    }
}

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static android.content.Context currentActivity = new android.content.Context();
    }
}

namespace android.media
{
    public class MediaScannerConnection
    {
        /// <summary>
        /// Indexes each file for the gallery at once; no callback is asked for.
        /// </summary>
        public static void scanFile(android.content.Context context, string[] paths, string[] mimeTypes, object callback)
        {
            for (int i = 0; i < paths.Length; ++i)
                Console.WriteLine("Media scanner indexed " + paths[i] + " (" + mimeTypes[i] + ")");
        }
    }
}
