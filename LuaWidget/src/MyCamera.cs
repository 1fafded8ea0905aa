using UnityEngine;
using System.Collections;

public class MyCamera : MonoBehaviour
{

    public GameObject g;
    /// <summary>
    /// Device indices are 1-based, and OnPlay subtracts one; the default 1 selects the first
    /// device.
    /// </summary>
    private int back = 1;
    private int front = 1;
    private bool _canUse = false;
    private WebCamTexture c;
    private bool _isBack = true;
    private bool _isFirst = true;

    IEnumerator Start()
    {
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            //检查当前硬件设备可用摄像头数量
            int cameraCount = WebCamTexture.devices.Length;
            if (cameraCount > 0)
            {
                _canUse = true;

                //遍历摄像头判断可用的前后摄像头
                WebCamDevice[] devices = WebCamTexture.devices;
                // When several devices face the same way, the last one wins; devices [back, front]
                // give back=1 and front=2.
                for (int i = 0; i < devices.Length; i++)
                {
                    WebCamDevice webCam = devices[i];
                    if (webCam.isFrontFacing)    //面向前方的摄像头
                        front = i + 1;
                    else
                        back = i + 1;
                }

                //打开相机
                OpenBack();
                // Set only after the first open, so OnEnable cannot open a camera before the
                // permission check and device scan; without permission or devices it stays true.
                _isFirst = false;
            }
        }
    }

    private void OnEnable()
    {
        if (!_isFirst)
        {
            OpenBack();
        }
    }

    void ReRotation()
    {
        // An angle of 90 rotates the object to z = -90. An angle of 0 leaves the rotation as it
        // was, and the mirror step makes the x scale negative, giving the same result on each call.
        if (null != c)
        {
            //相机画面旋转偏移
            if(c.videoRotationAngle != 0)
                transform.localRotation = Quaternion.Euler(0, 0, -c.videoRotationAngle);

            //检查视频是否垂直镜像封住
            if(c.videoVerticallyMirrored)
                transform.localScale = new Vector3( - Mathf.Abs(transform.localScale.x) , transform.localScale.y , transform.localScale.z );
        }
    }

    /// <summary>
    /// 默认打开后置摄像头
    /// </summary>
    void OnPlay(int index = 1)
    {
        if (index <= WebCamTexture.devices.Length)
        {
            //使用的具体设备
            c = new WebCamTexture(WebCamTexture.devices[index - 1].name);
            //使用平面材质显示相机RAW图像
            GetComponent<Renderer>().material.mainTexture = c;
            //开始采集视频信号
            c.Play();
            //调整朝向
            ReRotation();
        }
    }

    public void Stop()
    {
        if (null != c)
            c.Stop();
    }

    public void OpenFront()
    {
        // The running texture is stopped before OnPlay replaces it with a new one.
        Stop();
        OnPlay(front);
        _isBack = false;
    }

    public void OpenBack()
    {
        Stop();
        OnPlay(back);
        _isBack = true;
    }

    public void Switch()
    {
        if (_isBack)
            OpenFront();
        else
            OpenBack();
    }
    // Update is called once per frame
    void Update()
	{

	}
}
