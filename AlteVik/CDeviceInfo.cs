namespace AlteVik
{
    /// <summary>
    /// One connected device, the element type of AppInformation.DeviceInfo.
    /// </summary>
    public class CDeviceInfo
    {
    }
}
