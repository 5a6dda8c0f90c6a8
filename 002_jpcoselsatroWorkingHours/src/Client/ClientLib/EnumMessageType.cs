/*
 * Message kinds, several listed under more than one spelling, such as ERROR, Error and error; each
 * spelling is a separate value.
 */
namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// メッセージ種別
    /// </summary>
    public enum EnumMessageType
    {
        INFORMATION,
        Information,
        information,
        INFO,
        OK,
        Normal,
        WARNING,
        warning,
        ERROR,
        Error,
        error,
        Confirm,
        Confirmation,
        confirmation,
    }
}
