/*
 * Modal preview window that shows one image file stretched to fit. The caller sets ImagePath,
 * calls ShowImage, then checks IsShowable to learn whether the image could be displayed.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    public partial class PreviewForm : Form
    {
        /// <summary>
        /// イメージ表示用コンポーネント
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// 表示可能か
        /// </summary>
        private Boolean result;
        /// <summary>
        /// イメージファイルパス
        /// </summary>
        private String imagePath = null;

        private System.ComponentModel.Container components = null;


        /// <summary>
        /// CenterParent centers the window over the form that opens it as a dialog.
        /// </summary>
        public PreviewForm()
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 画面を閉じるときに破棄する資源を指定します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            finally
            {
            }
        }

        public void ShowImage()
        {
            // The picture box is made the size of the form's client area. Its StretchImage mode
            // then scales the image to fill it.
            this.pictureBox1.Size = this.ClientSize;
            // The helper's return value is kept so that IsShowable can report it later.
            this.result = Helper.ShowImage(this.imagePath, this.pictureBox1);
        }

        /// <summary>
        /// Returns false until ShowImage has run.
        /// </summary>
        public Boolean IsShowable()
        {
            return this.result;
        }

        /// <summary>
        /// ファイルパスをセットする
        /// </summary>
        public String ImagePath
        {
            // Write-only. The path is read only when ShowImage is next called.
            set
            {
                this.imagePath = value;
            }
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(-1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(435, 278);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // PreviewForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(464, 282);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PreviewForm";
            this.Text = "プレビュー";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
