/*
 * Forwards game analytics, payment, messaging and page calls from C# to native functions linked
 * into the iOS app binary. Each public static method passes its argument unchanged to the private
 * extern of the same name plus "_iOS", so the JSON strings are neither built nor checked here. No
 * state is kept between calls, and no call order is enforced in C#. Nothing checks the platform,
 * so callers must only reach these methods in an iOS player build.
 */
using System.Runtime.InteropServices;

/// <summary>
/// ios用文件
/// </summary>
public class MpsiOSNativePlugin
{
    /// <summary>
    /// The "__Internal" library name makes the runtime look for the symbol in the app executable
    /// itself, where iOS plugins are statically linked; in the editor or on other platforms the
    /// lookup fails when the method is first called.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void SetGameShortName_iOS(string paramJson);

    [DllImport("__Internal")]
    private static extern void SetGameCode_iOS(string paramJson);

    /// <summary>
    /// This entry point takes an int, so the native side must declare an integer argument, not a
    /// string.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void SetGamePlayMode_iOS(int playMode);

    //========================== App
    [DllImport("__Internal")]
    private static extern void MPSAppInstall_iOS();
    //========================== Customer
    [DllImport("__Internal")]
    private static extern void MPSCustomerCreate_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSCustomerUpdate_iOS(string paramJson);
    //========================== Play
    [DllImport("__Internal")]
    private static extern void MPSAppStart_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSAppEnd_iOS(string paramJson);
    //========================== Character
    [DllImport("__Internal")]
    private static extern void MPSCharacterInfoCreate_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSCharacterInfoErase_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSCharacterInfoUpdate_iOS(string paramJson);
    //========================== Item
    [DllImport("__Internal")]
    private static extern void MPSItemGet_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSItemDump_iOS(string paramJson);
    //========================== Skill
    [DllImport("__Internal")]
    private static extern void MPSSkillGet_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSSkillDump_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSSkillUpdate_iOS(string paramJson);
    //========================== Chapter
    [DllImport("__Internal")]
    private static extern void MPSChapter_iOS(string paramJson);
    //========================== Sales
    [DllImport("__Internal")]
    private static extern void MPSPayCharge_iOS(string paramJson);
    [DllImport("__Internal")]
    private static extern void MPSPayUse_iOS(string paramJson);
    //========================== Message
    [DllImport("__Internal")]
    private static extern void MPSMessage_iOS(string paramJson);

    /// <summary>
    /// Like MPSAppInstall_iOS, this entry point takes no argument, so the native function must be
    /// declared with no parameters.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void MPSMessageSetToken_iOS();
    //========================== Community
    [DllImport("__Internal")]
    private static extern void MPSCommunity_iOS(string paramJson);
    // ========================== INGAMENAVI
    [DllImport("__Internal")]
    private static extern void MPSInGameNavi_iOS(string paramJson);

    // ========================== CSPage
    [DllImport("__Internal")]
    private static extern void MPSCSPage_iOS(string paramJson);

    // ========================== Event page
    [DllImport("__Internal")]
    private static extern void MPSEventPageAuto_iOS(string paramJson);
    
    [DllImport("__Internal")]
    private static extern void MPSEventPageClick_iOS(string paramJson);
  
    /// <summary>
    /// The string is forwarded as-is. The marshaller hands native code a temporary C string that is
    /// released after the call returns, so native code must copy it to keep it. A null argument
    /// arrives as a null pointer.
    /// </summary>
    public static void SetGameCode(string paramJson)
    {
        SetGameCode_iOS(paramJson);
    }

    public static void SetGameShortName(string paramJson)
    {
        SetGameShortName_iOS(paramJson);
    }
    
    /// <summary>
    /// The int is passed by value with no range check, so any play mode number reaches native code
    /// unchanged.
    /// </summary>
    public static void SetGamePlayMode(int playMode)
    {
        SetGamePlayMode_iOS(playMode);
    }

    public static void MPSAppInstall()
    {
        MPSAppInstall_iOS();
    }

    /// <summary>
    /// The payload is opaque here: no JSON is parsed in C#, so a malformed string is not caught
    /// before it crosses to native code.
    /// </summary>
    public static void MPSCustomerCreate(string paramJson)
    {
        MPSCustomerCreate_iOS(paramJson);
    }

    public static void MPSCustomerUpdate(string paramJson)
    {
        MPSCustomerUpdate_iOS(paramJson);
    }

    public static void MPSAppStart(string paramJson)
    {
        MPSAppStart_iOS(paramJson);
    }

    public static void MPSAppEnd(string paramJson)
    {
        MPSAppEnd_iOS(paramJson);
    }

    public static void MPSCharacterInfoCreate(string paramJson)
    {
        MPSCharacterInfoCreate_iOS(paramJson);
    }

    public static void MPSCharacterInfoErase(string paramJson)
    {
        MPSCharacterInfoErase_iOS(paramJson);
    }

    public static void MPSCharacterInfoUpdate(string paramJson)
    {
        MPSCharacterInfoUpdate_iOS(paramJson);
    }

    public static void MPSItemGet(string paramJson)
    {
        MPSItemGet_iOS(paramJson);
    }

    public static void MPSItemDump(string paramJson)
    {
        MPSItemDump_iOS(paramJson);
    }

    public static void MPSSkillGet(string paramJson)
    {
        MPSSkillGet_iOS(paramJson);
    }

    public static void MPSSkillDump(string paramJson)
    {
        MPSSkillDump_iOS(paramJson);
    }

    public static void MPSSkillUpdate(string paramJson)
    {
        MPSSkillUpdate_iOS(paramJson);
    }

    public static void MPSChapter(string paramJson)
    {
        MPSChapter_iOS(paramJson);
    }
    
    /// <summary>
    /// This wrapper is declared in the opposite order from its extern pair, but each wrapper calls
    /// its own matching entry point, so declaration order has no effect.
    /// </summary>
    public static void MPSPayUse(string paramJson)
    {
        MPSPayUse_iOS(paramJson);
    }

    public static void MPSPayCharge(string paramJson)
    {
        MPSPayCharge_iOS(paramJson);
    }

    public static void MPSMessage(string paramJson)
    {
        MPSMessage_iOS(paramJson);
    }

    /// <summary>
    /// No argument crosses the boundary, which matches the parameterless extern declared above.
    /// </summary>
    public static void MPSMessageSetToken()
    {
        MPSMessageSetToken_iOS();
    }

    public static void MPSCommunity(string paramJson)
    {
        MPSCommunity_iOS(paramJson);
    }
    
    public static void MPSInGameNavi(string paramJson)
    {
        MPSInGameNavi_iOS(paramJson);
    }
    
    public static void MPSCSPage(string paramJson)
    {
        MPSCSPage_iOS(paramJson);
    }
    
    public static void MPSEventPageAuto(string paramJson)
    {
        MPSEventPageAuto_iOS(paramJson);
    }
    
    /// <summary>
    /// As in every wrapper here, there is no error handling, so an exception from resolving the
    /// native symbol reaches the caller directly.
    /// </summary>
    public static void MPSEventPageClick(string paramJson)
    {
        MPSEventPageClick_iOS(paramJson);
    }
}
