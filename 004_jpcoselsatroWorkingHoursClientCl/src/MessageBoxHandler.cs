/*
 * Builds and shows a message box over an owner form. The constructors fill in defaults: an empty
 * message, an OK button and the INFORMATION type. Show then takes the caption from the owner when
 * none is set, and maps EnumMessageType to an icon.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// 画面の上にメッセージボックスを表示する
    /// </summary>
    public class MessageBoxHandler
    {
        /// <summary>親画面</summary>
        private readonly Form owner;

        /// <summary>メッセージ</summary>
        public string Message { get; set; }

        /// <summary>メッセージ種別（アイコン）</summary>
        public EnumMessageType MessageType { get; set; }

        /// <summary>ボタン</summary>
        public MessageBoxButtons ButtonStyle { get; set; }

        /// <summary>タイトル（未設定の場合は親画面のタイトル）</summary>
        public string Caption { get; set; }

        /// <summary>
        /// This constructor chains to the two-argument one and then to the full one, so every path
        /// ends with the OK button and the INFORMATION type.
        /// </summary>
        public MessageBoxHandler(Form owner) : this(owner, "")
        {
        }

        public MessageBoxHandler(Form owner, string message) : this(owner, message, MessageBoxButtons.OK)
        {
        }

        public MessageBoxHandler(Form owner, string message, MessageBoxButtons buttonStyle)
        {
            this.owner = owner;
            Message = message;
            ButtonStyle = buttonStyle;
            // The type is fixed here. Callers that need a warning or error icon must set
            // MessageType before calling Show.
            MessageType = EnumMessageType.INFORMATION;
        }

        /// <summary>
        /// メッセージボックスを表示し、押されたボタンを返す。
        /// </summary>
        public DialogResult Show()
        {
            // A null Caption falls back to the owner's title, or to an empty string when there is
            // no owner. An empty Caption is kept as it is, because ?? reacts only to null.
            return MessageBox.Show(owner, Message, Caption ?? (owner != null ? owner.Text : ""), ButtonStyle, GetIcon());
        }

        private MessageBoxIcon GetIcon()
        {
            // Several spellings of the same type share one icon. For example, ERROR, Error and
            // error all show the error icon, and any type not listed gets the information icon.
            switch (MessageType)
            {
                case EnumMessageType.WARNING:
                case EnumMessageType.warning:
                    return MessageBoxIcon.Warning;
                case EnumMessageType.ERROR:
                case EnumMessageType.Error:
                case EnumMessageType.error:
                    return MessageBoxIcon.Error;
                case EnumMessageType.Confirmation:
                case EnumMessageType.confirmation:
                    return MessageBoxIcon.Question;
                default:
                    return MessageBoxIcon.Information;
            }
        }
    }
}
