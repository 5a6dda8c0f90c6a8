/*
 * Lays out a settings dialog as a four-page tab control: normal screen, recording complete, normal
 * error and environment. The first three pages pair image and sound file paths with browse and
 * preview buttons for clock-in, clock-out and other cases, each split into normal/success and
 * in-progress/failure groups. The environment page holds display, card reader, retry and proxy
 * settings. InitializeComponent creates every control, suspends layout on each container, sets
 * properties and parent links, then resumes layout; the fields keep references so the rest of the
 * class can load and read the values. The only event hookup made here is the Click of
 * changeModeButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Builds the whole control tree; every field below is null until this has run, so it must
        /// come before any code touches them. All controls are created first, then each container
        /// gets SuspendLayout and the ErrorProvider gets BeginInit, so that adding children and
        /// setting sizes does not trigger a layout pass per change. Properties and Controls.Add
        /// follow, then ResumeLayout(false) per container and a single PerformLayout on the form at
        /// the end. TabIndex values fix keyboard order within each group, for example image box 1,
        /// browse 2, sound box 3, browse 4, preview 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.CloseButton = new System.Windows.Forms.Button();
            this.setValueButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.button19 = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.button22 = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.button25 = new System.Windows.Forms.Button();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.button26 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.button28 = new System.Windows.Forms.Button();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.button29 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.environment = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.proxyPortTextBox = new System.Windows.Forms.TextBox();
            this.proxyAddressTextBox = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.proxyUseCheckBox = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.retryIntervalTextBox = new System.Windows.Forms.TextBox();
            this.retryTimesTextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.proxyPasswordTextBox = new System.Windows.Forms.TextBox();
            this.ProxyUserTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cardDeviceMifareRadioButton = new System.Windows.Forms.RadioButton();
            this.cardDeviceICODERadioButton = new System.Windows.Forms.RadioButton();
            this.cardDeviceFelicaRadioButton = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.waitReadingMillisecondTextBox = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBox_buttonDisp = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxFormDesign = new System.Windows.Forms.ComboBox();
            this.checkBox_Maximum = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.screenSizeYTextBox = new System.Windows.Forms.TextBox();
            this.screenSizeXTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.waitMillisecondTextBox = new System.Windows.Forms.TextBox();
            this.normalError = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.errorOfInitializeImageRefButton = new System.Windows.Forms.Button();
            this.errorOfInitializeImageTextBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.errorOfInitializeSoundTextBox = new System.Windows.Forms.TextBox();
            this.errorOfInitializeSoundRefButton = new System.Windows.Forms.Button();
            this.errorOfInitializePreviewButton = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.errorOfUnregistImageRefButton = new System.Windows.Forms.Button();
            this.errorOfUnregistImageTextBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.errorOfUnregistSoundTextBox = new System.Windows.Forms.TextBox();
            this.errorOfUnregistSoundRefButton = new System.Windows.Forms.Button();
            this.errorOfUnregistPreviewButton = new System.Windows.Forms.Button();
            this.label86 = new System.Windows.Forms.Label();
            this.webServiceMail = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label85 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.serviceMailSuccessImageRefButton = new System.Windows.Forms.Button();
            this.serviceMailSuccessImageTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.serviceMailSuccessSoundTextBox = new System.Windows.Forms.TextBox();
            this.serviceMailSuccessSoundRefButton = new System.Windows.Forms.Button();
            this.serviceMailSuccessPreviewButton = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.serviceMailFailureImageRefButton = new System.Windows.Forms.Button();
            this.serviceMailFailureImageTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.serviceMailFailureSoundTextBox = new System.Windows.Forms.TextBox();
            this.serviceMailFailureSoundRefButton = new System.Windows.Forms.Button();
            this.serviceMailFailurePreviewButton = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label87 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label76 = new System.Windows.Forms.Label();
            this.serviceMailSuccessImageRefEveningButton = new System.Windows.Forms.Button();
            this.serviceMailSuccessImageEveningTextBox = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.serviceMailSuccessPreviewEveningButton = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.serviceMailSuccessSoundEveningTextBox = new System.Windows.Forms.TextBox();
            this.serviceMailSuccessSoundRefEveningButton = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.serviceMailFailureImageRefEveningButton = new System.Windows.Forms.Button();
            this.serviceMailFailureImageEveningTextBox = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.serviceMailFailurePreviewEveningButton = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.serviceMailFailureSoundEveningTextBox = new System.Windows.Forms.TextBox();
            this.serviceMailFailureSoundRefEveningButton = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.label88 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.serviceMailOtherSuccessImageRefEveningButton = new System.Windows.Forms.Button();
            this.serviceMailSuccessOtherImagePathTextBox = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.serviceMailOtherSuccessPreviewEveningButton = new System.Windows.Forms.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.serviceMailSuccessOtherSoundPathTextBox = new System.Windows.Forms.TextBox();
            this.serviceMailOtherSuccessSoundRefEveningButton = new System.Windows.Forms.Button();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.serviceMailOtherFailureImageRefEveningButton = new System.Windows.Forms.Button();
            this.serviceMailFailureOtherImagePathTextBox = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.serviceMailOtherFailurePreviewEveningButton = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.serviceMailFailureOtherSoundPathTextBox = new System.Windows.Forms.TextBox();
            this.serviceMailOtherFailureSoundRefEveningButton = new System.Windows.Forms.Button();
            this.normalScreen = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label83 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.titleImageTextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.titleSoundTextBox = new System.Windows.Forms.TextBox();
            this.titleSoundRefButton = new System.Windows.Forms.Button();
            this.titlePreviewButton = new System.Windows.Forms.Button();
            this.titleImageRefButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.waitingImageTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.waitingImageRefButton = new System.Windows.Forms.Button();
            this.waitingPreviewButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.waitingSoundTextBox = new System.Windows.Forms.TextBox();
            this.waitingSoundRefButton = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label82 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.titleImageRefEveningButton = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.titleImageEveningTextBox = new System.Windows.Forms.TextBox();
            this.titlePreviewEveningButton = new System.Windows.Forms.Button();
            this.titleSoundRefEveningButton = new System.Windows.Forms.Button();
            this.titleSoundEveningTextBox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.waitingImageRefEveningButton = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.waitingImageEveningTextBox = new System.Windows.Forms.TextBox();
            this.waitingPreviewEveningButton = new System.Windows.Forms.Button();
            this.waitingSoundRefEveningButton = new System.Windows.Forms.Button();
            this.waitingSoundEveningTextBox = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.titleOtherImageRefEveningButton = new System.Windows.Forms.Button();
            this.label66 = new System.Windows.Forms.Label();
            this.titleOtherImageTextBox = new System.Windows.Forms.TextBox();
            this.titleOtherPreviewEveningButton = new System.Windows.Forms.Button();
            this.titleOtherSoundRefEveningButton = new System.Windows.Forms.Button();
            this.titleOtherSoundTextBox = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.waitingOtherImageRefEveningButton = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.waitingOtherImageTextBox = new System.Windows.Forms.TextBox();
            this.waitingOtherPreviewEveningButton = new System.Windows.Forms.Button();
            this.waitingOtherSoundRefEveningButton = new System.Windows.Forms.Button();
            this.waitingOtherSoundTextBox = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.worktimeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label81 = new System.Windows.Forms.Label();
            this.SendCycleComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.Forward00_focusTextBox = new System.Windows.Forms.TextBox();
            this.Forward01_focusTextBox = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.Punch01_focusTextBox = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.Punch00_focusTextBox = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.changeModeButton = new System.Windows.Forms.Button();
            this.tabPage5.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.environment.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.normalError.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.webServiceMail.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.normalScreen.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Cornsilk;
            this.CloseButton.Location = new System.Drawing.Point(568, 354);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 8;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = false;
            // 
            // setValueButton
            // 
            this.setValueButton.BackColor = System.Drawing.Color.Cornsilk;
            this.setValueButton.Enabled = false;
            this.setValueButton.Location = new System.Drawing.Point(472, 354);
            this.setValueButton.Name = "setValueButton";
            this.setValueButton.Size = new System.Drawing.Size(75, 23);
            this.setValueButton.TabIndex = 7;
            this.setValueButton.Text = "設定";
            this.setValueButton.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 23);
            this.label9.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox15);
            this.tabPage5.Controls.Add(this.groupBox20);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(616, 231);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "出勤";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label30);
            this.groupBox15.Controls.Add(this.textBox1);
            this.groupBox15.Controls.Add(this.button1);
            this.groupBox15.Controls.Add(this.button2);
            this.groupBox15.Controls.Add(this.button3);
            this.groupBox15.Controls.Add(this.textBox2);
            this.groupBox15.Controls.Add(this.label31);
            this.groupBox15.Location = new System.Drawing.Point(8, 16);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(600, 88);
            this.groupBox15.TabIndex = 36;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "通常";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 56);
            this.label30.Name = "label30";
            this.label30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label30.Size = new System.Drawing.Size(104, 24);
            this.label30.TabIndex = 30;
            this.label30.Text = "音声ファイル名";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(128, 56);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(328, 19);
            this.textBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(464, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 24);
            this.button1.TabIndex = 4;
            this.button1.Text = "参照...";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(528, 24);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(64, 24);
            this.button2.TabIndex = 5;
            this.button2.Text = "プレビュー";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(464, 24);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 24);
            this.button3.TabIndex = 2;
            this.button3.Text = "参照...";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(128, 24);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(328, 19);
            this.textBox2.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 24);
            this.label31.Name = "label31";
            this.label31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label31.Size = new System.Drawing.Size(104, 24);
            this.label31.TabIndex = 8;
            this.label31.Text = "画像ファイル名";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label48);
            this.groupBox20.Controls.Add(this.button4);
            this.groupBox20.Controls.Add(this.textBox3);
            this.groupBox20.Controls.Add(this.button5);
            this.groupBox20.Controls.Add(this.label49);
            this.groupBox20.Controls.Add(this.textBox4);
            this.groupBox20.Controls.Add(this.button6);
            this.groupBox20.Location = new System.Drawing.Point(8, 120);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(600, 88);
            this.groupBox20.TabIndex = 37;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "記録処理中";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 24);
            this.label48.Name = "label48";
            this.label48.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label48.Size = new System.Drawing.Size(104, 24);
            this.label48.TabIndex = 33;
            this.label48.Text = "画像ファイル名";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(464, 24);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(56, 24);
            this.button4.TabIndex = 7;
            this.button4.Text = "参照...";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(128, 24);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(328, 19);
            this.textBox3.TabIndex = 6;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(528, 24);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(64, 24);
            this.button5.TabIndex = 10;
            this.button5.Text = "プレビュー";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 56);
            this.label49.Name = "label49";
            this.label49.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label49.Size = new System.Drawing.Size(104, 24);
            this.label49.TabIndex = 38;
            this.label49.Text = "音声ファイル名";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(128, 56);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(328, 19);
            this.textBox4.TabIndex = 8;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(464, 56);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(56, 24);
            this.button6.TabIndex = 9;
            this.button6.Text = "参照...";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox21);
            this.tabPage6.Controls.Add(this.groupBox22);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(616, 231);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "退勤";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.button7);
            this.groupBox21.Controls.Add(this.label50);
            this.groupBox21.Controls.Add(this.textBox5);
            this.groupBox21.Controls.Add(this.button8);
            this.groupBox21.Controls.Add(this.button9);
            this.groupBox21.Controls.Add(this.textBox6);
            this.groupBox21.Controls.Add(this.label51);
            this.groupBox21.Location = new System.Drawing.Point(8, 16);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(600, 88);
            this.groupBox21.TabIndex = 0;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "通常";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(464, 24);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(56, 24);
            this.button7.TabIndex = 1;
            this.button7.Text = "参照...";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 24);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(104, 24);
            this.label50.TabIndex = 1;
            this.label50.Text = "画像ファイル名";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(128, 24);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(328, 19);
            this.textBox5.TabIndex = 0;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(528, 24);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(64, 24);
            this.button8.TabIndex = 4;
            this.button8.Text = "プレビュー";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(464, 56);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(56, 24);
            this.button9.TabIndex = 3;
            this.button9.Text = "参照...";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(128, 56);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(328, 19);
            this.textBox6.TabIndex = 2;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 56);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(104, 24);
            this.label51.TabIndex = 1;
            this.label51.Text = "音声ファイル名";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.button10);
            this.groupBox22.Controls.Add(this.label52);
            this.groupBox22.Controls.Add(this.textBox7);
            this.groupBox22.Controls.Add(this.button11);
            this.groupBox22.Controls.Add(this.button12);
            this.groupBox22.Controls.Add(this.textBox8);
            this.groupBox22.Controls.Add(this.label53);
            this.groupBox22.Location = new System.Drawing.Point(8, 120);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(600, 88);
            this.groupBox22.TabIndex = 0;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "記録処理中";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(464, 24);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(56, 24);
            this.button10.TabIndex = 6;
            this.button10.Text = "参照...";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(8, 56);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(104, 24);
            this.label52.TabIndex = 1;
            this.label52.Text = "音声ファイル名";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(128, 24);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(328, 19);
            this.textBox7.TabIndex = 5;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(528, 24);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(64, 24);
            this.button11.TabIndex = 9;
            this.button11.Text = "プレビュー";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(464, 56);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(56, 24);
            this.button12.TabIndex = 8;
            this.button12.Text = "参照...";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(128, 56);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(328, 19);
            this.textBox8.TabIndex = 7;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 24);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(104, 24);
            this.label53.TabIndex = 1;
            this.label53.Text = "画像ファイル名";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox23);
            this.tabPage8.Controls.Add(this.groupBox24);
            this.tabPage8.Location = new System.Drawing.Point(4, 21);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(616, 231);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "出勤";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.label54);
            this.groupBox23.Controls.Add(this.textBox9);
            this.groupBox23.Controls.Add(this.button13);
            this.groupBox23.Controls.Add(this.button14);
            this.groupBox23.Controls.Add(this.button15);
            this.groupBox23.Controls.Add(this.textBox10);
            this.groupBox23.Controls.Add(this.label55);
            this.groupBox23.Location = new System.Drawing.Point(8, 16);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(600, 88);
            this.groupBox23.TabIndex = 36;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "通常";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 56);
            this.label54.Name = "label54";
            this.label54.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label54.Size = new System.Drawing.Size(104, 24);
            this.label54.TabIndex = 30;
            this.label54.Text = "音声ファイル名";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(128, 56);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(328, 19);
            this.textBox9.TabIndex = 3;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(464, 56);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(56, 24);
            this.button13.TabIndex = 4;
            this.button13.Text = "参照...";
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(528, 24);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(64, 24);
            this.button14.TabIndex = 5;
            this.button14.Text = "プレビュー";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(464, 24);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(56, 24);
            this.button15.TabIndex = 2;
            this.button15.Text = "参照...";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(128, 24);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(328, 19);
            this.textBox10.TabIndex = 1;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 24);
            this.label55.Name = "label55";
            this.label55.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label55.Size = new System.Drawing.Size(104, 24);
            this.label55.TabIndex = 8;
            this.label55.Text = "画像ファイル名";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.label56);
            this.groupBox24.Controls.Add(this.button16);
            this.groupBox24.Controls.Add(this.textBox11);
            this.groupBox24.Controls.Add(this.button17);
            this.groupBox24.Controls.Add(this.label57);
            this.groupBox24.Controls.Add(this.textBox12);
            this.groupBox24.Controls.Add(this.button18);
            this.groupBox24.Location = new System.Drawing.Point(8, 120);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(600, 88);
            this.groupBox24.TabIndex = 37;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "記録処理中";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(8, 24);
            this.label56.Name = "label56";
            this.label56.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label56.Size = new System.Drawing.Size(104, 24);
            this.label56.TabIndex = 33;
            this.label56.Text = "画像ファイル名";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(464, 24);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(56, 24);
            this.button16.TabIndex = 7;
            this.button16.Text = "参照...";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(128, 24);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(328, 19);
            this.textBox11.TabIndex = 6;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(528, 24);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(64, 24);
            this.button17.TabIndex = 10;
            this.button17.Text = "プレビュー";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 56);
            this.label57.Name = "label57";
            this.label57.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label57.Size = new System.Drawing.Size(104, 24);
            this.label57.TabIndex = 38;
            this.label57.Text = "音声ファイル名";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(128, 56);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(328, 19);
            this.textBox12.TabIndex = 8;
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(464, 56);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(56, 24);
            this.button18.TabIndex = 9;
            this.button18.Text = "参照...";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox25);
            this.tabPage9.Controls.Add(this.groupBox26);
            this.tabPage9.Location = new System.Drawing.Point(4, 21);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(616, 231);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "退勤";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.button19);
            this.groupBox25.Controls.Add(this.label58);
            this.groupBox25.Controls.Add(this.textBox13);
            this.groupBox25.Controls.Add(this.button20);
            this.groupBox25.Controls.Add(this.button21);
            this.groupBox25.Controls.Add(this.textBox14);
            this.groupBox25.Controls.Add(this.label59);
            this.groupBox25.Location = new System.Drawing.Point(8, 16);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(600, 88);
            this.groupBox25.TabIndex = 0;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "通常";
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(464, 24);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(56, 24);
            this.button19.TabIndex = 1;
            this.button19.Text = "参照...";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 24);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(104, 24);
            this.label58.TabIndex = 1;
            this.label58.Text = "画像ファイル名";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(128, 24);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(328, 19);
            this.textBox13.TabIndex = 0;
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(528, 24);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(64, 24);
            this.button20.TabIndex = 4;
            this.button20.Text = "プレビュー";
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(464, 56);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(56, 24);
            this.button21.TabIndex = 3;
            this.button21.Text = "参照...";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(128, 56);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(328, 19);
            this.textBox14.TabIndex = 2;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 56);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(104, 24);
            this.label59.TabIndex = 1;
            this.label59.Text = "音声ファイル名";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.button22);
            this.groupBox26.Controls.Add(this.label60);
            this.groupBox26.Controls.Add(this.textBox15);
            this.groupBox26.Controls.Add(this.button23);
            this.groupBox26.Controls.Add(this.button24);
            this.groupBox26.Controls.Add(this.textBox16);
            this.groupBox26.Controls.Add(this.label61);
            this.groupBox26.Location = new System.Drawing.Point(8, 120);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(600, 88);
            this.groupBox26.TabIndex = 0;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "記録処理中";
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(464, 24);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(56, 24);
            this.button22.TabIndex = 6;
            this.button22.Text = "参照...";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(8, 56);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(104, 24);
            this.label60.TabIndex = 1;
            this.label60.Text = "音声ファイル名";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(128, 24);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(328, 19);
            this.textBox15.TabIndex = 5;
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(528, 24);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(64, 24);
            this.button23.TabIndex = 9;
            this.button23.Text = "プレビュー";
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(464, 56);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(56, 24);
            this.button24.TabIndex = 8;
            this.button24.Text = "参照...";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(128, 56);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(328, 19);
            this.textBox16.TabIndex = 7;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(8, 24);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(104, 24);
            this.label61.TabIndex = 1;
            this.label61.Text = "画像ファイル名";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(464, 24);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(56, 24);
            this.button25.TabIndex = 1;
            this.button25.Text = "参照...";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 24);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(104, 24);
            this.label62.TabIndex = 1;
            this.label62.Text = "画像ファイル名";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(128, 24);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(328, 19);
            this.textBox17.TabIndex = 0;
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(528, 24);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(64, 24);
            this.button26.TabIndex = 4;
            this.button26.Text = "プレビュー";
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(464, 56);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(56, 24);
            this.button27.TabIndex = 3;
            this.button27.Text = "参照...";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(128, 56);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(328, 19);
            this.textBox18.TabIndex = 2;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 56);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(104, 24);
            this.label63.TabIndex = 1;
            this.label63.Text = "音声ファイル名";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(464, 24);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(56, 24);
            this.button28.TabIndex = 6;
            this.button28.Text = "参照...";
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(8, 56);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(104, 24);
            this.label64.TabIndex = 1;
            this.label64.Text = "音声ファイル名";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(128, 24);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(328, 19);
            this.textBox19.TabIndex = 5;
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(528, 24);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(64, 24);
            this.button29.TabIndex = 9;
            this.button29.Text = "プレビュー";
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(464, 56);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(56, 24);
            this.button30.TabIndex = 8;
            this.button30.Text = "参照...";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(128, 56);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(328, 19);
            this.textBox20.TabIndex = 7;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(8, 24);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(104, 24);
            this.label65.TabIndex = 1;
            this.label65.Text = "画像ファイル名";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // environment
            // 
            this.environment.BackColor = System.Drawing.Color.PapayaWhip;
            this.environment.Controls.Add(this.groupBox9);
            this.environment.Controls.Add(this.groupBox7);
            this.environment.Controls.Add(this.groupBox8);
            this.environment.Location = new System.Drawing.Point(4, 22);
            this.environment.Name = "environment";
            this.environment.Size = new System.Drawing.Size(624, 296);
            this.environment.TabIndex = 2;
            this.environment.Text = "環境設定";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.proxyPortTextBox);
            this.groupBox9.Controls.Add(this.proxyAddressTextBox);
            this.groupBox9.Controls.Add(this.label79);
            this.groupBox9.Controls.Add(this.label78);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Controls.Add(this.proxyUseCheckBox);
            this.groupBox9.Controls.Add(this.label46);
            this.groupBox9.Controls.Add(this.label47);
            this.groupBox9.Controls.Add(this.retryIntervalTextBox);
            this.groupBox9.Controls.Add(this.retryTimesTextBox);
            this.groupBox9.Controls.Add(this.label23);
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.label21);
            this.groupBox9.Controls.Add(this.proxyPasswordTextBox);
            this.groupBox9.Controls.Add(this.ProxyUserTextBox);
            this.groupBox9.Controls.Add(this.label22);
            this.groupBox9.Location = new System.Drawing.Point(8, 161);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(607, 124);
            this.groupBox9.TabIndex = 47;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "通信";
            // 
            // proxyPortTextBox
            // 
            this.proxyPortTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.proxyPortTextBox.Location = new System.Drawing.Point(447, 72);
            this.proxyPortTextBox.MaxLength = 5;
            this.proxyPortTextBox.Name = "proxyPortTextBox";
            this.proxyPortTextBox.Size = new System.Drawing.Size(64, 19);
            this.proxyPortTextBox.TabIndex = 9;
            // 
            // proxyAddressTextBox
            // 
            this.proxyAddressTextBox.Enabled = false;
            this.proxyAddressTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.proxyAddressTextBox.Location = new System.Drawing.Point(86, 72);
            this.proxyAddressTextBox.Name = "proxyAddressTextBox";
            this.proxyAddressTextBox.Size = new System.Drawing.Size(273, 19);
            this.proxyAddressTextBox.TabIndex = 8;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label79.ForeColor = System.Drawing.Color.Red;
            this.label79.Image = ((System.Drawing.Image)(resources.GetObject("label79.Image")));
            this.label79.Location = new System.Drawing.Point(433, 71);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(16, 16);
            this.label79.TabIndex = 48;
            this.label79.Text = "*";
            this.label79.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label78.ForeColor = System.Drawing.Color.Red;
            this.label78.Image = ((System.Drawing.Image)(resources.GetObject("label78.Image")));
            this.label78.Location = new System.Drawing.Point(70, 71);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(16, 16);
            this.label78.TabIndex = 47;
            this.label78.Text = "*";
            this.label78.Visible = false;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(6, 15);
            this.label44.Name = "label44";
            this.label44.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label44.Size = new System.Drawing.Size(63, 24);
            this.label44.TabIndex = 24;
            this.label44.Text = "リトライ間隔";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // proxyUseCheckBox
            // 
            this.proxyUseCheckBox.Location = new System.Drawing.Point(12, 45);
            this.proxyUseCheckBox.Name = "proxyUseCheckBox";
            this.proxyUseCheckBox.Size = new System.Drawing.Size(499, 24);
            this.proxyUseCheckBox.TabIndex = 7;
            this.proxyUseCheckBox.Text = "プロキシサーバーを使用する  ※ログインが必要な場合はユーザ名・パスワードも設定してください。";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(271, 15);
            this.label46.Name = "label46";
            this.label46.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label46.Size = new System.Drawing.Size(67, 24);
            this.label46.TabIndex = 24;
            this.label46.Text = "リトライ回数";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(405, 15);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(28, 24);
            this.label47.TabIndex = 29;
            this.label47.Text = "回";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // retryIntervalTextBox
            // 
            this.retryIntervalTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.retryIntervalTextBox.Location = new System.Drawing.Point(72, 18);
            this.retryIntervalTextBox.MaxLength = 4;
            this.retryIntervalTextBox.Name = "retryIntervalTextBox";
            this.retryIntervalTextBox.Size = new System.Drawing.Size(40, 19);
            this.retryIntervalTextBox.TabIndex = 5;
            // 
            // retryTimesTextBox
            // 
            this.retryTimesTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.retryTimesTextBox.Location = new System.Drawing.Point(344, 18);
            this.retryTimesTextBox.MaxLength = 4;
            this.retryTimesTextBox.Name = "retryTimesTextBox";
            this.retryTimesTextBox.Size = new System.Drawing.Size(40, 19);
            this.retryTimesTextBox.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(2, 96);
            this.label23.Name = "label23";
            this.label23.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label23.Size = new System.Drawing.Size(62, 24);
            this.label23.TabIndex = 36;
            this.label23.Text = "ユーザ名";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(263, 96);
            this.label20.Name = "label20";
            this.label20.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label20.Size = new System.Drawing.Size(88, 24);
            this.label20.TabIndex = 35;
            this.label20.Text = "パスワード";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(134, 15);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(120, 24);
            this.label45.TabIndex = 29;
            this.label45.Text = "ミリ秒(1秒=1000ミリ秒)";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(383, 69);
            this.label21.Name = "label21";
            this.label21.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label21.Size = new System.Drawing.Size(48, 24);
            this.label21.TabIndex = 34;
            this.label21.Text = "ポート";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // proxyPasswordTextBox
            // 
            this.proxyPasswordTextBox.Location = new System.Drawing.Point(359, 99);
            this.proxyPasswordTextBox.Name = "proxyPasswordTextBox";
            this.proxyPasswordTextBox.PasswordChar = '*';
            this.proxyPasswordTextBox.Size = new System.Drawing.Size(152, 19);
            this.proxyPasswordTextBox.TabIndex = 11;
            // 
            // ProxyUserTextBox
            // 
            this.ProxyUserTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ProxyUserTextBox.Location = new System.Drawing.Point(86, 99);
            this.ProxyUserTextBox.Name = "ProxyUserTextBox";
            this.ProxyUserTextBox.Size = new System.Drawing.Size(154, 19);
            this.ProxyUserTextBox.TabIndex = 10;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(2, 69);
            this.label22.Name = "label22";
            this.label22.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label22.Size = new System.Drawing.Size(62, 24);
            this.label22.TabIndex = 24;
            this.label22.Text = "アドレス";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cardDeviceMifareRadioButton);
            this.groupBox7.Controls.Add(this.cardDeviceICODERadioButton);
            this.groupBox7.Controls.Add(this.cardDeviceFelicaRadioButton);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.waitReadingMillisecondTextBox);
            this.groupBox7.Location = new System.Drawing.Point(311, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(292, 151);
            this.groupBox7.TabIndex = 46;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ICリーダ";
            // 
            // cardDeviceMifareRadioButton
            // 
            this.cardDeviceMifareRadioButton.Enabled = false;
            this.cardDeviceMifareRadioButton.Location = new System.Drawing.Point(123, 50);
            this.cardDeviceMifareRadioButton.Name = "cardDeviceMifareRadioButton";
            this.cardDeviceMifareRadioButton.Size = new System.Drawing.Size(141, 24);
            this.cardDeviceMifareRadioButton.TabIndex = 3;
            this.cardDeviceMifareRadioButton.Text = "Mifare ( ISO-14443 )";
            // 
            // cardDeviceICODERadioButton
            // 
            this.cardDeviceICODERadioButton.Enabled = false;
            this.cardDeviceICODERadioButton.Location = new System.Drawing.Point(123, 29);
            this.cardDeviceICODERadioButton.Name = "cardDeviceICODERadioButton";
            this.cardDeviceICODERadioButton.Size = new System.Drawing.Size(147, 24);
            this.cardDeviceICODERadioButton.TabIndex = 2;
            this.cardDeviceICODERadioButton.Text = "I-CODE ( ISO-15693 )";
            // 
            // cardDeviceFelicaRadioButton
            // 
            this.cardDeviceFelicaRadioButton.Location = new System.Drawing.Point(123, 8);
            this.cardDeviceFelicaRadioButton.Name = "cardDeviceFelicaRadioButton";
            this.cardDeviceFelicaRadioButton.Size = new System.Drawing.Size(64, 24);
            this.cardDeviceFelicaRadioButton.TabIndex = 1;
            this.cardDeviceFelicaRadioButton.Text = "Felica";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(17, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 24);
            this.label6.TabIndex = 30;
            this.label6.Text = "ＩＣ読取間隔ミリ秒（1秒=1000ミリ秒）";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(17, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 18);
            this.label16.TabIndex = 40;
            this.label16.Text = "ICリーダ種別";
            // 
            // waitReadingMillisecondTextBox
            // 
            this.waitReadingMillisecondTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.waitReadingMillisecondTextBox.Location = new System.Drawing.Point(123, 81);
            this.waitReadingMillisecondTextBox.MaxLength = 4;
            this.waitReadingMillisecondTextBox.Name = "waitReadingMillisecondTextBox";
            this.waitReadingMillisecondTextBox.Size = new System.Drawing.Size(64, 19);
            this.waitReadingMillisecondTextBox.TabIndex = 4;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBox_buttonDisp);
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.comboBoxFormDesign);
            this.groupBox8.Controls.Add(this.checkBox_Maximum);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.screenSizeYTextBox);
            this.groupBox8.Controls.Add(this.screenSizeXTextBox);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Controls.Add(this.waitMillisecondTextBox);
            this.groupBox8.Location = new System.Drawing.Point(8, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(272, 151);
            this.groupBox8.TabIndex = 44;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "画面";
            // 
            // checkBox_buttonDisp
            // 
            this.checkBox_buttonDisp.AutoSize = true;
            this.checkBox_buttonDisp.Checked = true;
            this.checkBox_buttonDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_buttonDisp.Location = new System.Drawing.Point(12, 129);
            this.checkBox_buttonDisp.Name = "checkBox_buttonDisp";
            this.checkBox_buttonDisp.Size = new System.Drawing.Size(151, 16);
            this.checkBox_buttonDisp.TabIndex = 34;
            this.checkBox_buttonDisp.Text = "前日繰越ボタンを表示する";
            this.checkBox_buttonDisp.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 33;
            this.label7.Text = "フォームスタイル";
            // 
            // comboBoxFormDesign
            // 
            this.comboBoxFormDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormDesign.FormattingEnabled = true;
            this.comboBoxFormDesign.Items.AddRange(new object[] {
            "タブレット"});
            this.comboBoxFormDesign.Location = new System.Drawing.Point(136, 42);
            this.comboBoxFormDesign.Name = "comboBoxFormDesign";
            this.comboBoxFormDesign.Size = new System.Drawing.Size(104, 20);
            this.comboBoxFormDesign.TabIndex = 1;
            // 
            // checkBox_Maximum
            // 
            this.checkBox_Maximum.AutoSize = true;
            this.checkBox_Maximum.Location = new System.Drawing.Point(136, 68);
            this.checkBox_Maximum.Name = "checkBox_Maximum";
            this.checkBox_Maximum.Size = new System.Drawing.Size(121, 16);
            this.checkBox_Maximum.TabIndex = 2;
            this.checkBox_Maximum.Text = "最大化して起動する";
            this.checkBox_Maximum.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(184, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 24);
            this.label15.TabIndex = 29;
            this.label15.Text = "×";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // screenSizeYTextBox
            // 
            this.screenSizeYTextBox.Enabled = false;
            this.screenSizeYTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.screenSizeYTextBox.Location = new System.Drawing.Point(200, 17);
            this.screenSizeYTextBox.MaxLength = 4;
            this.screenSizeYTextBox.Name = "screenSizeYTextBox";
            this.screenSizeYTextBox.Size = new System.Drawing.Size(40, 19);
            this.screenSizeYTextBox.TabIndex = 2;
            // 
            // screenSizeXTextBox
            // 
            this.screenSizeXTextBox.Enabled = false;
            this.screenSizeXTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.screenSizeXTextBox.Location = new System.Drawing.Point(136, 17);
            this.screenSizeXTextBox.MaxLength = 4;
            this.screenSizeXTextBox.Name = "screenSizeXTextBox";
            this.screenSizeXTextBox.Size = new System.Drawing.Size(40, 19);
            this.screenSizeXTextBox.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 15);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label13.Size = new System.Drawing.Size(87, 24);
            this.label13.TabIndex = 24;
            this.label13.Text = "メイン画面サイズ";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 24);
            this.label10.TabIndex = 1;
            this.label10.Text = "静止画像 表示ミリ秒  　（1秒=1000ミリ秒）";
            // 
            // waitMillisecondTextBox
            // 
            this.waitMillisecondTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.waitMillisecondTextBox.Location = new System.Drawing.Point(136, 90);
            this.waitMillisecondTextBox.MaxLength = 4;
            this.waitMillisecondTextBox.Name = "waitMillisecondTextBox";
            this.waitMillisecondTextBox.Size = new System.Drawing.Size(64, 19);
            this.waitMillisecondTextBox.TabIndex = 3;
            // 
            // normalError
            // 
            this.normalError.BackColor = System.Drawing.Color.PapayaWhip;
            this.normalError.Controls.Add(this.groupBox17);
            this.normalError.Controls.Add(this.groupBox12);
            this.normalError.Controls.Add(this.label86);
            this.normalError.Location = new System.Drawing.Point(4, 22);
            this.normalError.Name = "normalError";
            this.normalError.Size = new System.Drawing.Size(624, 296);
            this.normalError.TabIndex = 5;
            this.normalError.Text = "通常エラー";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label74);
            this.groupBox17.Controls.Add(this.errorOfInitializeImageRefButton);
            this.groupBox17.Controls.Add(this.errorOfInitializeImageTextBox);
            this.groupBox17.Controls.Add(this.label34);
            this.groupBox17.Controls.Add(this.label35);
            this.groupBox17.Controls.Add(this.errorOfInitializeSoundTextBox);
            this.groupBox17.Controls.Add(this.errorOfInitializeSoundRefButton);
            this.groupBox17.Controls.Add(this.errorOfInitializePreviewButton);
            this.groupBox17.Location = new System.Drawing.Point(8, 26);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(608, 104);
            this.groupBox17.TabIndex = 15;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "初期設定エラー";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Image = ((System.Drawing.Image)(resources.GetObject("label74.Image")));
            this.label74.Location = new System.Drawing.Point(119, 33);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(16, 16);
            this.label74.TabIndex = 46;
            this.label74.Text = "*";
            // 
            // errorOfInitializeImageRefButton
            // 
            this.errorOfInitializeImageRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.errorOfInitializeImageRefButton.Location = new System.Drawing.Point(472, 29);
            this.errorOfInitializeImageRefButton.Name = "errorOfInitializeImageRefButton";
            this.errorOfInitializeImageRefButton.Size = new System.Drawing.Size(56, 24);
            this.errorOfInitializeImageRefButton.TabIndex = 7;
            this.errorOfInitializeImageRefButton.Text = "参照...";
            this.errorOfInitializeImageRefButton.UseVisualStyleBackColor = false;
            // 
            // errorOfInitializeImageTextBox
            // 
            this.errorOfInitializeImageTextBox.Location = new System.Drawing.Point(136, 32);
            this.errorOfInitializeImageTextBox.Name = "errorOfInitializeImageTextBox";
            this.errorOfInitializeImageTextBox.Size = new System.Drawing.Size(304, 19);
            this.errorOfInitializeImageTextBox.TabIndex = 6;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 29);
            this.label34.Name = "label34";
            this.label34.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label34.Size = new System.Drawing.Size(112, 24);
            this.label34.TabIndex = 0;
            this.label34.Text = "画像ファイル名";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 61);
            this.label35.Name = "label35";
            this.label35.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label35.Size = new System.Drawing.Size(112, 24);
            this.label35.TabIndex = 11;
            this.label35.Text = "音声ファイル名";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorOfInitializeSoundTextBox
            // 
            this.errorOfInitializeSoundTextBox.Location = new System.Drawing.Point(136, 64);
            this.errorOfInitializeSoundTextBox.Name = "errorOfInitializeSoundTextBox";
            this.errorOfInitializeSoundTextBox.Size = new System.Drawing.Size(304, 19);
            this.errorOfInitializeSoundTextBox.TabIndex = 8;
            // 
            // errorOfInitializeSoundRefButton
            // 
            this.errorOfInitializeSoundRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.errorOfInitializeSoundRefButton.Location = new System.Drawing.Point(472, 61);
            this.errorOfInitializeSoundRefButton.Name = "errorOfInitializeSoundRefButton";
            this.errorOfInitializeSoundRefButton.Size = new System.Drawing.Size(56, 24);
            this.errorOfInitializeSoundRefButton.TabIndex = 9;
            this.errorOfInitializeSoundRefButton.Text = "参照...";
            this.errorOfInitializeSoundRefButton.UseVisualStyleBackColor = false;
            // 
            // errorOfInitializePreviewButton
            // 
            this.errorOfInitializePreviewButton.BackColor = System.Drawing.Color.Cornsilk;
            this.errorOfInitializePreviewButton.Location = new System.Drawing.Point(536, 29);
            this.errorOfInitializePreviewButton.Name = "errorOfInitializePreviewButton";
            this.errorOfInitializePreviewButton.Size = new System.Drawing.Size(64, 23);
            this.errorOfInitializePreviewButton.TabIndex = 10;
            this.errorOfInitializePreviewButton.Text = "プレビュー";
            this.errorOfInitializePreviewButton.UseVisualStyleBackColor = false;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.errorOfUnregistImageRefButton);
            this.groupBox12.Controls.Add(this.errorOfUnregistImageTextBox);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.errorOfUnregistSoundTextBox);
            this.groupBox12.Controls.Add(this.errorOfUnregistSoundRefButton);
            this.groupBox12.Controls.Add(this.errorOfUnregistPreviewButton);
            this.groupBox12.Location = new System.Drawing.Point(8, 136);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(608, 104);
            this.groupBox12.TabIndex = 16;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "ＩＣ未登録";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Image = ((System.Drawing.Image)(resources.GetObject("label32.Image")));
            this.label32.Location = new System.Drawing.Point(119, 33);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(16, 16);
            this.label32.TabIndex = 47;
            this.label32.Text = "*";
            // 
            // errorOfUnregistImageRefButton
            // 
            this.errorOfUnregistImageRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.errorOfUnregistImageRefButton.Location = new System.Drawing.Point(472, 29);
            this.errorOfUnregistImageRefButton.Name = "errorOfUnregistImageRefButton";
            this.errorOfUnregistImageRefButton.Size = new System.Drawing.Size(56, 24);
            this.errorOfUnregistImageRefButton.TabIndex = 7;
            this.errorOfUnregistImageRefButton.Text = "参照...";
            this.errorOfUnregistImageRefButton.UseVisualStyleBackColor = false;
            // 
            // errorOfUnregistImageTextBox
            // 
            this.errorOfUnregistImageTextBox.Location = new System.Drawing.Point(136, 32);
            this.errorOfUnregistImageTextBox.Name = "errorOfUnregistImageTextBox";
            this.errorOfUnregistImageTextBox.Size = new System.Drawing.Size(304, 19);
            this.errorOfUnregistImageTextBox.TabIndex = 6;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 30);
            this.label24.Name = "label24";
            this.label24.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label24.Size = new System.Drawing.Size(112, 24);
            this.label24.TabIndex = 0;
            this.label24.Text = "画像ファイル名";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 62);
            this.label25.Name = "label25";
            this.label25.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label25.Size = new System.Drawing.Size(112, 24);
            this.label25.TabIndex = 11;
            this.label25.Text = "音声ファイル名";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorOfUnregistSoundTextBox
            // 
            this.errorOfUnregistSoundTextBox.Location = new System.Drawing.Point(136, 64);
            this.errorOfUnregistSoundTextBox.Name = "errorOfUnregistSoundTextBox";
            this.errorOfUnregistSoundTextBox.Size = new System.Drawing.Size(304, 19);
            this.errorOfUnregistSoundTextBox.TabIndex = 8;
            // 
            // errorOfUnregistSoundRefButton
            // 
            this.errorOfUnregistSoundRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.errorOfUnregistSoundRefButton.Location = new System.Drawing.Point(472, 61);
            this.errorOfUnregistSoundRefButton.Name = "errorOfUnregistSoundRefButton";
            this.errorOfUnregistSoundRefButton.Size = new System.Drawing.Size(56, 24);
            this.errorOfUnregistSoundRefButton.TabIndex = 9;
            this.errorOfUnregistSoundRefButton.Text = "参照...";
            this.errorOfUnregistSoundRefButton.UseVisualStyleBackColor = false;
            // 
            // errorOfUnregistPreviewButton
            // 
            this.errorOfUnregistPreviewButton.BackColor = System.Drawing.Color.Cornsilk;
            this.errorOfUnregistPreviewButton.Location = new System.Drawing.Point(536, 29);
            this.errorOfUnregistPreviewButton.Name = "errorOfUnregistPreviewButton";
            this.errorOfUnregistPreviewButton.Size = new System.Drawing.Size(64, 23);
            this.errorOfUnregistPreviewButton.TabIndex = 10;
            this.errorOfUnregistPreviewButton.Text = "プレビュー";
            this.errorOfUnregistPreviewButton.UseVisualStyleBackColor = false;
            // 
            // label86
            // 
            this.label86.ForeColor = System.Drawing.Color.Red;
            this.label86.Location = new System.Drawing.Point(299, 238);
            this.label86.Name = "label86";
            this.label86.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label86.Size = new System.Drawing.Size(311, 35);
            this.label86.TabIndex = 17;
            this.label86.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // webServiceMail
            // 
            this.webServiceMail.BackColor = System.Drawing.Color.PapayaWhip;
            this.webServiceMail.Controls.Add(this.tabControl3);
            this.webServiceMail.Location = new System.Drawing.Point(4, 22);
            this.webServiceMail.Name = "webServiceMail";
            this.webServiceMail.Size = new System.Drawing.Size(624, 296);
            this.webServiceMail.TabIndex = 0;
            this.webServiceMail.Text = "記録完了";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage3);
            this.tabControl3.Controls.Add(this.tabPage4);
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Location = new System.Drawing.Point(0, 8);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(624, 290);
            this.tabControl3.TabIndex = 16;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage3.Controls.Add(this.label85);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(616, 264);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "出勤";
            // 
            // label85
            // 
            this.label85.ForeColor = System.Drawing.Color.Red;
            this.label85.Location = new System.Drawing.Point(295, 207);
            this.label85.Name = "label85";
            this.label85.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label85.Size = new System.Drawing.Size(311, 35);
            this.label85.TabIndex = 16;
            this.label85.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.serviceMailSuccessImageRefButton);
            this.groupBox3.Controls.Add(this.serviceMailSuccessImageTextBox);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.serviceMailSuccessSoundTextBox);
            this.groupBox3.Controls.Add(this.serviceMailSuccessSoundRefButton);
            this.groupBox3.Controls.Add(this.serviceMailSuccessPreviewButton);
            this.groupBox3.Location = new System.Drawing.Point(8, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(600, 88);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "成功";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Image = ((System.Drawing.Image)(resources.GetObject("label27.Image")));
            this.label27.Location = new System.Drawing.Point(111, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(16, 16);
            this.label27.TabIndex = 41;
            this.label27.Text = "*";
            // 
            // serviceMailSuccessImageRefButton
            // 
            this.serviceMailSuccessImageRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailSuccessImageRefButton.Location = new System.Drawing.Point(464, 21);
            this.serviceMailSuccessImageRefButton.Name = "serviceMailSuccessImageRefButton";
            this.serviceMailSuccessImageRefButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailSuccessImageRefButton.TabIndex = 2;
            this.serviceMailSuccessImageRefButton.Text = "参照...";
            this.serviceMailSuccessImageRefButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailSuccessImageTextBox
            // 
            this.serviceMailSuccessImageTextBox.Location = new System.Drawing.Point(128, 24);
            this.serviceMailSuccessImageTextBox.Name = "serviceMailSuccessImageTextBox";
            this.serviceMailSuccessImageTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailSuccessImageTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "画像ファイル名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 54);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 11;
            this.label4.Text = "音声ファイル名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailSuccessSoundTextBox
            // 
            this.serviceMailSuccessSoundTextBox.Location = new System.Drawing.Point(128, 56);
            this.serviceMailSuccessSoundTextBox.Name = "serviceMailSuccessSoundTextBox";
            this.serviceMailSuccessSoundTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailSuccessSoundTextBox.TabIndex = 3;
            // 
            // serviceMailSuccessSoundRefButton
            // 
            this.serviceMailSuccessSoundRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailSuccessSoundRefButton.Location = new System.Drawing.Point(464, 53);
            this.serviceMailSuccessSoundRefButton.Name = "serviceMailSuccessSoundRefButton";
            this.serviceMailSuccessSoundRefButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailSuccessSoundRefButton.TabIndex = 4;
            this.serviceMailSuccessSoundRefButton.Text = "参照...";
            this.serviceMailSuccessSoundRefButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailSuccessPreviewButton
            // 
            this.serviceMailSuccessPreviewButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailSuccessPreviewButton.Location = new System.Drawing.Point(528, 21);
            this.serviceMailSuccessPreviewButton.Name = "serviceMailSuccessPreviewButton";
            this.serviceMailSuccessPreviewButton.Size = new System.Drawing.Size(64, 24);
            this.serviceMailSuccessPreviewButton.TabIndex = 5;
            this.serviceMailSuccessPreviewButton.Text = "プレビュー";
            this.serviceMailSuccessPreviewButton.UseVisualStyleBackColor = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.serviceMailFailureImageRefButton);
            this.groupBox6.Controls.Add(this.serviceMailFailureImageTextBox);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.serviceMailFailureSoundTextBox);
            this.groupBox6.Controls.Add(this.serviceMailFailureSoundRefButton);
            this.groupBox6.Controls.Add(this.serviceMailFailurePreviewButton);
            this.groupBox6.Location = new System.Drawing.Point(8, 120);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(600, 88);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "失敗";
            // 
            // serviceMailFailureImageRefButton
            // 
            this.serviceMailFailureImageRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailFailureImageRefButton.Location = new System.Drawing.Point(464, 21);
            this.serviceMailFailureImageRefButton.Name = "serviceMailFailureImageRefButton";
            this.serviceMailFailureImageRefButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailFailureImageRefButton.TabIndex = 2;
            this.serviceMailFailureImageRefButton.Text = "参照...";
            this.serviceMailFailureImageRefButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailFailureImageTextBox
            // 
            this.serviceMailFailureImageTextBox.Location = new System.Drawing.Point(128, 24);
            this.serviceMailFailureImageTextBox.Name = "serviceMailFailureImageTextBox";
            this.serviceMailFailureImageTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailFailureImageTextBox.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 21);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label14.Size = new System.Drawing.Size(104, 24);
            this.label14.TabIndex = 0;
            this.label14.Text = "画像ファイル名";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 54);
            this.label18.Name = "label18";
            this.label18.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label18.Size = new System.Drawing.Size(104, 24);
            this.label18.TabIndex = 11;
            this.label18.Text = "音声ファイル名";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailFailureSoundTextBox
            // 
            this.serviceMailFailureSoundTextBox.Location = new System.Drawing.Point(128, 56);
            this.serviceMailFailureSoundTextBox.Name = "serviceMailFailureSoundTextBox";
            this.serviceMailFailureSoundTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailFailureSoundTextBox.TabIndex = 3;
            // 
            // serviceMailFailureSoundRefButton
            // 
            this.serviceMailFailureSoundRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailFailureSoundRefButton.Location = new System.Drawing.Point(464, 53);
            this.serviceMailFailureSoundRefButton.Name = "serviceMailFailureSoundRefButton";
            this.serviceMailFailureSoundRefButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailFailureSoundRefButton.TabIndex = 4;
            this.serviceMailFailureSoundRefButton.Text = "参照...";
            this.serviceMailFailureSoundRefButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailFailurePreviewButton
            // 
            this.serviceMailFailurePreviewButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailFailurePreviewButton.Location = new System.Drawing.Point(528, 21);
            this.serviceMailFailurePreviewButton.Name = "serviceMailFailurePreviewButton";
            this.serviceMailFailurePreviewButton.Size = new System.Drawing.Size(64, 24);
            this.serviceMailFailurePreviewButton.TabIndex = 5;
            this.serviceMailFailurePreviewButton.Text = "プレビュー";
            this.serviceMailFailurePreviewButton.UseVisualStyleBackColor = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage4.Controls.Add(this.label87);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Controls.Add(this.groupBox18);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(616, 264);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "退勤";
            // 
            // label87
            // 
            this.label87.ForeColor = System.Drawing.Color.Red;
            this.label87.Location = new System.Drawing.Point(295, 207);
            this.label87.Name = "label87";
            this.label87.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label87.Size = new System.Drawing.Size(311, 35);
            this.label87.TabIndex = 17;
            this.label87.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label76);
            this.groupBox14.Controls.Add(this.serviceMailSuccessImageRefEveningButton);
            this.groupBox14.Controls.Add(this.serviceMailSuccessImageEveningTextBox);
            this.groupBox14.Controls.Add(this.label40);
            this.groupBox14.Controls.Add(this.serviceMailSuccessPreviewEveningButton);
            this.groupBox14.Controls.Add(this.label41);
            this.groupBox14.Controls.Add(this.serviceMailSuccessSoundEveningTextBox);
            this.groupBox14.Controls.Add(this.serviceMailSuccessSoundRefEveningButton);
            this.groupBox14.Location = new System.Drawing.Point(8, 16);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(600, 88);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "成功";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label76.ForeColor = System.Drawing.Color.Red;
            this.label76.Image = ((System.Drawing.Image)(resources.GetObject("label76.Image")));
            this.label76.Location = new System.Drawing.Point(111, 25);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(16, 16);
            this.label76.TabIndex = 47;
            this.label76.Text = "*";
            // 
            // serviceMailSuccessImageRefEveningButton
            // 
            this.serviceMailSuccessImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailSuccessImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.serviceMailSuccessImageRefEveningButton.Name = "serviceMailSuccessImageRefEveningButton";
            this.serviceMailSuccessImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailSuccessImageRefEveningButton.TabIndex = 2;
            this.serviceMailSuccessImageRefEveningButton.Text = "参照...";
            this.serviceMailSuccessImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailSuccessImageEveningTextBox
            // 
            this.serviceMailSuccessImageEveningTextBox.Location = new System.Drawing.Point(128, 24);
            this.serviceMailSuccessImageEveningTextBox.Name = "serviceMailSuccessImageEveningTextBox";
            this.serviceMailSuccessImageEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailSuccessImageEveningTextBox.TabIndex = 1;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(8, 21);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(104, 24);
            this.label40.TabIndex = 0;
            this.label40.Text = "画像ファイル名";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailSuccessPreviewEveningButton
            // 
            this.serviceMailSuccessPreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailSuccessPreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.serviceMailSuccessPreviewEveningButton.Name = "serviceMailSuccessPreviewEveningButton";
            this.serviceMailSuccessPreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.serviceMailSuccessPreviewEveningButton.TabIndex = 5;
            this.serviceMailSuccessPreviewEveningButton.Text = "プレビュー";
            this.serviceMailSuccessPreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 54);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(104, 24);
            this.label41.TabIndex = 0;
            this.label41.Text = "音声ファイル名";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailSuccessSoundEveningTextBox
            // 
            this.serviceMailSuccessSoundEveningTextBox.Location = new System.Drawing.Point(128, 56);
            this.serviceMailSuccessSoundEveningTextBox.Name = "serviceMailSuccessSoundEveningTextBox";
            this.serviceMailSuccessSoundEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailSuccessSoundEveningTextBox.TabIndex = 3;
            // 
            // serviceMailSuccessSoundRefEveningButton
            // 
            this.serviceMailSuccessSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailSuccessSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.serviceMailSuccessSoundRefEveningButton.Name = "serviceMailSuccessSoundRefEveningButton";
            this.serviceMailSuccessSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailSuccessSoundRefEveningButton.TabIndex = 4;
            this.serviceMailSuccessSoundRefEveningButton.Text = "参照...";
            this.serviceMailSuccessSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.serviceMailFailureImageRefEveningButton);
            this.groupBox18.Controls.Add(this.serviceMailFailureImageEveningTextBox);
            this.groupBox18.Controls.Add(this.label42);
            this.groupBox18.Controls.Add(this.serviceMailFailurePreviewEveningButton);
            this.groupBox18.Controls.Add(this.label43);
            this.groupBox18.Controls.Add(this.serviceMailFailureSoundEveningTextBox);
            this.groupBox18.Controls.Add(this.serviceMailFailureSoundRefEveningButton);
            this.groupBox18.Location = new System.Drawing.Point(8, 120);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(600, 88);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "失敗";
            // 
            // serviceMailFailureImageRefEveningButton
            // 
            this.serviceMailFailureImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailFailureImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.serviceMailFailureImageRefEveningButton.Name = "serviceMailFailureImageRefEveningButton";
            this.serviceMailFailureImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailFailureImageRefEveningButton.TabIndex = 2;
            this.serviceMailFailureImageRefEveningButton.Text = "参照...";
            this.serviceMailFailureImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailFailureImageEveningTextBox
            // 
            this.serviceMailFailureImageEveningTextBox.Location = new System.Drawing.Point(128, 24);
            this.serviceMailFailureImageEveningTextBox.Name = "serviceMailFailureImageEveningTextBox";
            this.serviceMailFailureImageEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailFailureImageEveningTextBox.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 21);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(104, 24);
            this.label42.TabIndex = 0;
            this.label42.Text = "画像ファイル名";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailFailurePreviewEveningButton
            // 
            this.serviceMailFailurePreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailFailurePreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.serviceMailFailurePreviewEveningButton.Name = "serviceMailFailurePreviewEveningButton";
            this.serviceMailFailurePreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.serviceMailFailurePreviewEveningButton.TabIndex = 5;
            this.serviceMailFailurePreviewEveningButton.Text = "プレビュー";
            this.serviceMailFailurePreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 54);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(104, 24);
            this.label43.TabIndex = 0;
            this.label43.Text = "音声ファイル名";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailFailureSoundEveningTextBox
            // 
            this.serviceMailFailureSoundEveningTextBox.Location = new System.Drawing.Point(128, 56);
            this.serviceMailFailureSoundEveningTextBox.Name = "serviceMailFailureSoundEveningTextBox";
            this.serviceMailFailureSoundEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailFailureSoundEveningTextBox.TabIndex = 3;
            // 
            // serviceMailFailureSoundRefEveningButton
            // 
            this.serviceMailFailureSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailFailureSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.serviceMailFailureSoundRefEveningButton.Name = "serviceMailFailureSoundRefEveningButton";
            this.serviceMailFailureSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailFailureSoundRefEveningButton.TabIndex = 4;
            this.serviceMailFailureSoundRefEveningButton.Text = "参照...";
            this.serviceMailFailureSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage10.Controls.Add(this.label88);
            this.tabPage10.Controls.Add(this.groupBox29);
            this.tabPage10.Controls.Add(this.groupBox30);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(616, 264);
            this.tabPage10.TabIndex = 2;
            this.tabPage10.Text = "その他";
            // 
            // label88
            // 
            this.label88.ForeColor = System.Drawing.Color.Red;
            this.label88.Location = new System.Drawing.Point(295, 207);
            this.label88.Name = "label88";
            this.label88.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label88.Size = new System.Drawing.Size(311, 35);
            this.label88.TabIndex = 18;
            this.label88.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.label33);
            this.groupBox29.Controls.Add(this.serviceMailOtherSuccessImageRefEveningButton);
            this.groupBox29.Controls.Add(this.serviceMailSuccessOtherImagePathTextBox);
            this.groupBox29.Controls.Add(this.label70);
            this.groupBox29.Controls.Add(this.serviceMailOtherSuccessPreviewEveningButton);
            this.groupBox29.Controls.Add(this.label71);
            this.groupBox29.Controls.Add(this.serviceMailSuccessOtherSoundPathTextBox);
            this.groupBox29.Controls.Add(this.serviceMailOtherSuccessSoundRefEveningButton);
            this.groupBox29.Location = new System.Drawing.Point(8, 16);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(600, 88);
            this.groupBox29.TabIndex = 1;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "成功";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.ForeColor = System.Drawing.Color.Red;
            this.label33.Image = ((System.Drawing.Image)(resources.GetObject("label33.Image")));
            this.label33.Location = new System.Drawing.Point(111, 25);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(16, 16);
            this.label33.TabIndex = 47;
            this.label33.Text = "*";
            // 
            // serviceMailOtherSuccessImageRefEveningButton
            // 
            this.serviceMailOtherSuccessImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailOtherSuccessImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.serviceMailOtherSuccessImageRefEveningButton.Name = "serviceMailOtherSuccessImageRefEveningButton";
            this.serviceMailOtherSuccessImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailOtherSuccessImageRefEveningButton.TabIndex = 2;
            this.serviceMailOtherSuccessImageRefEveningButton.Text = "参照...";
            this.serviceMailOtherSuccessImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailSuccessOtherImagePathTextBox
            // 
            this.serviceMailSuccessOtherImagePathTextBox.Location = new System.Drawing.Point(128, 24);
            this.serviceMailSuccessOtherImagePathTextBox.Name = "serviceMailSuccessOtherImagePathTextBox";
            this.serviceMailSuccessOtherImagePathTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailSuccessOtherImagePathTextBox.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(8, 21);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(104, 24);
            this.label70.TabIndex = 0;
            this.label70.Text = "画像ファイル名";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailOtherSuccessPreviewEveningButton
            // 
            this.serviceMailOtherSuccessPreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailOtherSuccessPreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.serviceMailOtherSuccessPreviewEveningButton.Name = "serviceMailOtherSuccessPreviewEveningButton";
            this.serviceMailOtherSuccessPreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.serviceMailOtherSuccessPreviewEveningButton.TabIndex = 5;
            this.serviceMailOtherSuccessPreviewEveningButton.Text = "プレビュー";
            this.serviceMailOtherSuccessPreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(8, 54);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(104, 24);
            this.label71.TabIndex = 0;
            this.label71.Text = "音声ファイル名";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailSuccessOtherSoundPathTextBox
            // 
            this.serviceMailSuccessOtherSoundPathTextBox.Location = new System.Drawing.Point(128, 56);
            this.serviceMailSuccessOtherSoundPathTextBox.Name = "serviceMailSuccessOtherSoundPathTextBox";
            this.serviceMailSuccessOtherSoundPathTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailSuccessOtherSoundPathTextBox.TabIndex = 3;
            // 
            // serviceMailOtherSuccessSoundRefEveningButton
            // 
            this.serviceMailOtherSuccessSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailOtherSuccessSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.serviceMailOtherSuccessSoundRefEveningButton.Name = "serviceMailOtherSuccessSoundRefEveningButton";
            this.serviceMailOtherSuccessSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailOtherSuccessSoundRefEveningButton.TabIndex = 4;
            this.serviceMailOtherSuccessSoundRefEveningButton.Text = "参照...";
            this.serviceMailOtherSuccessSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.serviceMailOtherFailureImageRefEveningButton);
            this.groupBox30.Controls.Add(this.serviceMailFailureOtherImagePathTextBox);
            this.groupBox30.Controls.Add(this.label72);
            this.groupBox30.Controls.Add(this.serviceMailOtherFailurePreviewEveningButton);
            this.groupBox30.Controls.Add(this.label73);
            this.groupBox30.Controls.Add(this.serviceMailFailureOtherSoundPathTextBox);
            this.groupBox30.Controls.Add(this.serviceMailOtherFailureSoundRefEveningButton);
            this.groupBox30.Location = new System.Drawing.Point(8, 120);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(600, 88);
            this.groupBox30.TabIndex = 2;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "失敗";
            // 
            // serviceMailOtherFailureImageRefEveningButton
            // 
            this.serviceMailOtherFailureImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailOtherFailureImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.serviceMailOtherFailureImageRefEveningButton.Name = "serviceMailOtherFailureImageRefEveningButton";
            this.serviceMailOtherFailureImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailOtherFailureImageRefEveningButton.TabIndex = 2;
            this.serviceMailOtherFailureImageRefEveningButton.Text = "参照...";
            this.serviceMailOtherFailureImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // serviceMailFailureOtherImagePathTextBox
            // 
            this.serviceMailFailureOtherImagePathTextBox.Location = new System.Drawing.Point(128, 24);
            this.serviceMailFailureOtherImagePathTextBox.Name = "serviceMailFailureOtherImagePathTextBox";
            this.serviceMailFailureOtherImagePathTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailFailureOtherImagePathTextBox.TabIndex = 1;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(8, 21);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(104, 24);
            this.label72.TabIndex = 0;
            this.label72.Text = "画像ファイル名";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailOtherFailurePreviewEveningButton
            // 
            this.serviceMailOtherFailurePreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailOtherFailurePreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.serviceMailOtherFailurePreviewEveningButton.Name = "serviceMailOtherFailurePreviewEveningButton";
            this.serviceMailOtherFailurePreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.serviceMailOtherFailurePreviewEveningButton.TabIndex = 5;
            this.serviceMailOtherFailurePreviewEveningButton.Text = "プレビュー";
            this.serviceMailOtherFailurePreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(8, 54);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(104, 24);
            this.label73.TabIndex = 0;
            this.label73.Text = "音声ファイル名";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serviceMailFailureOtherSoundPathTextBox
            // 
            this.serviceMailFailureOtherSoundPathTextBox.Location = new System.Drawing.Point(128, 56);
            this.serviceMailFailureOtherSoundPathTextBox.Name = "serviceMailFailureOtherSoundPathTextBox";
            this.serviceMailFailureOtherSoundPathTextBox.Size = new System.Drawing.Size(307, 19);
            this.serviceMailFailureOtherSoundPathTextBox.TabIndex = 3;
            // 
            // serviceMailOtherFailureSoundRefEveningButton
            // 
            this.serviceMailOtherFailureSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.serviceMailOtherFailureSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.serviceMailOtherFailureSoundRefEveningButton.Name = "serviceMailOtherFailureSoundRefEveningButton";
            this.serviceMailOtherFailureSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.serviceMailOtherFailureSoundRefEveningButton.TabIndex = 4;
            this.serviceMailOtherFailureSoundRefEveningButton.Text = "参照...";
            this.serviceMailOtherFailureSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // normalScreen
            // 
            this.normalScreen.BackColor = System.Drawing.Color.PapayaWhip;
            this.normalScreen.Controls.Add(this.tabControl2);
            this.normalScreen.Location = new System.Drawing.Point(4, 22);
            this.normalScreen.Name = "normalScreen";
            this.normalScreen.Size = new System.Drawing.Size(624, 296);
            this.normalScreen.TabIndex = 3;
            this.normalScreen.Text = "通常";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Location = new System.Drawing.Point(0, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(624, 290);
            this.tabControl2.TabIndex = 38;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage1.Controls.Add(this.label83);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(616, 264);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "出勤";
            // 
            // label83
            // 
            this.label83.ForeColor = System.Drawing.Color.Red;
            this.label83.Location = new System.Drawing.Point(295, 209);
            this.label83.Name = "label83";
            this.label83.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label83.Size = new System.Drawing.Size(311, 35);
            this.label83.TabIndex = 38;
            this.label83.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.titleImageTextBox);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.titleSoundTextBox);
            this.groupBox4.Controls.Add(this.titleSoundRefButton);
            this.groupBox4.Controls.Add(this.titlePreviewButton);
            this.groupBox4.Controls.Add(this.titleImageRefButton);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(8, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(600, 88);
            this.groupBox4.TabIndex = 36;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "通常";
            // 
            // titleImageTextBox
            // 
            this.titleImageTextBox.Location = new System.Drawing.Point(128, 24);
            this.titleImageTextBox.Name = "titleImageTextBox";
            this.titleImageTextBox.Size = new System.Drawing.Size(307, 19);
            this.titleImageTextBox.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Image = ((System.Drawing.Image)(resources.GetObject("label19.Image")));
            this.label19.Location = new System.Drawing.Point(111, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 16);
            this.label19.TabIndex = 40;
            this.label19.Text = "*";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 54);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(104, 24);
            this.label2.TabIndex = 30;
            this.label2.Text = "音声ファイル名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleSoundTextBox
            // 
            this.titleSoundTextBox.Location = new System.Drawing.Point(128, 56);
            this.titleSoundTextBox.Name = "titleSoundTextBox";
            this.titleSoundTextBox.Size = new System.Drawing.Size(307, 19);
            this.titleSoundTextBox.TabIndex = 3;
            // 
            // titleSoundRefButton
            // 
            this.titleSoundRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleSoundRefButton.Location = new System.Drawing.Point(464, 53);
            this.titleSoundRefButton.Name = "titleSoundRefButton";
            this.titleSoundRefButton.Size = new System.Drawing.Size(56, 24);
            this.titleSoundRefButton.TabIndex = 4;
            this.titleSoundRefButton.Text = "参照...";
            this.titleSoundRefButton.UseVisualStyleBackColor = false;
            // 
            // titlePreviewButton
            // 
            this.titlePreviewButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titlePreviewButton.Location = new System.Drawing.Point(528, 21);
            this.titlePreviewButton.Name = "titlePreviewButton";
            this.titlePreviewButton.Size = new System.Drawing.Size(64, 24);
            this.titlePreviewButton.TabIndex = 5;
            this.titlePreviewButton.Text = "プレビュー";
            this.titlePreviewButton.UseVisualStyleBackColor = false;
            // 
            // titleImageRefButton
            // 
            this.titleImageRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleImageRefButton.Location = new System.Drawing.Point(464, 21);
            this.titleImageRefButton.Name = "titleImageRefButton";
            this.titleImageRefButton.Size = new System.Drawing.Size(56, 24);
            this.titleImageRefButton.TabIndex = 2;
            this.titleImageRefButton.Text = "参照...";
            this.titleImageRefButton.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 21);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 8;
            this.label3.Text = "画像ファイル名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.waitingImageTextBox);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.waitingImageRefButton);
            this.groupBox5.Controls.Add(this.waitingPreviewButton);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.waitingSoundTextBox);
            this.groupBox5.Controls.Add(this.waitingSoundRefButton);
            this.groupBox5.Location = new System.Drawing.Point(8, 120);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(600, 88);
            this.groupBox5.TabIndex = 37;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "記録処理中";
            // 
            // waitingImageTextBox
            // 
            this.waitingImageTextBox.Location = new System.Drawing.Point(128, 24);
            this.waitingImageTextBox.Name = "waitingImageTextBox";
            this.waitingImageTextBox.Size = new System.Drawing.Size(307, 19);
            this.waitingImageTextBox.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
            this.label8.Location = new System.Drawing.Point(111, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "*";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 21);
            this.label17.Name = "label17";
            this.label17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label17.Size = new System.Drawing.Size(104, 24);
            this.label17.TabIndex = 33;
            this.label17.Text = "画像ファイル名";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // waitingImageRefButton
            // 
            this.waitingImageRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingImageRefButton.Location = new System.Drawing.Point(464, 21);
            this.waitingImageRefButton.Name = "waitingImageRefButton";
            this.waitingImageRefButton.Size = new System.Drawing.Size(56, 24);
            this.waitingImageRefButton.TabIndex = 7;
            this.waitingImageRefButton.Text = "参照...";
            this.waitingImageRefButton.UseVisualStyleBackColor = false;
            // 
            // waitingPreviewButton
            // 
            this.waitingPreviewButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingPreviewButton.Location = new System.Drawing.Point(528, 21);
            this.waitingPreviewButton.Name = "waitingPreviewButton";
            this.waitingPreviewButton.Size = new System.Drawing.Size(64, 24);
            this.waitingPreviewButton.TabIndex = 10;
            this.waitingPreviewButton.Text = "プレビュー";
            this.waitingPreviewButton.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 54);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(104, 24);
            this.label5.TabIndex = 38;
            this.label5.Text = "音声ファイル名";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // waitingSoundTextBox
            // 
            this.waitingSoundTextBox.Location = new System.Drawing.Point(128, 56);
            this.waitingSoundTextBox.Name = "waitingSoundTextBox";
            this.waitingSoundTextBox.Size = new System.Drawing.Size(307, 19);
            this.waitingSoundTextBox.TabIndex = 8;
            // 
            // waitingSoundRefButton
            // 
            this.waitingSoundRefButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingSoundRefButton.Location = new System.Drawing.Point(464, 53);
            this.waitingSoundRefButton.Name = "waitingSoundRefButton";
            this.waitingSoundRefButton.Size = new System.Drawing.Size(56, 24);
            this.waitingSoundRefButton.TabIndex = 9;
            this.waitingSoundRefButton.Text = "参照...";
            this.waitingSoundRefButton.UseVisualStyleBackColor = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage2.Controls.Add(this.label82);
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox11);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(616, 264);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "退勤";
            // 
            // label82
            // 
            this.label82.ForeColor = System.Drawing.Color.Red;
            this.label82.Location = new System.Drawing.Point(295, 209);
            this.label82.Name = "label82";
            this.label82.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label82.Size = new System.Drawing.Size(311, 35);
            this.label82.TabIndex = 10;
            this.label82.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.titleImageRefEveningButton);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Controls.Add(this.titleImageEveningTextBox);
            this.groupBox10.Controls.Add(this.titlePreviewEveningButton);
            this.groupBox10.Controls.Add(this.titleSoundRefEveningButton);
            this.groupBox10.Controls.Add(this.titleSoundEveningTextBox);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Location = new System.Drawing.Point(8, 16);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(600, 88);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "通常";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Image = ((System.Drawing.Image)(resources.GetObject("label12.Image")));
            this.label12.Location = new System.Drawing.Point(111, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 41;
            this.label12.Text = "*";
            // 
            // titleImageRefEveningButton
            // 
            this.titleImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.titleImageRefEveningButton.Name = "titleImageRefEveningButton";
            this.titleImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.titleImageRefEveningButton.TabIndex = 1;
            this.titleImageRefEveningButton.Text = "参照...";
            this.titleImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(104, 24);
            this.label36.TabIndex = 1;
            this.label36.Text = "画像ファイル名";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleImageEveningTextBox
            // 
            this.titleImageEveningTextBox.Location = new System.Drawing.Point(128, 24);
            this.titleImageEveningTextBox.Name = "titleImageEveningTextBox";
            this.titleImageEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.titleImageEveningTextBox.TabIndex = 0;
            // 
            // titlePreviewEveningButton
            // 
            this.titlePreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titlePreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.titlePreviewEveningButton.Name = "titlePreviewEveningButton";
            this.titlePreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.titlePreviewEveningButton.TabIndex = 4;
            this.titlePreviewEveningButton.Text = "プレビュー";
            this.titlePreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // titleSoundRefEveningButton
            // 
            this.titleSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.titleSoundRefEveningButton.Name = "titleSoundRefEveningButton";
            this.titleSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.titleSoundRefEveningButton.TabIndex = 3;
            this.titleSoundRefEveningButton.Text = "参照...";
            this.titleSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // titleSoundEveningTextBox
            // 
            this.titleSoundEveningTextBox.Location = new System.Drawing.Point(128, 56);
            this.titleSoundEveningTextBox.Name = "titleSoundEveningTextBox";
            this.titleSoundEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.titleSoundEveningTextBox.TabIndex = 2;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(8, 54);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(104, 24);
            this.label38.TabIndex = 1;
            this.label38.Text = "音声ファイル名";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label26);
            this.groupBox11.Controls.Add(this.waitingImageRefEveningButton);
            this.groupBox11.Controls.Add(this.label37);
            this.groupBox11.Controls.Add(this.waitingImageEveningTextBox);
            this.groupBox11.Controls.Add(this.waitingPreviewEveningButton);
            this.groupBox11.Controls.Add(this.waitingSoundRefEveningButton);
            this.groupBox11.Controls.Add(this.waitingSoundEveningTextBox);
            this.groupBox11.Controls.Add(this.label39);
            this.groupBox11.Location = new System.Drawing.Point(8, 120);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(600, 88);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "記録処理中";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Image = ((System.Drawing.Image)(resources.GetObject("label26.Image")));
            this.label26.Location = new System.Drawing.Point(111, 25);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(16, 16);
            this.label26.TabIndex = 43;
            this.label26.Text = "*";
            // 
            // waitingImageRefEveningButton
            // 
            this.waitingImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.waitingImageRefEveningButton.Name = "waitingImageRefEveningButton";
            this.waitingImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.waitingImageRefEveningButton.TabIndex = 6;
            this.waitingImageRefEveningButton.Text = "参照...";
            this.waitingImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 54);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(104, 24);
            this.label37.TabIndex = 1;
            this.label37.Text = "音声ファイル名";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // waitingImageEveningTextBox
            // 
            this.waitingImageEveningTextBox.Location = new System.Drawing.Point(128, 24);
            this.waitingImageEveningTextBox.Name = "waitingImageEveningTextBox";
            this.waitingImageEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.waitingImageEveningTextBox.TabIndex = 5;
            // 
            // waitingPreviewEveningButton
            // 
            this.waitingPreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingPreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.waitingPreviewEveningButton.Name = "waitingPreviewEveningButton";
            this.waitingPreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.waitingPreviewEveningButton.TabIndex = 9;
            this.waitingPreviewEveningButton.Text = "プレビュー";
            this.waitingPreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // waitingSoundRefEveningButton
            // 
            this.waitingSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.waitingSoundRefEveningButton.Name = "waitingSoundRefEveningButton";
            this.waitingSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.waitingSoundRefEveningButton.TabIndex = 8;
            this.waitingSoundRefEveningButton.Text = "参照...";
            this.waitingSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // waitingSoundEveningTextBox
            // 
            this.waitingSoundEveningTextBox.Location = new System.Drawing.Point(128, 56);
            this.waitingSoundEveningTextBox.Name = "waitingSoundEveningTextBox";
            this.waitingSoundEveningTextBox.Size = new System.Drawing.Size(307, 19);
            this.waitingSoundEveningTextBox.TabIndex = 7;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 21);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(104, 24);
            this.label39.TabIndex = 1;
            this.label39.Text = "画像ファイル名";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage7.Controls.Add(this.label84);
            this.tabPage7.Controls.Add(this.groupBox27);
            this.tabPage7.Controls.Add(this.groupBox28);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(616, 264);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "その他";
            // 
            // label84
            // 
            this.label84.ForeColor = System.Drawing.Color.Red;
            this.label84.Location = new System.Drawing.Point(295, 209);
            this.label84.Name = "label84";
            this.label84.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label84.Size = new System.Drawing.Size(311, 35);
            this.label84.TabIndex = 9;
            this.label84.Text = "画像ファイルは、150kb以内のファイルサイズを指定して下さい";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.label11);
            this.groupBox27.Controls.Add(this.titleOtherImageRefEveningButton);
            this.groupBox27.Controls.Add(this.label66);
            this.groupBox27.Controls.Add(this.titleOtherImageTextBox);
            this.groupBox27.Controls.Add(this.titleOtherPreviewEveningButton);
            this.groupBox27.Controls.Add(this.titleOtherSoundRefEveningButton);
            this.groupBox27.Controls.Add(this.titleOtherSoundTextBox);
            this.groupBox27.Controls.Add(this.label67);
            this.groupBox27.Location = new System.Drawing.Point(8, 16);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(600, 88);
            this.groupBox27.TabIndex = 1;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "通常";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
            this.label11.Location = new System.Drawing.Point(111, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 16);
            this.label11.TabIndex = 45;
            this.label11.Text = "*";
            // 
            // titleOtherImageRefEveningButton
            // 
            this.titleOtherImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleOtherImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.titleOtherImageRefEveningButton.Name = "titleOtherImageRefEveningButton";
            this.titleOtherImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.titleOtherImageRefEveningButton.TabIndex = 1;
            this.titleOtherImageRefEveningButton.Text = "参照...";
            this.titleOtherImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(8, 21);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(104, 24);
            this.label66.TabIndex = 1;
            this.label66.Text = "画像ファイル名";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleOtherImageTextBox
            // 
            this.titleOtherImageTextBox.Location = new System.Drawing.Point(128, 24);
            this.titleOtherImageTextBox.Name = "titleOtherImageTextBox";
            this.titleOtherImageTextBox.Size = new System.Drawing.Size(307, 19);
            this.titleOtherImageTextBox.TabIndex = 0;
            // 
            // titleOtherPreviewEveningButton
            // 
            this.titleOtherPreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleOtherPreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.titleOtherPreviewEveningButton.Name = "titleOtherPreviewEveningButton";
            this.titleOtherPreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.titleOtherPreviewEveningButton.TabIndex = 4;
            this.titleOtherPreviewEveningButton.Text = "プレビュー";
            this.titleOtherPreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // titleOtherSoundRefEveningButton
            // 
            this.titleOtherSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.titleOtherSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.titleOtherSoundRefEveningButton.Name = "titleOtherSoundRefEveningButton";
            this.titleOtherSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.titleOtherSoundRefEveningButton.TabIndex = 3;
            this.titleOtherSoundRefEveningButton.Text = "参照...";
            this.titleOtherSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // titleOtherSoundTextBox
            // 
            this.titleOtherSoundTextBox.Location = new System.Drawing.Point(128, 56);
            this.titleOtherSoundTextBox.Name = "titleOtherSoundTextBox";
            this.titleOtherSoundTextBox.Size = new System.Drawing.Size(307, 19);
            this.titleOtherSoundTextBox.TabIndex = 2;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(8, 54);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(104, 24);
            this.label67.TabIndex = 1;
            this.label67.Text = "音声ファイル名";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.label28);
            this.groupBox28.Controls.Add(this.waitingOtherImageRefEveningButton);
            this.groupBox28.Controls.Add(this.label68);
            this.groupBox28.Controls.Add(this.waitingOtherImageTextBox);
            this.groupBox28.Controls.Add(this.waitingOtherPreviewEveningButton);
            this.groupBox28.Controls.Add(this.waitingOtherSoundRefEveningButton);
            this.groupBox28.Controls.Add(this.waitingOtherSoundTextBox);
            this.groupBox28.Controls.Add(this.label69);
            this.groupBox28.Location = new System.Drawing.Point(8, 120);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(600, 88);
            this.groupBox28.TabIndex = 2;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "記録処理中";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Image = ((System.Drawing.Image)(resources.GetObject("label28.Image")));
            this.label28.Location = new System.Drawing.Point(111, 25);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(16, 16);
            this.label28.TabIndex = 47;
            this.label28.Text = "*";
            // 
            // waitingOtherImageRefEveningButton
            // 
            this.waitingOtherImageRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingOtherImageRefEveningButton.Location = new System.Drawing.Point(464, 21);
            this.waitingOtherImageRefEveningButton.Name = "waitingOtherImageRefEveningButton";
            this.waitingOtherImageRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.waitingOtherImageRefEveningButton.TabIndex = 6;
            this.waitingOtherImageRefEveningButton.Text = "参照...";
            this.waitingOtherImageRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(8, 54);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(104, 24);
            this.label68.TabIndex = 1;
            this.label68.Text = "音声ファイル名";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // waitingOtherImageTextBox
            // 
            this.waitingOtherImageTextBox.Location = new System.Drawing.Point(128, 24);
            this.waitingOtherImageTextBox.Name = "waitingOtherImageTextBox";
            this.waitingOtherImageTextBox.Size = new System.Drawing.Size(307, 19);
            this.waitingOtherImageTextBox.TabIndex = 5;
            // 
            // waitingOtherPreviewEveningButton
            // 
            this.waitingOtherPreviewEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingOtherPreviewEveningButton.Location = new System.Drawing.Point(528, 21);
            this.waitingOtherPreviewEveningButton.Name = "waitingOtherPreviewEveningButton";
            this.waitingOtherPreviewEveningButton.Size = new System.Drawing.Size(64, 24);
            this.waitingOtherPreviewEveningButton.TabIndex = 9;
            this.waitingOtherPreviewEveningButton.Text = "プレビュー";
            this.waitingOtherPreviewEveningButton.UseVisualStyleBackColor = false;
            // 
            // waitingOtherSoundRefEveningButton
            // 
            this.waitingOtherSoundRefEveningButton.BackColor = System.Drawing.Color.Cornsilk;
            this.waitingOtherSoundRefEveningButton.Location = new System.Drawing.Point(464, 53);
            this.waitingOtherSoundRefEveningButton.Name = "waitingOtherSoundRefEveningButton";
            this.waitingOtherSoundRefEveningButton.Size = new System.Drawing.Size(56, 24);
            this.waitingOtherSoundRefEveningButton.TabIndex = 8;
            this.waitingOtherSoundRefEveningButton.Text = "参照...";
            this.waitingOtherSoundRefEveningButton.UseVisualStyleBackColor = false;
            // 
            // waitingOtherSoundTextBox
            // 
            this.waitingOtherSoundTextBox.Location = new System.Drawing.Point(128, 56);
            this.waitingOtherSoundTextBox.Name = "waitingOtherSoundTextBox";
            this.waitingOtherSoundTextBox.Size = new System.Drawing.Size(307, 19);
            this.waitingOtherSoundTextBox.TabIndex = 7;
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(8, 21);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(104, 24);
            this.label69.TabIndex = 1;
            this.label69.Text = "画像ファイル名";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.SeaShell;
            this.tabPage11.Controls.Add(this.groupBox19);
            this.tabPage11.Controls.Add(this.groupBox2);
            this.tabPage11.Controls.Add(this.groupBox1);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(616, 264);
            this.tabPage11.TabIndex = 3;
            this.tabPage11.Text = "時間設定";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.worktimeCheckBox);
            this.groupBox19.Location = new System.Drawing.Point(304, 156);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(133, 55);
            this.groupBox19.TabIndex = 9;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "勤務体系";
            // 
            // worktimeCheckBox
            // 
            this.worktimeCheckBox.AutoSize = true;
            this.worktimeCheckBox.Location = new System.Drawing.Point(13, 22);
            this.worktimeCheckBox.Name = "worktimeCheckBox";
            this.worktimeCheckBox.Size = new System.Drawing.Size(48, 16);
            this.worktimeCheckBox.TabIndex = 1;
            this.worktimeCheckBox.Text = "表示";
            this.worktimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label81);
            this.groupBox2.Controls.Add(this.SendCycleComboBox);
            this.groupBox2.Location = new System.Drawing.Point(13, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(267, 56);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "周期設定";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(30, 22);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(87, 12);
            this.label81.TabIndex = 1;
            this.label81.Text = "打刻の送信周期";
            // 
            // SendCycleComboBox
            // 
            this.SendCycleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SendCycleComboBox.FormattingEnabled = true;
            this.SendCycleComboBox.Location = new System.Drawing.Point(147, 20);
            this.SendCycleComboBox.Name = "SendCycleComboBox";
            this.SendCycleComboBox.Size = new System.Drawing.Size(89, 20);
            this.SendCycleComboBox.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox16);
            this.groupBox1.Controls.Add(this.groupBox13);
            this.groupBox1.Location = new System.Drawing.Point(13, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ボタンフォーカスの切り替え設定";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.Forward00_focusTextBox);
            this.groupBox16.Controls.Add(this.Forward01_focusTextBox);
            this.groupBox16.Controls.Add(this.label77);
            this.groupBox16.Controls.Add(this.label80);
            this.groupBox16.Location = new System.Drawing.Point(32, 72);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(461, 48);
            this.groupBox16.TabIndex = 9;
            this.groupBox16.TabStop = false;
            // 
            // Forward00_focusTextBox
            // 
            this.Forward00_focusTextBox.Location = new System.Drawing.Point(127, 19);
            this.Forward00_focusTextBox.Name = "Forward00_focusTextBox";
            this.Forward00_focusTextBox.Size = new System.Drawing.Size(72, 19);
            this.Forward00_focusTextBox.TabIndex = 6;
            this.Forward00_focusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Forward01_focusTextBox
            // 
            this.Forward01_focusTextBox.Location = new System.Drawing.Point(314, 19);
            this.Forward01_focusTextBox.Name = "Forward01_focusTextBox";
            this.Forward01_focusTextBox.Size = new System.Drawing.Size(72, 19);
            this.Forward01_focusTextBox.TabIndex = 7;
            this.Forward01_focusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(15, 22);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(109, 12);
            this.label77.TabIndex = 2;
            this.label77.Text = "前日繰越（フォーカス）";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(219, 22);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(89, 12);
            this.label80.TabIndex = 3;
            this.label80.Text = "前日繰越（解除）";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Punch01_focusTextBox);
            this.groupBox13.Controls.Add(this.label29);
            this.groupBox13.Controls.Add(this.label75);
            this.groupBox13.Controls.Add(this.Punch00_focusTextBox);
            this.groupBox13.Location = new System.Drawing.Point(32, 18);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(461, 48);
            this.groupBox13.TabIndex = 8;
            this.groupBox13.TabStop = false;
            // 
            // Punch01_focusTextBox
            // 
            this.Punch01_focusTextBox.Location = new System.Drawing.Point(313, 19);
            this.Punch01_focusTextBox.Name = "Punch01_focusTextBox";
            this.Punch01_focusTextBox.Size = new System.Drawing.Size(71, 19);
            this.Punch01_focusTextBox.TabIndex = 5;
            this.Punch01_focusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(70, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "出勤切替";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(254, 22);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(53, 12);
            this.label75.TabIndex = 1;
            this.label75.Text = "退勤切替";
            // 
            // Punch00_focusTextBox
            // 
            this.Punch00_focusTextBox.Location = new System.Drawing.Point(129, 19);
            this.Punch00_focusTextBox.Name = "Punch00_focusTextBox";
            this.Punch00_focusTextBox.Size = new System.Drawing.Size(71, 19);
            this.Punch00_focusTextBox.TabIndex = 4;
            this.Punch00_focusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.normalScreen);
            this.tabControl1.Controls.Add(this.webServiceMail);
            this.tabControl1.Controls.Add(this.normalError);
            this.tabControl1.Controls.Add(this.environment);
            this.tabControl1.Location = new System.Drawing.Point(18, 26);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 322);
            this.tabControl1.TabIndex = 1;
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ErrorProvider.ContainerControl = this;
            // 
            // changeModeButton
            // 
            this.changeModeButton.AutoSize = true;
            this.changeModeButton.Location = new System.Drawing.Point(561, 12);
            this.changeModeButton.Name = "changeModeButton";
            this.changeModeButton.Size = new System.Drawing.Size(89, 25);
            this.changeModeButton.TabIndex = 9;
            this.changeModeButton.Text = "動画に切替";
            this.changeModeButton.UseVisualStyleBackColor = true;
            this.changeModeButton.Visible = false;
            this.changeModeButton.Click += new System.EventHandler(this.changeModeButton_Click);
            // 
            // ConfigForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.SeaShell;
            this.ClientSize = new System.Drawing.Size(687, 388);
            this.Controls.Add(this.changeModeButton);
            this.Controls.Add(this.setValueButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IC勤怠管理詳細設定画面";
            this.tabPage5.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.environment.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.normalError.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.webServiceMail.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.normalScreen.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Passed to the ErrorProvider constructor, so the provider is registered with this
        /// container and is released when the container is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Labelled cancel and placed at (568, 354); no Click handler is attached in this method.
        /// </summary>
        private System.Windows.Forms.Button CloseButton;
        /// <summary>
        /// Labelled as the apply button and created with Enabled set to false, so other code must
        /// enable it before the user can apply changes.
        /// </summary>
        private System.Windows.Forms.Button setValueButton;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// In this tab and the matching tabs 6, 8 and 9, the numbered text boxes do not follow row
        /// order. In groupBox15, for example, textBox2 sits at y 24 on the image-file row and
        /// textBox1 sits at y 56 on the sound-file row. Check Location before assuming which path a
        /// numbered box holds.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TabPage environment;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// MaxLength 5 leaves room for any port up to 65535. IME is disabled so typed input stays
        /// plain ASCII digits, but nothing here rejects non-digits.
        /// </summary>
        private System.Windows.Forms.TextBox proxyPortTextBox;
        /// <summary>
        /// Starts disabled, unlike the port, user and password boxes beside it.
        /// </summary>
        private System.Windows.Forms.TextBox proxyAddressTextBox;
        /// <summary>
        /// This label and label78 are red asterisk markers beside the proxy port and address
        /// fields. Both start with Visible false, whereas the similar markers on the media tabs
        /// start visible.
        /// </summary>
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox proxyUseCheckBox;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        /// <summary>
        /// Four characters caps the value at 9999; the adjacent label gives the unit as
        /// milliseconds.
        /// </summary>
        private System.Windows.Forms.TextBox retryIntervalTextBox;
        /// <summary>
        /// Also limited to four characters, so at most 9999 retries can be typed.
        /// </summary>
        private System.Windows.Forms.TextBox retryTimesTextBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Masks the typed characters with '*'.
        /// </summary>
        private System.Windows.Forms.TextBox proxyPasswordTextBox;
        private System.Windows.Forms.TextBox ProxyUserTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// This button and the next start disabled while the third card type is enabled, so only
        /// that type can be chosen as the form is built. None of the three is set Checked here.
        /// </summary>
        private System.Windows.Forms.RadioButton cardDeviceMifareRadioButton;
        private System.Windows.Forms.RadioButton cardDeviceICODERadioButton;
        private System.Windows.Forms.RadioButton cardDeviceFelicaRadioButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Card read interval in milliseconds according to its label, limited to four digits (at
        /// most 9999 ms).
        /// </summary>
        private System.Windows.Forms.TextBox waitReadingMillisecondTextBox;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// Starts checked; its label is about showing the previous-day carry-over button.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_buttonDisp;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// A DropDownList with a single item and no SelectedIndex set, so it starts with no
        /// selection until code picks one.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxFormDesign;
        private System.Windows.Forms.CheckBox checkBox_Maximum;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Both screen size boxes start disabled and accept four digits each, enough for sizes up
        /// to 9999.
        /// </summary>
        private System.Windows.Forms.TextBox screenSizeYTextBox;
        private System.Windows.Forms.TextBox screenSizeXTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Still-image display time in milliseconds per its label, four digits at most.
        /// </summary>
        private System.Windows.Forms.TextBox waitMillisecondTextBox;
        private System.Windows.Forms.TabPage normalError;
        private System.Windows.Forms.GroupBox groupBox17;
        /// <summary>
        /// A visible red asterisk beside the initialization-error image path; label32 does the same
        /// in the unregistered-card group.
        /// </summary>
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Button errorOfInitializeImageRefButton;
        private System.Windows.Forms.TextBox errorOfInitializeImageTextBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox errorOfInitializeSoundTextBox;
        private System.Windows.Forms.Button errorOfInitializeSoundRefButton;
        private System.Windows.Forms.Button errorOfInitializePreviewButton;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button errorOfUnregistImageRefButton;
        private System.Windows.Forms.TextBox errorOfUnregistImageTextBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox errorOfUnregistSoundTextBox;
        private System.Windows.Forms.Button errorOfUnregistSoundRefButton;
        private System.Windows.Forms.Button errorOfUnregistPreviewButton;
        /// <summary>
        /// Red notice asking for image files within 150 KB; it only displays text and nothing in
        /// this method checks file size. Labels 82 to 88 repeat it on the other media tabs.
        /// </summary>
        private System.Windows.Forms.Label label86;
        /// <summary>
        /// Top-level tab titled recording complete. It holds tabControl3 with clock-in, clock-out
        /// and other pages, each with a success group above a failure group.
        /// </summary>
        private System.Windows.Forms.TabPage webServiceMail;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button serviceMailSuccessImageRefButton;
        private System.Windows.Forms.TextBox serviceMailSuccessImageTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox serviceMailSuccessSoundTextBox;
        private System.Windows.Forms.Button serviceMailSuccessSoundRefButton;
        private System.Windows.Forms.Button serviceMailSuccessPreviewButton;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button serviceMailFailureImageRefButton;
        private System.Windows.Forms.TextBox serviceMailFailureImageTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox serviceMailFailureSoundTextBox;
        private System.Windows.Forms.Button serviceMailFailureSoundRefButton;
        private System.Windows.Forms.Button serviceMailFailurePreviewButton;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label76;
        /// <summary>
        /// Controls on the clock-out page carry an Evening suffix, and the other page reuses that
        /// suffix on its button names. Go by the parent group box rather than the name when mapping
        /// a control to its case.
        /// </summary>
        private System.Windows.Forms.Button serviceMailSuccessImageRefEveningButton;
        private System.Windows.Forms.TextBox serviceMailSuccessImageEveningTextBox;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button serviceMailSuccessPreviewEveningButton;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox serviceMailSuccessSoundEveningTextBox;
        private System.Windows.Forms.Button serviceMailSuccessSoundRefEveningButton;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Button serviceMailFailureImageRefEveningButton;
        private System.Windows.Forms.TextBox serviceMailFailureImageEveningTextBox;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button serviceMailFailurePreviewEveningButton;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox serviceMailFailureSoundEveningTextBox;
        private System.Windows.Forms.Button serviceMailFailureSoundRefEveningButton;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button serviceMailOtherSuccessImageRefEveningButton;
        /// <summary>
        /// The other-page path boxes follow a different naming pattern (…OtherImagePath… instead of
        /// …ImageOther…), so search by both forms when wiring them.
        /// </summary>
        private System.Windows.Forms.TextBox serviceMailSuccessOtherImagePathTextBox;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Button serviceMailOtherSuccessPreviewEveningButton;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox serviceMailSuccessOtherSoundPathTextBox;
        private System.Windows.Forms.Button serviceMailOtherSuccessSoundRefEveningButton;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.Button serviceMailOtherFailureImageRefEveningButton;
        private System.Windows.Forms.TextBox serviceMailFailureOtherImagePathTextBox;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button serviceMailOtherFailurePreviewEveningButton;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox serviceMailFailureOtherSoundPathTextBox;
        private System.Windows.Forms.Button serviceMailOtherFailureSoundRefEveningButton;
        /// <summary>
        /// First top-level tab, so selected at start through SelectedIndex 0. Its inner tabControl2
        /// has clock-in, clock-out, other and time-setting pages in that order.
        /// </summary>
        private System.Windows.Forms.TabPage normalScreen;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// In each media group the image row is at y 24 and the sound row at y 56. The single
        /// preview button sits on the image row, at x 528 (536 in the error groups).
        /// </summary>
        private System.Windows.Forms.TextBox titleImageTextBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox titleSoundTextBox;
        private System.Windows.Forms.Button titleSoundRefButton;
        private System.Windows.Forms.Button titlePreviewButton;
        private System.Windows.Forms.Button titleImageRefButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox waitingImageTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button waitingImageRefButton;
        private System.Windows.Forms.Button waitingPreviewButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox waitingSoundTextBox;
        private System.Windows.Forms.Button waitingSoundRefButton;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button titleImageRefEveningButton;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox titleImageEveningTextBox;
        private System.Windows.Forms.Button titlePreviewEveningButton;
        private System.Windows.Forms.Button titleSoundRefEveningButton;
        private System.Windows.Forms.TextBox titleSoundEveningTextBox;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button waitingImageRefEveningButton;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox waitingImageEveningTextBox;
        private System.Windows.Forms.Button waitingPreviewEveningButton;
        private System.Windows.Forms.Button waitingSoundRefEveningButton;
        private System.Windows.Forms.TextBox waitingSoundEveningTextBox;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button titleOtherImageRefEveningButton;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox titleOtherImageTextBox;
        private System.Windows.Forms.Button titleOtherPreviewEveningButton;
        private System.Windows.Forms.Button titleOtherSoundRefEveningButton;
        private System.Windows.Forms.TextBox titleOtherSoundTextBox;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button waitingOtherImageRefEveningButton;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox waitingOtherImageTextBox;
        private System.Windows.Forms.Button waitingOtherPreviewEveningButton;
        private System.Windows.Forms.Button waitingOtherSoundRefEveningButton;
        private System.Windows.Forms.TextBox waitingOtherSoundTextBox;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// The time settings page, which groups the focus-switch values, the send cycle and the
        /// work-pattern display toggle.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.GroupBox groupBox19;
        /// <summary>
        /// Its caption means "display" and it sits in the work-pattern group; it starts unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox worktimeCheckBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// A DropDownList with no items added here, so it stays empty and unselectable until code
        /// fills it with send-cycle choices.
        /// </summary>
        private System.Windows.Forms.ComboBox SendCycleComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox16;
        /// <summary>
        /// The four focus-switch boxes are right-aligned but have no MaxLength or IME restriction,
        /// unlike the numeric boxes on the environment tab. Any text can be typed, so parsing must
        /// handle bad input.
        /// </summary>
        private System.Windows.Forms.TextBox Forward00_focusTextBox;
        private System.Windows.Forms.TextBox Forward01_focusTextBox;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox Punch01_focusTextBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox Punch00_focusTextBox;
        /// <summary>
        /// Multiline, and the order of Controls.Add sets the tab order: normal screen, recording
        /// complete, normal error, environment.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Attached to the form as its ContainerControl, and set never to blink, so error icons
        /// appear steadily next to whichever control the rest of the class flags.
        /// </summary>
        private System.Windows.Forms.ErrorProvider ErrorProvider;
        /// <summary>
        /// Hidden at start (Visible false), labelled as a switch to video, and the only control
        /// whose Click is wired here, to changeModeButton_Click.
        /// </summary>
        private System.Windows.Forms.Button changeModeButton;
    }
}
