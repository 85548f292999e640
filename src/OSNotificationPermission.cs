using UnityEngine;


#if UNITY_2017_2_OR_NEWER
using UnityEngine.SceneManagement;
#endif

#if UNITY_5_4 || UNITY_5_5
using UnityEngine.SceneManagement;
#endif
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;


#if UNITY_IOS
using NotificationServicesStatus = UnityEngine.iOS.NotificationServices;
#endif

#if UNITY_ANDROID
using Hashtable = System.Collections.Generic.Dictionary<string, object>;
#endif
#if UNITY_WEBGL
using NotificationServicesStatus = OneSignalPush.NotificationServicesStatus;
#endif

public enum OSNotificationPermission {
    NotDetermined     = 0,
    Denied            = 1,
    Authorized        = 2
}
