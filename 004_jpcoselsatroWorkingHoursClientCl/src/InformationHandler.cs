/*
 * Scrolls a notice text from right to left across a label, drawn over the label's original image.
 * Setting Information resets the drawing position to the right edge. Each timer tick moves the
 * text 8 pixels left and draws it onto a fresh copy of the background image. Once the text has
 * fully left the label, it starts again from the right. Drawing objects are disposed on every
 * tick, and any failure while disposing them is only logged.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using System.Drawing.Imaging;

using log4net;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// お知らせ表示処理を制御するクラス
    /// </summary>
    public class InformationHandler : WorkingHoursLogicBase
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// お知らせを表示するためのラベル
        /// </summary>
        private Label label;

        /// <summary>
        /// 文字描画のX座標を保持する
        /// </summary>
        private int x = 0;
        /// <summary>
        /// 文字描画のY座標を保持する
        /// </summary>
        private int y = 0;
        /// <summary>
        /// 表示するお知らせの背景画像を保持する
        /// </summary>
        private Image labelBgImage;

        
        /// <summary>
        /// 表示するお知らせの情報を保持する
        /// </summary>
        private string information;

        /// <summary>
        /// WorkingLoggerを取得する
        /// </summary>
        protected override WorkingBaseLogger WorkingLogger
        {
            get
            {
                // A new logger wrapper is created on each access.
                return new WorkingClientLogger(logger);
            }
        }

        /// <summary>
        /// クラス名を取得する
        /// </summary>
        protected override String ClassName
        {
            get
            {
                return GetType().Name;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="label">文字描画先のラベル</param>
        public InformationHandler(Label label)
        {
            // メソッド開始ログ出力
            String MethodName = MethodBase.GetCurrentMethod().Name;
            base.WriteFuncEntry(EnumMethodType.EventType, MethodName, label);
            // 引数チェック処理
            if (label == null)
            {
                ArgumentNullException e = new ArgumentNullException();
                ExceptionLogInfoDto log = new ExceptionLogInfoDto(e);
                log.ExtraMessage = "メソッドInformationHandlerの引数labelがnullです";
                // 例外情報をログ出力する
                base.WriteExceptionInfo(EnumMethodType.EventType, MethodName, null, log);
                // The exception is logged before it is thrown, so a null label still leaves a
                // trace in the log.
                throw e;
            }
            // インスタンス変数へセット
            this.label = label;
            // The label's image at construction time becomes the fixed background. InitializePoint
            // and DrawInformation read its size, so the label needs an Image before Information is
            // set.
            this.labelBgImage = label.Image;
            // メソッド終了ログ出力
            base.WriteFuncFinish(EnumMethodType.EventType, MethodName);
        }

        /// <summary>
        /// お知らせのプロパティ
        /// </summary>
        public string Information
        {
            get
            {
                return information;
            }
            set
            {
                information = value;
                // Assigning a new notice always restarts its scroll from the right edge.
                this.InitializePoint();
            }
        }

        /// <summary>
        /// 文字描画の座標を初期化する
        /// </summary>
        private void InitializePoint()
        {
            // メソッド開始ログ出力
            String MethodName = MethodBase.GetCurrentMethod().Name;
            base.WriteFuncEntry(EnumMethodType.EventType, MethodName);

            // Starting at the image width places the text just outside the right edge, so it
            // slides in.
            this.x = labelBgImage.Width;
            // Centers the text vertically. For example, an image 30 pixels high with a 12-pixel
            // font gives y = 9.
            this.y = (labelBgImage.Height - label.Font.Height) / 2;

            // メソッド終了ログ出力
            base.WriteFuncFinish(EnumMethodType.EventType, MethodName);
        }
        /// <summary>
        /// お知らせ表示タイマーのTickイベントハンドラの代理
        /// </summary>
        public void timerInfo_Tick(object sender, EventArgs e)
        {
            // メソッド開始ログ出力
            String MethodName = MethodBase.GetCurrentMethod().Name;
            base.WriteFuncEntry(EnumMethodType.EventType, MethodName);

            // お知らせが未セットのときは処理しない
            if (this.Information != null)
            {
                // The timer may tick before any notice is assigned, so nothing is drawn until
                // Information is set.
                this.DrawInformation(this.Information);
            }

            // メソッド終了ログ出力
            base.WriteFuncFinish(EnumMethodType.EventType, MethodName);
        }

        /// <summary>
        /// 文字列の描画処理を行う
        /// </summary>
        /// <param name="info">描画する文字列</param>
        private void DrawInformation(String info)
        {
            // メソッド開始ログ出力
            String MethodName = MethodBase.GetCurrentMethod().Name;
            base.WriteFuncEntry(EnumMethodType.EventType, MethodName, info);

            // ラベルが破棄されていないときは描画する
            if (!this.label.IsDisposed)
            {
                Graphics g1 = null;
                Bitmap bmp = null;
                Graphics g2 = null;
                try
                {
                    // ラベル用Graphicsオブジェクトを作成する
                    g1 = label.CreateGraphics();
                    // イメージ背景に文字を描画する
                    bmp = new Bitmap(labelBgImage);
                    g2 = Graphics.FromImage(bmp);
                    Font font = label.Font;
                    SizeF strSize = g2.MeasureString(info, font);
                    // The text moves 8 pixels per tick. The speed is set by this step and the
                    // timer interval.
                    x = x - 8;
                    // Restarts once the text's right end has passed the left edge. For example,
                    // with an image 200 pixels wide and text 100 pixels wide, x counts down from
                    // 200 until it reaches -100 or less, then jumps back to 200 and is drawn there
                    // on that same tick.
                    if (x + strSize.Width <= 0)
                    {
                        InitializePoint();
                    }
                    using (SolidBrush brush = new SolidBrush(this.label.ForeColor))
                    {
                        g2.DrawString(info, font, brush, new Point(x, y));
                    }
                    // ラベルに描画する
                    g1.DrawImage(bmp, 0, 0);
                }
                catch (Exception e)
                {
                    ExceptionLogInfoDto logInfo = new ExceptionLogInfoDto(e);
                    logInfo.ExtraMessage = "メソッドDrawInformation(String)で例外が発生しました。";
                    // 例外情報をログ出力する
                    base.WriteExceptionInfo(EnumMethodType.EventType, MethodName, null, logInfo);
                    throw e;
                }
                finally
                {
                    // Disposal runs in the reverse order of creation, and any object that was
                    // never created is still null.
                    DisposeObject(g2);
                    DisposeObject(bmp);
                    DisposeObject(g1);
                }
            }

            // メソッド終了ログを出力する
            base.WriteFuncFinish(EnumMethodType.EventType, MethodName);
        }

        /// <summary>
        /// 画像出力後の開放処理
        /// </summary>
        private static void DisposeObject(IDisposable obj)
        {
            // クラス名とメソッド名
            String className = "InformationHandler";
            String MethodName = MethodBase.GetCurrentMethod().Name;
            // ロガーを作成
            WorkingClientLogger logger = new WorkingClientLogger(InformationHandler.logger);
            // 開始ログを出力
            logger.WriteFuncEntry(className, EnumMethodType.EventType, MethodName, obj);
            try
            {
                // 破棄
                if (obj != null)
                {
                    // A failure during disposal is logged but not rethrown, so every DisposeObject
                    // call in the caller's finally block still runs.
                    obj.Dispose();
                }
            }
            catch (Exception e)
            {

                ExceptionLogInfoDto log = new ExceptionLogInfoDto(e);
                log.ExtraMessage = "メソッドDisposeObject(IDisposable)でObjectの破棄に失敗しました。";
                // 例外出力
                logger.WriteExceptionInfo(className, EnumMethodType.EventType, MethodName, null, log);
            }
            logger.WriteFuncFinish(className, EnumMethodType.EventType, MethodName);
        }
    }
}
