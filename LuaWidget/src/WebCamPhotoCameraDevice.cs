using UnityEngine;

public class WebCamPhotoCameraDevice : MonoBehaviour{	

    private int CurrentDeviceIndex;

    [HideInInspector]
    public WebCamTexture webCamTexture;

    private Quaternion baseRotation = Quaternion.identity;

    void Start() {

#if UNITY_IPHONE
		CurrentDeviceIndex = 1;
#endif

        webCamTexture = new WebCamTexture();
        GetComponent<Renderer>().material.mainTexture = webCamTexture; //Add Color Texture

        baseRotation = transform.rotation;

        webCamTexture.Play();
    }

    void OnDestroy() {
        if (webCamTexture != null) webCamTexture.Stop();
        WebCamDevice[] devices = WebCamTexture.devices;

        foreach (WebCamDevice device in devices) {
            webCamTexture.name = device.name;
            webCamTexture.Stop();
        }
    }

    void Update(){
        if (webCamTexture) {
            transform.rotation = baseRotation *
                Quaternion.AngleAxis(-webCamTexture.videoRotationAngle, Vector3.forward);
        }
    }

    // Make a photo
    void TakePhoto() {
        Texture2D photo = new Texture2D(webCamTexture.width, webCamTexture.height);
        photo.SetPixels(webCamTexture.GetPixels());
        photo.Apply();

        //Encode to a PNG
        byte[] bytes = photo.EncodeToPNG();
        Destroy(photo);

        System.IO.File.WriteAllBytes(GetPhotoName(), bytes);
    }

    // Unique name for every photo
    private string GetPhotoName() {
        System.DateTime currentDateTime = System.DateTime.Now;
        string currentDate = currentDateTime.ToShortDateString() + "/" + currentDateTime.ToShortTimeString();

        currentDate = currentDate.Replace("/", "_");
        currentDate = currentDate.Replace(":", "_");
        currentDate = currentDate.Replace(" ", "_");

        string dir = "/AllStarPhoto_" + currentDate + ".png";
        string path = System.IO.Path.Combine(Application.persistentDataPath, "Photo/");

        //Create Directory if it does not exist
        System.IO.Directory.CreateDirectory(path);

        return path + dir;
    }

    /*
     * This function makes the magic, it results in switching to the next camera device available.
     * When reaching the end of the available camera device, it start again from the beginning.
     */
    public void NextDevice() {
        WebCamDevice[] devices = WebCamTexture.devices;

        CurrentDeviceIndex = CurrentDeviceIndex + 1;

        if (CurrentDeviceIndex >= devices.Length) {
            CurrentDeviceIndex = 0;
        }

        webCamTexture.Stop();
        WebCamDevice device = devices[CurrentDeviceIndex];
        webCamTexture.deviceName = device.name;
        webCamTexture.Play();
    }
}
