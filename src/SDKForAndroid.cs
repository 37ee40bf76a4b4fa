/*
 * The constructor looks up the running activity once through the UnityPlayer class and keeps it.
 * Every override then forwards its arguments, in the order given, to the activity method of the
 * same name. Renaming a method or reordering its parameters must therefore be matched on the Java
 * side.
 */
using UnityEngine;

/// <summary>
/// Each call goes to the game's Java activity under the same method name; the activity answers
/// through UnitySendMessage to the "SDKMgr" object.
/// </summary>
public class SDKForAndroid : SDKBase
{
    private AndroidJavaObject activity;

    public SDKForAndroid()
    {
        // The class handle is needed only for this lookup, so the using block releases it while
        // the activity reference is kept for later calls.
        using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            activity = player.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    public override void GetVersion()
    {
        activity.Call("GetVersion");
    }

    public override void UpdateGame(string pathOrUrl)
    {
        activity.Call("UpdateGame", pathOrUrl);
    }

    public override void Login()
    {
        activity.Call("Login");
    }

    public override void LogOut()
    {
        activity.Call("LogOut");
    }

    public override void QGRoleInfo(string roleId, string roleLevel, string roleName, string serverName, string vipLevel)
    {
        activity.Call("QGRoleInfo", roleId, roleLevel, roleName, serverName, vipLevel);
    }

    public override void QGOrderInfo(string orderSubject, string orderId, string extra_paras, double amount, string callbackUrl, string goodsId)
    {
        // amount is passed as a Java double, so the Java method must take a double in that
        // position.
        activity.Call("QGOrderInfo", orderSubject, orderId, extra_paras, amount, callbackUrl, goodsId);
    }

    public override void CreteRoleFinish(string roleId)
    {
        activity.Call("CreteRoleFinish", roleId);
    }

    public override void Pay(string prepayId, string nonceStr, string sign)
    {
        activity.Call("Pay", prepayId, nonceStr, sign);
    }

    public override void ZhiFuBaoPay(string orderInfo)
    {
        activity.Call("ZhiFuBaoPay", orderInfo);
    }

    public override void OnProfileSignIn(string provider, string userId)
    {
        activity.Call("OnProfileSignIn", provider, userId);
    }

    public override void OnProfileSignOff()
    {
        activity.Call("OnProfileSignOff");
    }

    public override void UmengPay(double money, double diamond)
    {
        // money and diamond are also passed as Java doubles.
        activity.Call("UmengPay", money, diamond);
    }

    public override void UMEventReport(string eventId, string eventData)
    {
        activity.Call("UMEventReport", eventId, eventData);
    }
}
