namespace DataTransfer
{
    /// <summary>
    /// The server data whose arrival Constant.OnGetServerDataCompleted announces.
    /// </summary>
    public enum ServerDataType
    {
        ScaleInfo,
        // Constant raises ScaleInfo when the scale list arrives; uc_Device_Scale waits for it as 刻线,
        // so that name stands for the same arrival.
        刻线 = ScaleInfo,
        web_user_setRange,
        user_SaveDataNames
    }

    public delegate void d_UserChange(WebReference.web_user u);

    public delegate void d_getServerDataCompleted(ServerDataType type);
}
