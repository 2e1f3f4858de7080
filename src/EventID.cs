/*
 * Names the integer event IDs 1 to 16 that the dispatcher's methods take, each constant with its
 * own value.
 */
namespace Client
{
    //事件ID
    public static class EventID
    {
        /// <summary>
        /// These are compile-time constants, so C# callers hold copies of the values. Adding one
        /// also breaks the count of 16 checked in WrapTests.
        /// </summary>
        public const int OnNetConnect = 1;
        public const int OnNetConnectErr = 2;
        public const int OnNetDisConnect = 3;
        public const int OnNetworkStateChange = 4;
        public const int OnBeginDownloadResFiles = 5;
        public const int OnResFileDownloaded = 6;
        public const int OnResFileDownloading = 7;
        public const int WindowOpen = 8;
        public const int GuideOnWindowOpen = 9;
        public const int WindowClose = 10;
        public const int GuideOnWindowClose = 11;
        public const int QuickSDKInitCMP = 12;
        public const int QuickSDKInitFail = 13;
        public const int QuickSDKLoginCMP = 14;
        public const int QuickSDKLoginFail = 15;
        public const int QuickSDKLogoutCMP = 16;
    }
}
