/// <summary>
/// The game's SDK facade: SDKMgr hands each request to one of these; the platform's answers come
/// back to SDKMgr's callback methods by UnitySendMessage.
/// </summary>
public abstract class SDKBase
{
    public abstract void GetVersion();

    /// <summary>
    /// Installs the downloaded package (a file path), or on iOS opens the store (a URL).
    /// </summary>
    public abstract void UpdateGame(string pathOrUrl);

    public abstract void Login();

    public abstract void LogOut();

    public abstract void QGRoleInfo(string roleId, string roleLevel, string roleName, string serverName, string vipLevel);

    public abstract void QGOrderInfo(string orderSubject, string orderId, string extra_paras, double amount, string callbackUrl, string goodsId);

    public abstract void CreteRoleFinish(string roleId);

    public abstract void Pay(string prepayId, string nonceStr, string sign);

    public abstract void ZhiFuBaoPay(string orderInfo);

    public abstract void OnProfileSignIn(string provider, string userId);

    public abstract void OnProfileSignOff();

    public abstract void UmengPay(double money, double diamond);

    public abstract void UMEventReport(string eventId, string eventData);
}
