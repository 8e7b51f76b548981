namespace ETWDMS.Constant
{
    /// <summary>
    /// Tab indexes of DeviceViewer's tabViewer.
    /// </summary>
    public enum ConstantPage
    {
        RecordPage = 0,
        PresetPage = 1,
        SettingPage = 2
    }
}
