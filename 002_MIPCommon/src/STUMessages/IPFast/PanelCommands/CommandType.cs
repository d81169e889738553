namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    /// <summary>
    /// Values 0 to 5 are panel-side. UI-only commands sit from UICommandBase 999 upward, so keep
    /// the two ranges apart.
    /// </summary>
    public enum CommandType
    {
        ServerAddress = 0,
        Client_Code = 1,
        Client_Code_Identity = 2,
        Encryption_Key = 3,
        Panel_Test_Times_List = 4,
        Set_Time = 5, // 4 byte unsigned int seconds since panel epoch: 1/1/2000
        // used internally in UI commands
        UICommandBase = 999,
        Ad_Hoc_Command = 1000,
        Panel_Test_Times = 1001,
        Panel_GPRS_Test_Times = 1002,
        Password_Installer = 1003,
        Password_Owner = 1004,
        Password_User = 1005,
        GPRS_Account = 1006,
        SMS_Numbers = 1007
    }
}
