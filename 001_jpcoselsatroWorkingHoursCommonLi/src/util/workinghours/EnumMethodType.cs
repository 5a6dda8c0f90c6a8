using jp.co.selsatro.WorkingHours.CommonLib.util.general;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// メソッドタイプ(ログ出力時に指定)
    /// </summary>
    public enum EnumMethodType
    {
        /// <summary>未定義</summary>
        [EnumLabel("UNDEFINED")]
        UNDEFINED = -1,
        /// <summary>WEBSERVICE</summary>
        [EnumLabel("WEB SERVICE")]
        WS = 1,
        /// <summary>VIEW</summary>
        [EnumLabel("VIEW")]
        VIEW = 2,
        /// <summary>LOGIC</summary>
        [EnumLabel("LOGIC")]
        LOGIC = 3,
        /// <summary>DAO</summary>
        [EnumLabel("DAO")]
        DAO = 4,
        /// <summary>SELF</summary>
        [EnumLabel("SELF")]
        SELF = 5,
        /// <summary>EXEC</summary>
        [EnumLabel("EXEC")]
        EXEC = 6,
        /// <summary>OTHER</summary>
        [EnumLabel("OTHER")]
        OTHER = 7,
    }
}
