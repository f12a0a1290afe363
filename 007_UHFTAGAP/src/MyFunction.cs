namespace UHF_TAG_AP
{
    /// <summary>
    /// Values shared between the forms: bRunType is 1 after ColorFont's OK, ShowDebug turns on the
    /// raw hex log of sent and received frames.
    /// </summary>
    public static class MyFunction
    {
        public static byte bRunType = 0;
        public static bool ShowDebug = false;
    }
}
