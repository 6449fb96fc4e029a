/*
 * Sends log text to a native iOS function and does nothing on any platform other than the iOS
 * player.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class UnityToiOS : MonoBehaviour
{
    [DllImport("__Internal")]
    private static extern void SendLog(string log);
    public static void NativeLog(string log)
    {
        
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            return;
        }
        SendLog(log);
        }
}
