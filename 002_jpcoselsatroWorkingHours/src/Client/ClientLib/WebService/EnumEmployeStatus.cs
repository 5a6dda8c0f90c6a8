namespace jp.co.selsatro.WorkingHours.Client.ClientLib.WebService {

    /// <remarks>
    /// 社員の在籍状態
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum EnumEmployeStatus {

        /// <remarks/>
        Working,

        /// <remarks/>
        Retired,
    }

    /// <remarks>
    /// 利用者の種別
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum EnumUserType {

        /// <remarks/>
        User,

        /// <remarks/>
        Admin,
    }
}
