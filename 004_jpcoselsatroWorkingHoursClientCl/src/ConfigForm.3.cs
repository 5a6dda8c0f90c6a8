/*
 * Implements the settings window's behaviour. It sets up input validation, lets the user browse
 * for an image and a sound file for each screen, previews an image with its sound, and writes the
 * controls back to the shared Config object when the apply button is pressed. Each Validator
 * result runs ChangeButtonEnabled, which combines the validator and the observer to decide whether
 * the apply button can be used. Browse handlers hand a box's current text to a file dialog helper
 * and get back either the new pick or the old text. Preview handlers pass an image and sound pair
 * through ValidatePreview before PlaySound and the modal PreviewImage. Applying copies the
 * controls into conf, checks image file sizes against that copy, and only if every size passes
 * does it store the remaining settings, flush and close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using jp.co.selsatro.WorkingHours.SharedLib;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    //---------------------------------------------------------

    /// <summary>
    /// ConfigForm の概要の説明です。
    /// </summary>
    public partial class ConfigForm : Form
    {
        //---------------------------------------------------------

        /// <summary>
        /// 入力条件チェック初期化
        /// </summary>
        private void InitValidator()
        {
            // The Validator is built with the form's Name and its ErrorProvider, so error icons
            // for every registered control appear on this form. This must run before
            // ChangeButtonEnabled can do anything, because that method does nothing while
            // validator is null.
            validator = new Validator(Name, ErrorProvider);
            // The fourteen image path boxes are registered with no delegate, so they get only
            // whatever checks Validator applies on its own. Sound boxes, the screen size boxes and
            // the punch time boxes are never registered here.
            validator.Add(titleImageTextBox);
            validator.Add(waitingImageTextBox);
            validator.Add(titleImageEveningTextBox);
            validator.Add(waitingImageEveningTextBox);
            validator.Add(titleOtherImageTextBox);
            validator.Add(waitingOtherImageTextBox);
            validator.Add(serviceMailSuccessImageTextBox);
            validator.Add(serviceMailFailureImageTextBox);
            validator.Add(serviceMailSuccessImageEveningTextBox);
            validator.Add(serviceMailFailureImageEveningTextBox);
            validator.Add(serviceMailSuccessOtherImagePathTextBox);
            validator.Add(serviceMailFailureOtherImagePathTextBox);
            validator.Add(errorOfInitializeImageTextBox);
            validator.Add(errorOfUnregistImageTextBox);
            // The form design combo box is validated like the text boxes. Its SelectedIndex is
            // also read directly by comboBoxFormDesign_SelectedIndexChanged and
            // setValueButton_Click.
            validator.Add(comboBoxFormDesign);
            // These four operation boxes are validated here, but setValueButton_Click runs its own
            // IsNumber check on each before storing it. Text that fails that check never reaches
            // conf.
            validator.Add(waitMillisecondTextBox);
            validator.Add(waitReadingMillisecondTextBox);
            validator.Add(retryIntervalTextBox);
            validator.Add(retryTimesTextBox);
            // Proxy address and port get Validator's own checks only.
            // proxyUseCheckBox_CheckedChanged_1 clears their error icons when the proxy is
            // switched off.
            validator.Add(proxyAddressTextBox);
            validator.Add(proxyPortTextBox);
            // A custom rule is a delegate that returns an error message, or null when the control
            // passes. The control argument c is not used; the rule reads both proxy boxes
            // directly.
            validator.Add(ProxyUserTextBox, delegate(Control c)
             {
                 string message = null;

                 // The user box fails only when the password box passes CheckRequired and the user
                 // box does not. For example, password "x" with an empty user gives a message,
                 // while both empty gives null.
                 if (ValidatorUtil.CheckRequired(proxyPasswordTextBox.Text) &&
                      !ValidatorUtil.CheckRequired(ProxyUserTextBox.Text))
                 {
                     // The message is built from label20's text, so renaming that label changes
                     // the wording users see.
                     message = string.Format("{0}に入力がある場合は必須です", label20.Text);
                 }

                 // null tells the Validator that this control has no error.
                 return message;
             });
            // This rule mirrors the user box rule: it fails only when the user box passes
            // CheckRequired and the password box does not. Together the two rules let the pair be
            // entirely empty or entirely filled.
            validator.Add(proxyPasswordTextBox, delegate(Control c)
               {
                   string message = null;

                   // Each rule checks only its own box, so whichever box of the pair is left empty
                   // carries the error icon.
                   if (ValidatorUtil.CheckRequired(ProxyUserTextBox.Text) &&
                    !ValidatorUtil.CheckRequired(proxyPasswordTextBox.Text))
                   {
                       // The message for the password box is built from label23's text.
                       message = string.Format("{0}に入力がある場合は必須です", label23.Text);
                   }

                   return message;
               });
            // The subscription comes after every Add call, so each validation pass reported by the
            // Validator ends in a refresh of the apply button's state.
            validator.ValidateFinihed += new ValidateResultHandler(validator_ValidateFinihed);
        }
        //---------------------------------------------------------

        /// <summary>
        /// エラープロバイダの描画イベント
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <param name="provider">エラープロバイダ</param>
        /// <param name="hasError">エラーがあるか</param>
        private void validator_ValidateFinihed(Control control, ErrorProvider provider, bool hasError)
        {
            // The control, provider and hasError arguments are ignored. The button state is worked
            // out again from the whole form each time, not from the one control just validated.
            ChangeButtonEnabled();
        }

        //---------------------------------------------------------

        /// <summary>
        /// 反映ボタンの活性状態の設定
        /// </summary>
        private void ChangeButtonEnabled()
        {
            // The guard keeps this a no-op while either validator or observer has not been created
            // yet, such as before InitValidator runs.
            if (validator != null && observer != null)
            {
                // Both conditions must hold. If no control has an error but observer reports no
                // change, the button stays disabled. If a value changed but one box has an error,
                // the button also stays disabled.
                setValueButton.Enabled = !validator.HasError() && observer.IsValueChanged();
            }
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（画像）押下時のイベント
        /// </summary>
        /// <param name="originalFilename">設定済みのファイル名</param>
        /// <returns>参照で選択したファイル名（参照を行わなかった場合は設定済みのファイル名）</returns>
        private string GetFilenameFromDialogByImage(string originalFilename)
        {
            // ダイアログの表示
            OpenFileDialog openFileDialog = new OpenFileDialog();

            //[ファイルの種類]ボックスの文字列を設定する
            openFileDialog.Filter = "画像ファイル(*.jpg,*.gif,*.png)|*.jpg;*.gif;*.png|すべてのファイル(*.*)|*.*";

            // The DialogResult is not checked. Cancel is detected instead through FileName still
            // being empty on this newly created dialog.
            openFileDialog.ShowDialog();

            // Starting from the existing text means that closing the dialog without a pick leaves
            // the box exactly as it was.
            string filename = originalFilename;

            //ダイアログで何も選択しないで閉じると空の文字列が返る
            if (!string.IsNullOrEmpty(openFileDialog.FileName))
            {
                // A picked file replaces the old text with the full path the dialog returns.
                filename = openFileDialog.FileName;
            }
            // The dialog is disposed only after FileName has been read, because the property is
            // needed first.
            openFileDialog.Dispose();

            // The caller assigns this value straight back to the same text box it passed in.
            return filename;
        }
        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（音声）押下時のイベント
        /// </summary>
        /// <param name="originalFilename">設定済みのファイル名</param>
        /// <returns>参照で選択したファイル名（参照を行わなかった場合は設定済みのファイル名）</returns>
        private string GetFilenameFromDialogBySound(string originalFilename)
        {
            // ダイアログの表示
            OpenFileDialog openFileDialog = new OpenFileDialog();

            //[ファイルの種類]ボックスの文字列を設定する
            openFileDialog.Filter = "音声ファイル(*.wav)|*.wav|すべてのファイル(*.*)|*.*";

            // Works the same way as the image version. Only the filter differs, offering .wav
            // files or all files.
            openFileDialog.ShowDialog();

            // Cancelling the dialog returns the old sound path unchanged.
            string filename = originalFilename;

            //ダイアログで何も選択しないで閉じると空の文字列が返る
            if (!string.IsNullOrEmpty(openFileDialog.FileName))
            {
                // A picked file's full path replaces the old sound path.
                filename = openFileDialog.FileName;
            }
            // Disposed after the chosen name has been read.
            openFileDialog.Dispose();

            return filename;
        }

        //---------------------------------------------------------

        /// <summary>
        /// 画像を表示する
        /// </summary>
        /// <param name="imagePath"></param>
        private void PreviewImage(string imagePath)
        {
            // Any form left over from an earlier preview is disposed first, so each preview starts
            // with fresh state.
            if (previewForm != null)
            {
                previewForm.Dispose();
            }
            // After Dispose the form reports IsDisposed, so this branch runs on every call and a
            // new PreviewForm is always created.
            if (previewForm == null || previewForm.IsDisposed)
            {
                previewForm = new PreviewForm();
            }
            // The path is set before ShowImage, which needs it to load the picture.
            previewForm.ImagePath = imagePath;
            // The preview size comes from the form's conf field, whose screen sizes are strings.
            // Convert.ToInt32 throws FormatException on text that is not numeric. For example,
            // "1024" and "768" give a 1024 by 768 preview.
            previewForm.Size = new Size(Convert.ToInt32(conf.ScreenSizeX), Convert.ToInt32(conf.ScreenSizeY));
            previewForm.BringToFront();
            // ShowImage must run before IsShowable, because the check below reflects whether the
            // load succeeded.
            previewForm.ShowImage();

            // プレビュー可能な場合はプレビュー画面、そうでない場合はエラーメッセージを表示する。
            if (previewForm.IsShowable())
            {
                // ShowDialog is modal with this form as owner, so the settings window is blocked
                // until the preview closes.
                previewForm.ShowDialog(this);
            }
            else
            {
                // The error path uses the same MessageBoxHandler style as ValidatePreview, owned
                // by this form.
                MessageBoxHandler handler = new MessageBoxHandler(this);
                handler.MessageType = EnumMessageType.ERROR;
                handler.Message = "正しい画像ファイル名を指定してください";
                handler.Show();
                // Close is called on a form that was never shown, which only releases it.
                previewForm.Close();
            }
        }

        //---------------------------------------------------------

        /// <summary>
        /// サウンドファイルを再生する
        /// </summary>
        /// <param name="soundPath"></param>
        private void PlaySound(string soundPath)
        {
            // SND_ASYNC makes the call return at once, so PreviewImage can open while the sound
            // keeps playing. An empty soundPath is still passed through, because ValidatePreview
            // allows the sound to be blank.
            Helper.PlaySound(soundPath, Helper.SND_ASYNC);
        }

        //---------------------------------------------------------

        /// <summary>
        /// プレビュー処理のエラーチェック
        /// </summary>
        /// <param name="imagePath">画像パス</param>
        /// <param name="soundPath">音声パス</param>
        /// <returns>エラークリアした場合、trueを返却する。</returns>
        private bool ValidatePreview(string imagePath, string soundPath)
        {
            // One handler is prepared up front, and each failing branch sets only its message
            // before showing it.
            MessageBoxHandler handler = new MessageBoxHandler(this);
            handler.MessageType = EnumMessageType.ERROR;

            // Existence and extension checks go through the Config singleton from
            // Config.Instance(), not through the form's own conf field.
            Config conf = Config.Instance();

            // An empty image path is rejected first, so the existence check below never sees an
            // empty string.
            if (CommonHelper.IsEmpty(imagePath))
            {
                handler.Message = "画像ファイル名を指定してください";
                handler.Show();
                return false;
            }
            else
            {
                // The image path must both exist and have an extension IsImageExtension accepts.
                // Failing either gives the same message.
                if (!conf.ExistFilePath(imagePath) || !conf.IsImageExtension(imagePath))
                {
                    handler.Message = "正しい画像ファイル名を指定してください";
                    handler.Show();
                    return false;
                }
                else
                {
                    // The sound path is optional. It is checked only when it is not empty, and
                    // then it must exist and have a sound extension.
                    if (CommonHelper.IsNotEmpty(soundPath))
                    {
                        if (!conf.ExistFilePath(soundPath) || !conf.IsSoundExtension(soundPath))
                        {
                            // This message is shown only for a sound path that is not empty and
                            // fails the existence or extension check.
                            handler.Message = "正しい音声ファイル名を指定してください";
                            handler.Show();
                            return false;
                        }
                    }
                    // Reached only when the image passes and the sound is either blank or passes
                    // as well.
                    return true;
                }
            }
        }

        //---------------------------------------------------------

        /// <summary>
        /// プレビュー（内部）
        /// </summary>
        /// <param name="imagePath">画像パス</param>
        /// <param name="soundPath">音声パス</param>
        private void Preview(string imagePath, string soundPath)
        {
            // If validation fails, a message box has already been shown, and neither sound nor
            // preview starts.
            if (ValidatePreview(imagePath, soundPath))
            {
                // The sound starts first and plays on while PreviewImage's ShowDialog shows the
                // image.
                PlaySound(soundPath);
                // Blocks until the preview window closes.
                PreviewImage(imagePath);
            }
        }
        //---------------------------------------------------------

        /// <summary>
        /// 閉じるボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to conf or flushing.
            Close();
        }
        //---------------------------------------------------------

        /// <summary>
        /// 反映ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setValueButton_Click(object sender, EventArgs e)
        {
            //ボタン押下時ログ
            logger.Info("設定内容を反映します");

            //------------------------------------------------------

            //画面の情報を内部変数へ退避する。

            //画像ファイル
            conf.TitleImagePath = titleImageTextBox.Text;

            //音声ファイル
            conf.TitleSoundPath = titleSoundTextBox.Text;

            //画像ファイル(記録中)
            conf.WaitingImagePath = waitingImageTextBox.Text;

            //音声ファイル
            conf.WaitingSoundPath = waitingSoundTextBox.Text;

            //画像ファイル(夕刻)
            conf.TitleImageEveningPath = titleImageEveningTextBox.Text;

            //音声ファイル(夕刻)
            conf.TitleSoundEveningPath = titleSoundEveningTextBox.Text;

            //画像ファイル(記録中)(夕刻)
            conf.WaitingImageEveningPath = waitingImageEveningTextBox.Text;

            //音声ファイル(記録中)(夕刻)
            conf.WaitingSoundEveningPath = waitingSoundEveningTextBox.Text;

            //画像ファイル(その他)
            conf.TitleOtherImagePath = titleOtherImageTextBox.Text;

            //音声ファイル(その他)
            conf.TitleOtherSoundPath = titleOtherSoundTextBox.Text;

            //画像ファイル(記録中)(その他)
            conf.WaitingOtherImagePath = waitingOtherImageTextBox.Text;

            //音声ファイル(記録中)(その他)
            conf.WaitingOtherSoundPath = waitingOtherSoundTextBox.Text;


            //画像ファイル
            conf.ServiceMailSuccessImagePath = serviceMailSuccessImageTextBox.Text;

            //音声ファイル
            conf.ServiceMailSuccessSoundPath = serviceMailSuccessSoundTextBox.Text;

            //画像ファイル
            conf.ServiceMailFailureImagePath = serviceMailFailureImageTextBox.Text;

            //音声ファイル
            conf.ServiceMailFailureSoundPath = serviceMailFailureSoundTextBox.Text;


            //画像ファイル(夕刻)
            conf.ServiceMailSuccessImageEveningPath = serviceMailSuccessImageEveningTextBox.Text;

            //音声ファイル(夕刻)
            conf.ServiceMailSuccessSoundEveningPath = serviceMailSuccessSoundEveningTextBox.Text;

            //画像ファイル(夕刻)
            conf.ServiceMailFailureImageEveningPath = serviceMailFailureImageEveningTextBox.Text;

            //音声ファイル(夕刻)
            conf.ServiceMailFailureSoundEveningPath = serviceMailFailureSoundEveningTextBox.Text;


            //画像ファイル(その他)
            conf.ServiceMailSuccessOtherImagePath = serviceMailSuccessOtherImagePathTextBox.Text;

            //音声ファイル(その他)
            conf.ServiceMailSuccessOtherSoundPath = serviceMailSuccessOtherSoundPathTextBox.Text;

            //画像ファイル(その他)
            conf.ServiceMailFailureOtherImagePath = serviceMailFailureOtherImagePathTextBox.Text;

            //音声ファイル(その他)
            conf.ServiceMailFailureOtherSoundPath = serviceMailFailureOtherSoundPathTextBox.Text;

            //画像ファイル
            conf.ErrorOfUnregistCardImagePath = errorOfUnregistImageTextBox.Text;

            //音声ファイル
            conf.ErrorOfUnregistCardSoundPath = errorOfUnregistSoundTextBox.Text;

            //画像ファイル
            conf.ErrorOfInitializeImagePath = errorOfInitializeImageTextBox.Text;

            //音声ファイル
            conf.ErrorOfInitializeSoundPath = errorOfInitializeSoundTextBox.Text;

            //X
            conf.ScreenSizeX = screenSizeXTextBox.Text;

            //Y
            conf.ScreenSizeY = screenSizeYTextBox.Text;

            //最大化
            conf.ScreenMaximum = checkBox_Maximum.Checked;

            //フォームデザインの設定
            conf.FormDesign = comboBoxFormDesign.SelectedIndex;

            //------------------------------------------------------
            //打刻・前進座標
            //------------------------------------------------------

            conf.Punch00_focus = Punch00_focusTextBox.Text;
            // The punch and forward focus strings are copied exactly as they appear in the boxes.
            // The Leave handlers below normalise them while the user edits.
            conf.Punch01_focus = Punch01_focusTextBox.Text;
            conf.Forward00_focus = Forward00_focusTextBox.Text;
            conf.Forward01_focus = Forward01_focusTextBox.Text;

            // The cast requires SendCycleComboBox to have a selected value that is a boxed int.
            // Like the copies above, this assignment runs before the size check.
            conf.Send_cycle = (int)SendCycleComboBox.SelectedValue;

            // The size check reads the paths from conf, so it must come after the copies above.
            // The limit passed in is 150, which check_filesize turns into 150,000 bytes.
            string file_err_message = check_filesize_ctrl(150, conf);

            // When the size check fails, the fields copied above stay changed in memory but
            // nothing is flushed, and the form stays open with focus on the oversized box.
            if (file_err_message != "")
            {
                // The message text comes from check_filesize_ctrl and names the first oversized
                // entry in its fixed order.
                System.Windows.Forms.MessageBox.Show(file_err_message, "画像ファイルサイズエラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //ボタンの有効化設定
                if (checkBox_buttonDisp.Checked)
                {
                    // Button_disp is stored as the string "1" or "0", not as a bool.
                    conf.Button_disp = "1";
                }
                else
                {
                    // This and every setting below are written only after every image size has
                    // passed.
                    conf.Button_disp = "0";
                }

                //動作設定の入力値チェック
                if (CommonHelper.IsNumber(waitMillisecondTextBox.Text))
                {
                    // Text that fails IsNumber is skipped without a message, so conf keeps its
                    // previous value for this field.
                    conf.WaitMillisecond = waitMillisecondTextBox.Text;
                }

                // The reading wait is also stored as text, but only when IsNumber accepts it.
                if (CommonHelper.IsNumber(waitReadingMillisecondTextBox.Text))
                {
                    // Stored as the original text, not converted, unlike the retry fields below.
                    conf.WaitReadingMillisecond = waitReadingMillisecondTextBox.Text;
                }

                // ﾘﾄﾗｲ間隔
                if (CommonHelper.IsNumber(retryIntervalTextBox.Text))
                {
                    // The retry interval is converted to int. Convert.ToInt32 throws
                    // OverflowException for numbers outside the int range, even if IsNumber
                    // accepts them.
                    conf.RetryIntervalMillisecond = Convert.ToInt32(retryIntervalTextBox.Text);
                }

                // ﾘﾄﾗｲ回数
                if (CommonHelper.IsNumber(retryTimesTextBox.Text))
                {
                    // Retry count is handled the same way as the interval: converted only after
                    // IsNumber passes, otherwise left unchanged.
                    conf.RetryTimes = Convert.ToInt32(retryTimesTextBox.Text);
                }

                //読取装置の設定
                if (cardDeviceFelicaRadioButton.Checked)
                {
                    //Felicaのみ
                    conf.KindOfReadDevice = Config.DEVICE_FELICA;
                }
                else if (cardDeviceICODERadioButton.Checked)
                {
                    //ICODEの場合
                    conf.KindOfReadDevice = Config.DEVICE_ICODE;
                }
                else
                {
                    //MIFAREの場合
                    conf.KindOfReadDevice = Config.DEVICE_MIFARE;
                }

                //勤務時間表示
                if (worktimeCheckBox.Checked)
                    conf.WorkTime_Disp = "1";
                else
                    conf.WorkTime_Disp = "0";

                // プロキシ設定
                conf.ProxyUse = proxyUseCheckBox.Checked;

                // The proxy fields are copied even when proxyUseCheckBox is off, so disabled boxes
                // still overwrite the stored values.
                conf.ProxyAddress = proxyAddressTextBox.Text;
                // The port is kept as text.
                conf.ProxyPort = proxyPortTextBox.Text;
                // User and password are stored together here. The validator rules above require
                // both to be filled or both to be empty.
                conf.ProxyUser = ProxyUserTextBox.Text;
                // The password is stored in conf like the other proxy fields and is written out by
                // Flush.
                conf.ProxyPassword = proxyPasswordTextBox.Text;

                // Only Flush is guarded, because it is the step that writes to storage and can
                // throw.
                try
                {
                    // Flush persists every conf value set above, including those set before the
                    // size check.
                    conf.Flush();

                    //設定情報保存後ログ
                    logger.Info("設定内容保存完了");
                }
                catch (Exception exec)
                {
                    // 設定ファイルの保存に失敗した場合
                    string message = "設定内容保存エラー {0}";

                    // 通常ログ＋トレースログ
                    logger.Error(string.Format(message, exec.ToString()), exec);
                    // On failure, conf's text form is written at Info level after the error and
                    // its stack trace.
                    logger.Info(conf.ToString());

                    //アラート表示
                    MessageBoxHandler handler = new MessageBoxHandler(this);
                    // The user sees a fixed error message. The exception details go only to the
                    // log.
                    handler.MessageType = EnumMessageType.ERROR;
                    handler.Message = "設定ファイルに問題があるため、処理を中断しました。";
                    // Show returns before the Close call below, so the window closes even after a
                    // failed save.
                    handler.Show();
                }

                // 画面を閉じる（キャンセル）
                Close();
            }
        }

        /// <summary>
        /// ファイルサイズのエラーチェック
        /// </summary>
        /// <param name="iFSize">許可最大ファイルサイズ</param>
        /// <param name="conf">コンフィグクラス</param>
        /// <returns>エラーメッセージ（エラー無しの場合は空文字）</returns>
        private string check_filesize_ctrl(int iFSize, Config conf)
        {
            // Stays empty when every path passes. setValueButton_Click compares the result against
            // "".
            string message = "";
            // Paths are checked in a fixed order and the first oversized one wins. For example, if
            // both the title and the waiting images are too large, only the title is reported and
            // focused.
            if (check_filesize(conf.TitleImagePath, iFSize) == false)
            {
                // FILE_SIZE_ERROR_MESSATE is formatted with the screen label as {0} and the limit
                // as {1}. For the call above, that is 150.
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常：出勤（通常）", iFSize.ToString());
                // Focus moves to the offending box so the user can change it right away.
                titleImageTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.WaitingImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常：出勤（記録処理中）", iFSize.ToString());
                waitingImageTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.TitleImageEveningPath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常：退勤（通常）", iFSize.ToString());
                titleImageEveningTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.WaitingImageEveningPath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常：退勤（記録処理中）", iFSize.ToString());
                waitingImageEveningTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.TitleOtherImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常：その他（通常）", iFSize.ToString());
                titleOtherImageTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.WaitingOtherImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常：その他（記録処理中）", iFSize.ToString());
                waitingOtherImageTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ServiceMailSuccessImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "記録完了：出勤（成功）", iFSize.ToString());
                serviceMailSuccessImageTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ServiceMailFailureImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "記録完了：出勤（失敗）", iFSize.ToString());
                serviceMailFailureImageTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ServiceMailSuccessImageEveningPath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "記録完了：退勤（成功）", iFSize.ToString());
                serviceMailSuccessImageEveningTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ServiceMailFailureImageEveningPath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "記録完了：退勤（失敗）", iFSize.ToString());
                serviceMailFailureImageEveningTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ServiceMailSuccessOtherImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "記録完了：その他（成功）", iFSize.ToString());
                serviceMailSuccessOtherImagePathTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ServiceMailFailureOtherImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "記録完了：その他（失敗）", iFSize.ToString());
                serviceMailFailureOtherImagePathTextBox.Focus();
                return message;
            }
            else if (check_filesize(conf.ErrorOfInitializeImagePath, iFSize) == false)
            {
                // The initialise error image is checked before the unregistered card image, which
                // is the reverse of their order in setValueButton_Click.
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常エラー：初期設定エラー", iFSize.ToString());
                errorOfInitializeImageTextBox.Focus();
                return message;

            }
            else if (check_filesize(conf.ErrorOfUnregistCardImagePath, iFSize) == false)
            {
                message = string.Format(FILE_SIZE_ERROR_MESSATE, "通常エラー：IC未登録エラー", iFSize.ToString());
                errorOfUnregistImageTextBox.Focus();
                return message;
            }
            // Reached only when all fourteen image paths pass. Sound paths are never size-checked.
            return message;
        }

        /// <summary>
        /// Returns true when strPath names no existing file, including an empty path, or when the
        /// file is at most iFSize times 1000 bytes.
        /// </summary>
        private bool check_filesize(string strPath, int iFSize)
        {
            bool result = false;
            // A path that does not exist passes here. Missing files are caught only by
            // ValidatePreview, which runs only when previewing.
            if (System.IO.File.Exists(strPath))
            {
                //引数でフルパス指定
                FileInfo fi = new FileInfo(strPath);
                //ファイルサイズを取得
                long file_size = fi.Length;
                // The limit is in thousands of bytes, not 1024-byte units. For 150 it is 150,000,
                // so a 150,000-byte file passes and a 150,001-byte file fails.
                long check_size = iFSize * 1000;
                // The comparison includes the limit itself, so a file exactly at the limit is
                // accepted.
                if (check_size >= file_size)
                    result = true;
            }
            else
                result = true;

            // false only for an existing file larger than the limit.
            return result;
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（通常：出勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleImageRefButton_Click(object sender, EventArgs e)
        {
            // A dialog that is cancelled writes the same text back. Depending on the box's
            // handlers, this may still fire validation.
            titleImageTextBox.Text =
                GetFilenameFromDialogByImage(titleImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（通常：出勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleSoundRefButton_Click(object sender, EventArgs e)
        {
            // The sound picker uses the .wav filter. The box it fills is not registered with the
            // Validator.
            titleSoundTextBox.Text =
                GetFilenameFromDialogBySound(titleSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titlePreviewButton_Click(object sender, EventArgs e)
        {
            // Previews the clock-in title screen with its optional sound.
            Preview(titleImageTextBox.Text,
                    titleSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（通常：退勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleImageRefEveningButton_Click(object sender, EventArgs e)
        {
            // Fills the evening title image box from the image picker.
            titleImageEveningTextBox.Text =
                GetFilenameFromDialogByImage(titleImageEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（通常：退勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            titleSoundEveningTextBox.Text =
                GetFilenameFromDialogBySound(titleSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titlePreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the evening title pair. The sound may be left blank.
            Preview(titleImageEveningTextBox.Text,
                    titleSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録中：出勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingImageRefButton_Click(object sender, EventArgs e)
        {
            waitingImageTextBox.Text =
                GetFilenameFromDialogByImage(waitingImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録中：出勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingSoundRefButton_Click(object sender, EventArgs e)
        {
            waitingSoundTextBox.Text =
                GetFilenameFromDialogBySound(waitingSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingPreviewButton_Click(object sender, EventArgs e)
        {
            // Previews the clock-in waiting screen.
            Preview(waitingImageTextBox.Text,
                    waitingSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録中：退勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingImageRefEveningButton_Click(object sender, EventArgs e)
        {
            waitingImageEveningTextBox.Text =
                GetFilenameFromDialogByImage(waitingImageEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録中：退勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            waitingSoundEveningTextBox.Text =
                GetFilenameFromDialogBySound(waitingSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingPreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the evening waiting screen.
            Preview(waitingImageEveningTextBox.Text,
                    waitingSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（成功）：出勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailSuccessImageRefButton_Click(object sender, EventArgs e)
        {
            serviceMailSuccessImageTextBox.Text =
                GetFilenameFromDialogByImage(serviceMailSuccessImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（成功）：出勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailSuccessSoundRefButton_Click(object sender, EventArgs e)
        {
            serviceMailSuccessSoundTextBox.Text =
                GetFilenameFromDialogBySound(serviceMailSuccessSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailSuccessPreviewButton_Click(object sender, EventArgs e)
        {
            // Previews the success result screen for clock-in.
            Preview(serviceMailSuccessImageTextBox.Text,
                    serviceMailSuccessSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（失敗）：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailFailureImageRefButton_Click(object sender, EventArgs e)
        {
            serviceMailFailureImageTextBox.Text =
                GetFilenameFromDialogByImage(serviceMailFailureImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（失敗）：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailFailureSoundRefButton_Click(object sender, EventArgs e)
        {
            serviceMailFailureSoundTextBox.Text =
                GetFilenameFromDialogBySound(serviceMailFailureSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailFailurePreviewButton_Click(object sender, EventArgs e)
        {
            // Previews the failure result screen.
            Preview(serviceMailFailureImageTextBox.Text,
                    serviceMailFailureSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（成功）：退勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailSuccessImageRefEveningButton_Click(object sender, EventArgs e)
        {
            serviceMailSuccessImageEveningTextBox.Text =
                GetFilenameFromDialogByImage(serviceMailSuccessImageEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（成功）：退勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailSuccessSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            serviceMailSuccessSoundEveningTextBox.Text =
                GetFilenameFromDialogBySound(serviceMailSuccessSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailSuccessPreviewEveningButton_Click(object sender, EventArgs e)
        {
            Preview(serviceMailSuccessImageEveningTextBox.Text,
                    serviceMailSuccessSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（失敗）：退勤：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailFailureImageRefEveningButton_Click(object sender, EventArgs e)
        {
            serviceMailFailureImageEveningTextBox.Text =
                GetFilenameFromDialogByImage(serviceMailFailureImageEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（失敗）：退勤：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailFailureSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            serviceMailFailureSoundEveningTextBox.Text =
                GetFilenameFromDialogBySound(serviceMailFailureSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailFailurePreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the evening failure result screen.
            Preview(serviceMailFailureImageEveningTextBox.Text,
                    serviceMailFailureSoundEveningTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（エラー（IC未登録）：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorOfUnregistImageRefButton_Click(object sender, EventArgs e)
        {
            errorOfUnregistImageTextBox.Text =
                GetFilenameFromDialogByImage(errorOfUnregistImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（エラー（IC未登録）：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorOfUnregistSoundRefButton_Click(object sender, EventArgs e)
        {
            errorOfUnregistSoundTextBox.Text =
                GetFilenameFromDialogBySound(errorOfUnregistSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorOfUnregistPreviewButton_Click(object sender, EventArgs e)
        {
            // Previews the unregistered card error screen.
            Preview(errorOfUnregistImageTextBox.Text,
                    errorOfUnregistSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（エラー（カードリーダー初期化エラー））押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorOfInitializeImageRefButton_Click(object sender, EventArgs e)
        {
            errorOfInitializeImageTextBox.Text =
                GetFilenameFromDialogByImage(errorOfInitializeImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（エラー（カードリーダー初期化エラー））押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorOfInitializeSoundRefButton_Click(object sender, EventArgs e)
        {
            errorOfInitializeSoundTextBox.Text =
                GetFilenameFromDialogBySound(errorOfInitializeSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errorOfInitializePreviewButton_Click(object sender, EventArgs e)
        {
            // Previews the card reader initialise error screen.
            Preview(errorOfInitializeImageTextBox.Text,
                    errorOfInitializeSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// プロキシ使用チェック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void proxyUseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox state on to SetProxyFields with false as its second argument.
            // proxyUseCheckBox_CheckedChanged_1 below changes the same controls directly.
            SetProxyFields(proxyUseCheckBox.Checked, false);
        }
        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（通常：その他：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleOtherImageRefEveningButton_Click(object sender, EventArgs e)
        {
            // Despite "Evening" in the handler name, this fills titleOtherImageTextBox. The same
            // holds for the other Other handlers below.
            titleOtherImageTextBox.Text =
                GetFilenameFromDialogByImage(titleOtherImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（通常：その他：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleOtherSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            titleOtherSoundTextBox.Text =
                GetFilenameFromDialogBySound(titleOtherSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleOtherPreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the "other" title pair.
            Preview(titleOtherImageTextBox.Text,
                    titleOtherSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録中：その他：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingOtherImageRefEveningButton_Click(object sender, EventArgs e)
        {
            // Fills the "other" waiting image box.
            waitingOtherImageTextBox.Text =
                GetFilenameFromDialogByImage(waitingOtherImageTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録中：その他：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingOtherSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            waitingOtherSoundTextBox.Text =
                GetFilenameFromDialogBySound(waitingOtherSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waitingOtherPreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the "other" waiting pair.
            Preview(waitingOtherImageTextBox.Text,
                    waitingOtherSoundTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（成功）：その他：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailOtherSuccessImageRefEveningButton_Click(object sender, EventArgs e)
        {
            // Fills the "other" success image box, the one changeModeButton_Click also overwrites.
            serviceMailSuccessOtherImagePathTextBox.Text =
                GetFilenameFromDialogByImage(serviceMailSuccessOtherImagePathTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（成功）：その他：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailOtherSuccessSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            serviceMailSuccessOtherSoundPathTextBox.Text =
                GetFilenameFromDialogBySound(serviceMailSuccessOtherSoundPathTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailOtherSuccessPreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the "other" success pair.
            Preview(serviceMailSuccessOtherImagePathTextBox.Text,
                    serviceMailSuccessOtherSoundPathTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（失敗）：その他：画像）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailOtherFailureImageRefEveningButton_Click(object sender, EventArgs e)
        {
            // Fills the "other" failure image box.
            serviceMailFailureOtherImagePathTextBox.Text =
                GetFilenameFromDialogByImage(serviceMailFailureOtherImagePathTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [参照]ボタン（記録完了（失敗）：その他：音声）押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailOtherFailureSoundRefEveningButton_Click(object sender, EventArgs e)
        {
            serviceMailFailureOtherSoundPathTextBox.Text =
                GetFilenameFromDialogBySound(serviceMailFailureOtherSoundPathTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// [プレビュー]押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serviceMailOtherFailurePreviewEveningButton_Click(object sender, EventArgs e)
        {
            // Previews the "other" failure pair.
            Preview(serviceMailFailureOtherImagePathTextBox.Text,
                    serviceMailFailureOtherSoundPathTextBox.Text);
        }

        //---------------------------------------------------------

        /// <summary>
        /// フォームデザイン選択変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFormDesign_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indexes 0 and 1 are handled. Any other index, such as -1 when nothing is
            // selected, leaves checkBox_Maximum as it is.
            switch (comboBoxFormDesign.SelectedIndex)
            {
                // With index 0, checkBox_Maximum can be changed.
                case 0:  // 枠あり
                    this.checkBox_Maximum.Enabled = true;
                    break;

                // With index 1, checkBox_Maximum is disabled, but its Checked value is kept and
                // setValueButton_Click still saves it.
                case 1:  // 枠なし
                    this.checkBox_Maximum.Enabled = false;
                    break;
            }
        }

        //---------------------------------------------------------

        private void proxyUseCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            // Turning the proxy on enables all four proxy boxes and shows label78 and label79.
            if (this.proxyUseCheckBox.Checked)
            {
                this.proxyAddressTextBox.Enabled = true;
                this.proxyPortTextBox.Enabled = true;
                this.ProxyUserTextBox.Enabled = true;
                this.proxyPasswordTextBox.Enabled = true;
                this.label78.Visible = true;
                this.label79.Visible = true;
            }
            else
            {
                // Turning the proxy off disables the boxes but keeps their text.
                // setValueButton_Click still saves that text.
                this.proxyAddressTextBox.Enabled = false;
                this.proxyPortTextBox.Enabled = false;
                this.ProxyUserTextBox.Enabled = false;
                this.proxyPasswordTextBox.Enabled = false;
                this.label78.Visible = false;
                this.label79.Visible = false;
                // Error icons on the four proxy boxes are cleared by hand, because disabled boxes
                // would otherwise keep a stale error.
                ErrorProvider.SetError(proxyAddressTextBox, "");
                ErrorProvider.SetError(proxyPortTextBox, "");
                ErrorProvider.SetError(ProxyUserTextBox, "");
                ErrorProvider.SetError(proxyPasswordTextBox, "");
            }
        }

        /// <summary>
        /// imageMode picks the direction. Each press switches the six waiting and success image
        /// paths and the button caption, then flips imageMode. Values other than PICTURE or
        /// ANIMATION change nothing.
        /// </summary>
        private void changeModeButton_Click(object sender, EventArgs e)
        {
            // アプリケーションフォルダ
            string appfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\SelsaTro";

            // The mode toggles between two fixed sets of files under the ApplicationData\SelsaTro
            // folder. It overwrites whatever the user entered in the waiting and success image
            // boxes. The "other" boxes reuse the same file as the clock-in ones.
            if (imageMode == ImageModeType.PICTURE)
            {
                // 静止画 → 動画
                waitingImageTextBox.Text = appfolder + "\\002.swf";
                // The evening entries use the "_e" variants of the same base names.
                waitingImageEveningTextBox.Text = appfolder + "\\002_e.swf";
                waitingOtherImageTextBox.Text = appfolder + "\\002.swf";

                serviceMailSuccessImageTextBox.Text = appfolder + "\\003.swf";
                serviceMailSuccessImageEveningTextBox.Text = appfolder + "\\003_e.swf";
                serviceMailSuccessOtherImagePathTextBox.Text = appfolder + "\\003.swf";

                // The caption now offers the way back to still images.
                changeModeButton.Text = "静止画に切替";
                // imageMode is flipped last, so the next press takes the other branch.
                imageMode = ImageModeType.ANIMATION;
            }
            else if (imageMode == ImageModeType.ANIMATION)
            {
                // 動画 → 静止画
                waitingImageTextBox.Text = appfolder + "\\002.gif";
                // The still image set uses .gif for waiting and .jpg for success.
                waitingImageEveningTextBox.Text = appfolder + "\\002_e.gif";
                waitingOtherImageTextBox.Text = appfolder + "\\002.gif";

                serviceMailSuccessImageTextBox.Text = appfolder + "\\003.jpg";
                serviceMailSuccessImageEveningTextBox.Text = appfolder + "\\003_e.jpg";
                serviceMailSuccessOtherImagePathTextBox.Text = appfolder + "\\003.jpg";

                // The caption now offers the way back to animation.
                changeModeButton.Text = "動画に切替";
                imageMode = ImageModeType.PICTURE;
            }
        }
        /// <summary>
        /// テキストボックスにフォーカスが外れたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="s"></param>
        private void timeTextbox_Leave(object sender, EventArgs s)
        {
            // The cast requires this handler to be attached only to TextBox controls. Whatever
            // date_optimize returns replaces the text.
            string str_result = ((TextBox)sender).Text;

            // 数値入力確認
            str_result = date_optimize(str_result);
            ((TextBox)sender).Text = str_result;
        }
        /// <summary>
        /// テキストボックスにフォーカスが外れたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="s"></param>
        private void punch_timeTextbox_Leave(object sender, EventArgs s)
        {
            // Same normalisation as timeTextbox_Leave, followed by a check that the two punch
            // times differ.
            string str_result = ((TextBox)sender).Text;

            // 数値入力確認
            str_result = date_optimize(str_result);
            ((TextBox)sender).Text = str_result;

            // 打刻の開始と終了が同じ設定だった場合は終了時刻は+1したものにする
            if(Punch00_focusTextBox.Text == Punch01_focusTextBox.Text)
            {
                // The colon is removed so that the last two digits are the minutes and the digits
                // before them are the hour.
                string time_str = Punch00_focusTextBox.Text.Replace(":", "");
                // Padding to four digits covers short or empty text. For example, "9:30" becomes
                // "0930", and "" becomes "0000".
                time_str = time_str.PadLeft(4, '0');

                int std_hour;
                int std_min;

                // If TryParse fails, std_min is 0, and the extra minute below makes it 1.
                int.TryParse(time_str.Substring(time_str.Length - 2, 2), out std_min);

                // One minute is added to the start time to get the end time.
                std_min = std_min + 1;    // 分 + 1
                // Everything before the last two digits is the hour, so "12345" gives hour 123 and
                // minute 45. A failed parse gives 0.
                int.TryParse(time_str.Substring(0, time_str.Length - 2), out std_hour);

                // 60を超えていればHを加算するようにする
                if (std_min / 60 > 0) std_hour++;

                // Minutes wrap into the next hour. For example, "23:59" becomes hour 23 and minute
                // 60, the hour goes up to 24, and the minute becomes 0.
                std_min = std_min % 60;
                // The hour wraps at 24, so "23:59" ends as "0:00" and "9:30" ends as "9:31". The
                // hour is written without padding, and the minute is padded to two digits.
                std_hour = std_hour % 24;
                
                // + 1分したものを終了範囲とする
                Punch01_focusTextBox.Text = std_hour + ":" + std_min.ToString().PadLeft(2, '0');
            }
        }
    }
}
