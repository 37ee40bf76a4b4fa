/// <summary>
/// 网络类型 (LuaHelper.getNetType, setCurNetworkType, GetNetWorkType).
/// </summary>
public enum NetWorkType
{
    None = 0,
    Wifi = 1,
    Mobile = 2,
}
