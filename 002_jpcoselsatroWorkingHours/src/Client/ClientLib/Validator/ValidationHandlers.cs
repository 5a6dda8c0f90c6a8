using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    /// <summary>
    /// 独自の検証処理（エラーが無い場合は null 又は空文字を返す）
    /// </summary>
    public delegate string CustomValidationHandler(Control control);

    /// <summary>
    /// 一つのコントロールの検証終了
    /// </summary>
    public delegate void ValidateResultHandler(Control control, ErrorProvider provider, bool hasError);
}
