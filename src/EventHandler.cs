/*
 * Handles the camera screen's UI buttons. The Cam button starts TakeScreenShot, which builds a
 * time-stamped path under the Android external Pictures folder and waits for the frame to end. It
 * then renders the main camera into a screen-sized texture, rotates the pixels to match the device
 * orientation, and writes a JPG or PNG as bSavePictureAsJpg selects. Last, it asks the Android
 * media scanner to index the file. The other buttons look up the WebCam or UI/Canvas object by
 * name on each click and forward to WebCameraScript, or reset every Ranger.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class EventHandler : MonoBehaviour
{
    /// <summary>
    /// Static, so one setting covers every instance; it picks the file extension, the encoder and
    /// the MIME type handed to the media scanner.
    /// </summary>
    public static bool bSavePictureAsJpg = true;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    string getSavePicturePath()
    {
        var jcEnvironment = new AndroidJavaClass("android.os.Environment");
        var joStorageDirectory = jcEnvironment.CallStatic<AndroidJavaObject>("getExternalStorageDirectory");
        // Appends to the external storage root; the trailing slash lets callers concatenate a file
        // name directly.
        string dir_path = joStorageDirectory.Call<string>("getAbsolutePath") + "/Pictures/Fx Pictures/" ;
        Debug.Log("Picture Path ------------------------------------------ " + dir_path);


        return dir_path;
    }

    public IEnumerator TakeScreenShot()
    {
        String dirPath = getSavePicturePath();
        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }

        string extension = (bSavePictureAsJpg) ? ".jpg":".png";
        System.DateTime now = System.DateTime.Now;
        // Zero-padded fields keep names sortable by time; the milliseconds keep two shots in the
        // same second from sharing a path, where the later would overwrite the earlier.
        string path = dirPath + "FxCamera" + now.Year + "-" + now.Month.ToString("00") + "-" + now.Day.ToString("00") + "-" + now.Hour.ToString("00") + "-" + now.Minute.ToString("00") + "-" + now.Second.ToString("00") + "-" + now.Millisecond.ToString("000") + extension;
        Debug.Log(path);

        // Waits until the frame finishes rendering before the manual camera render and pixel read
        // below.
        yield return new WaitForEndOfFrame();



        RenderTexture rdTex = new RenderTexture(Screen.width, Screen.height, 24);
        Texture2D screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        Camera.main.targetTexture = rdTex;
        RenderTexture.active = rdTex;

        // Render the camera's view.
        Camera.main.Render();


        screenShot.ReadPixels(new Rect(0, 0, rdTex.width, rdTex.height), 0, 0);
        screenShot.Apply();

        // Restores on-screen rendering before rdTex is destroyed, so the main camera never targets
        // a destroyed texture.
        RenderTexture.active = null; // added to avoid errors
        Camera.main.targetTexture = null; // added to avoid errors
        Destroy(rdTex);

        Texture2D tex = null;
        switch (Input.deviceOrientation)
        {
            case DeviceOrientation.Portrait:
            case DeviceOrientation.PortraitUpsideDown:
                // Rotates by 90 degrees: width and height swap, and source (i, j) lands at (j,
                // width-1-i); on a 4x2 screen, (0,0) goes to (0,3) and (3,1) goes to (1,0).
                tex = new Texture2D(Screen.height, Screen.width, TextureFormat.RGB24, false);
                for (int i = Screen.width - 1, w = 0; i >= 0; i--, w++)
                {
                    for (int j = Screen.height - 1; j >= 0; j--)
                    {
                        tex.SetPixel(j, w, screenShot.GetPixel(i, j));
                    }
                }
                tex.Apply();
                Destroy(screenShot);
                screenShot = tex;
                break;
            case DeviceOrientation.LandscapeRight:
                // Rotates by 180 degrees: source (i, j) lands at (width-1-i, height-1-j), so on a
                // 4x2 screen (0,0) goes to (3,1).
                tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
                for (int i = Screen.width - 1, w = 0; i >= 0; i--, w++)
                {
                    for (int j = Screen.height - 1, h = 0; j >= 0; j--, h++)
                    {
                        tex.SetPixel(w, h, screenShot.GetPixel(i, j));
                    }
                }
                tex.Apply();
                Destroy(screenShot);
                screenShot = tex;
                break;
            // Any other orientation, including LandscapeLeft and face-up or face-down, is saved as
            // rendered, without rotation.
            default:
                break;
        }


        byte[] bytes = (bSavePictureAsJpg) ? screenShot.EncodeToJPG() : screenShot.EncodeToPNG();
        File.WriteAllBytes(path, bytes);
        Destroy(screenShot);
        // Defers the media scan to the next frame.
        yield return 0;

        ScanMedia(path);

    }

    static void ScanMedia(String path)
    {
        // Off Android nothing is scanned and the activity indicator is left untouched.
        if (Application.platform != RuntimePlatform.Android)
            return;

        // The using blocks release each Java reference as soon as the scan request has been made.
        using (AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject joActivity = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                using (AndroidJavaObject context = joActivity.Call<AndroidJavaObject>("getApplicationContext"))
                {
                    using (AndroidJavaClass scanner = new AndroidJavaClass("android.media.MediaScannerConnection"))
                    {
                        string mimeType = (bSavePictureAsJpg) ? "image/jpg" : "image/png";
                        // The final null means no completion callback is passed.
                        scanner.CallStatic("scanFile", context, new String[] { path }, new String[] { mimeType }, null);
                    }
                }
            }
        }       
        Handheld.StopActivityIndicator();
    }







    public void OnButtonClick_Cam()
    {
        // Started by name, so the string must match the coroutine's method name.
        StartCoroutine("TakeScreenShot");
    }

    public void OnButtonClick_Left()
    {
        GameObject.Find("WebCam").GetComponent<WebCameraScript>().OnChangeFilter(true);
    }

    public void OnButtonClick_Right()
    {
        GameObject.Find("WebCam").GetComponent<WebCameraScript>().OnChangeFilter(false);
    }


    public void OnButtonClick_CameraDirection()
    {
        GameObject.Find("WebCam").GetComponent<WebCameraScript>().ToggleCameraDirection();

    }

    public void OnButtonClick_CameraFlash()
    {
        WebCameraScript script = GameObject.Find("WebCam").GetComponent<WebCameraScript>();

        if (script.isFlashOn)
            script.FL_Stop();
        else
            script.FL_Start();
    }

    public void OnButtonClick_Reset()
    {
        // Without the includeInactive argument, Rangers under inactive objects are skipped and
        // keep their values.
        foreach (Ranger range in GameObject.Find("UI/Canvas").GetComponentsInChildren<Ranger>())
        {
            range.ResetToDefault();
        }
    }


    public void OnButtonClick_NoAds()
    {
        GameObject.Find("WebCam").GetComponent<WebCameraScript>().GotoMarket();

    }
}
