/*
 * Camera screen that copies the current frame of a received render texture into a PNG file under
 * the app's persistent data folder. It can also switch to the next camera device or return to the
 * map. Update keeps asking the receiver for its texture until one arrives, and taking a photo does
 * nothing until then.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// 拍照界面
/// </summary>
public class PhotoUI : UIBase
{

    public RenderTextureReceiver _SrcTextureReceive;
    public WebCamPhotoCameraDevice _Device;
    RenderTexture _SrcTexture;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The receiver may not have a texture on the first frames, so this retries every frame
        // until the cast gives a RenderTexture.
        if (_SrcTexture == null && _SrcTextureReceive!=null)
        {
            _SrcTexture = _SrcTextureReceive.GetTexture() as RenderTexture;
        }

    }

    public void OnTakePhoto()
    {
        if(_SrcTexture!=null)
            TakePhoto();

    }

    public void OnRotate()
    {
        if (_Device)
        {
            _Device.NextDevice();
        }
    }
    /// <summary>
    /// 返回地图
    /// </summary>
    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();
      
    }

    void TakePhoto()
    {
        // The new texture matches the render texture's size, so ReadPixels copies the whole image
        // with no cropping.
        Texture2D photo = new Texture2D(_SrcTexture.width, _SrcTexture.height);
        //设置当前的渲染贴图为RT
        RenderTexture.active = _SrcTexture;
        // ReadPixels reads from RenderTexture.active, so the active target must be set on the line
        // above before this call.
        photo.ReadPixels(new Rect(0f, 0f, _SrcTexture.width, _SrcTexture.height), 0, 0);
        photo.Apply();
        //resets the RenderTexture.activeto "none" (equals to null)
        RenderTexture.active = null;
        byte[] bytes = photo.EncodeToPNG();
        Object.Destroy(photo);
        File.WriteAllBytes(GetPhotoName(), bytes);

    }

    /// <summary>
    /// 获取拍照名字
    /// </summary>
    string GetPhotoName()
    {
        System.DateTime currentTime = System.DateTime.Now;

        // The name carries the time to the second, such as "...-14-05-09.png", so two photos taken
        // in the same second get the same path and the second write replaces the first.
        string name = currentTime.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";
        name = "/AllStarPhoto_" + name;

        string path = Path.Combine(Application.persistentDataPath, "Photo/");
        //如果目录不存在创建目录
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        ATrace.Log(path + name);
        return path + name;

    }
}
