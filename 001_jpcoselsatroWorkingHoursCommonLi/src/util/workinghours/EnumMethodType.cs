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
        /// <summary>WEBSERVICE</summary>
        [EnumLabel("WEB SERVICE")]
        WEBSERVICE = WS,
        /// <summary>WEBSERVICE</summary>
        [EnumLabel("WEB SERVICE")]
        WebService = WS,
        /// <summary>WEBSERVICE</summary>
        [EnumLabel("WEB SERVICE")]
        Service = WS,
        /// <summary>VIEW</summary>
        [EnumLabel("VIEW")]
        View = VIEW,
        /// <summary>PRIVATE</summary>
        [EnumLabel("PRIVATE")]
        PRIVATE = 8,
        /// <summary>PRIVATE</summary>
        [EnumLabel("PRIVATE")]
        Private = PRIVATE,
        /// <summary>PUBLIC</summary>
        [EnumLabel("PUBLIC")]
        PUBLIC = 9,
        /// <summary>INIT</summary>
        [EnumLabel("INIT")]
        INIT = 10,
        /// <summary>EVENT</summary>
        [EnumLabel("EVENT")]
        EVENT = 11,
        /// <summary>EVENT</summary>
        [EnumLabel("EVENT")]
        EventType = EVENT,
        /// <summary>METHOD</summary>
        [EnumLabel("METHOD")]
        M = 12,
        /// <summary>FORM METHOD</summary>
        [EnumLabel("FORM METHOD")]
        MFORM = 13,
        /// <summary>UTIL</summary>
        [EnumLabel("UTIL")]
        UTIL = 14,
        /// <summary>BUSINESS LOGIC</summary>
        [EnumLabel("BO LOGIC")]
        BO_LOGIC = 15,
    }
}
