/// <summary>
/// The SDK bridge of the Android build; it answers as PlatformSdkManager does.
/// </summary>
public class AndroidSdkManager : PlatformSdkManager
{
}
