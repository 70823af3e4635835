using System.Runtime.InteropServices;
public class ImageCaptureBridge
{
    #if UNITY_IPHONE && !UNITY_EDITOR
    [DllImport ("__Internal")]
    private static extern bool _ShowImageCapture(string modeTypeOfDatePicker, string origin_x, string origin_y, 
        string width, string height, bool isShowImage);

    [DllImport ("__Internal")]
    private static extern void _OpenCamera(string go, string meth);

    [DllImport ("__Internal")]
    private static extern void _OpenGallery();

    [DllImport ("__Internal")]
    private static extern void _ShowCapturedImage(bool isShowImage);

    [DllImport ("__Internal")]
    private static extern void _ToSaveImageToCameraRoll(string msgReceivingGameObjectName, string msgReceivingMethodName);

    [DllImport ("__Internal")]
    private static extern void _ToSaveImageToSpecificAlbum(string msgReceivingGameObjectName, 
        string msgReceivingMethodName, string albumName);

    [DllImport ("__Internal")]
    private static extern void _ToLoadImageToUnity(string msgReceivingGameObjectName, string msgReceivingMethodName);
    #endif

    public static void ShowImageCapture(int modeTypeInt, float origin_x, float origin_y, float width, 
        float height, bool isShowImage)
    {
        string modeType = string.Empty + ((modeTypeInt % 4) + 1);

        #if UNITY_IPHONE && !UNITY_EDITOR
        if (modeType.Equals("1") || modeType.Equals("2") || modeType.Equals("3") || modeType.Equals("4"))
        {
            _ShowImageCapture(modeType, origin_x.ToString(), origin_y.ToString(), width.ToString(), 
                height.ToString(), isShowImage);
        }
        #endif
    }

    public static void OpenCamera(int modeTypeInt, float origin_x, float origin_y, float width, 
        float height, bool isShowImage, string go, string meth)
    {
        ShowImageCapture(modeTypeInt, origin_x, origin_y, width, height, isShowImage);
        #if UNITY_IPHONE && !UNITY_EDITOR
        _OpenCamera(go, meth);
        #endif
    }

    public static void OpenGallery(int modeTypeInt, float origin_x, float origin_y, float width, 
        float height, bool isShowImage)
    {
        ShowImageCapture(modeTypeInt, origin_x, origin_y, width, height, isShowImage);
        #if UNITY_IPHONE && !UNITY_EDITOR
        _OpenGallery();
        #endif
    }

    public static void ShowCapturedImage(bool isShowImage) {
        #if UNITY_IPHONE && !UNITY_EDITOR
        _ShowCapturedImage(isShowImage);
        #endif
    }

    public static void ToSaveImageToCameraRoll(string msgReceivingGameObjectName, string msgReceivingMethodName) {
        #if UNITY_IPHONE && !UNITY_EDITOR
        _ToSaveImageToCameraRoll(msgReceivingGameObjectName, msgReceivingMethodName);
        #endif
    }

    public static void ToSaveImageToSpecificAlbum(string msgReceivingGameObjectName, 
        string msgReceivingMethodName, string albumName) {
        #if UNITY_IPHONE && !UNITY_EDITOR
        _ToSaveImageToSpecificAlbum(msgReceivingGameObjectName, msgReceivingMethodName, albumName);
        #endif
    }

    public static void ToLoadImageToUnity(string msgReceivingGameObjectName, string msgReceivingMethodName) {
        #if UNITY_IPHONE && !UNITY_EDITOR
        _ToLoadImageToUnity(msgReceivingGameObjectName, msgReceivingMethodName);
        #endif
    }

}
