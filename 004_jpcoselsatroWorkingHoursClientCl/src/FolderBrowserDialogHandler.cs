/*
 * Wraps a FolderBrowserDialog so that it always opens over a fixed owner form. The properties pass
 * straight through to the dialog, and ShowDialog uses the owner stored at construction.
 */
using System;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// 画面の上にフォルダ選択ダイアログを表示する
    /// </summary>
    public class FolderBrowserDialogHandler
    {
        /// <summary>親画面</summary>
        private readonly Form owner;

        /// <summary>フォルダ選択ダイアログ</summary>
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public FolderBrowserDialogHandler(Form owner)
        {
            // A single dialog instance is created with the handler and reused on each call.
            // SelectedPath and the other settings therefore carry over from one ShowDialog call to
            // the next.
            this.owner = owner;
        }

        /// <summary>最上位のフォルダ</summary>
        public Environment.SpecialFolder RootFolder { get => dialog.RootFolder; set => dialog.RootFolder = value; }

        /// <summary>新しいフォルダの作成ボタンを表示するか</summary>
        public bool ShowNewFolderButton { get => dialog.ShowNewFolderButton; set => dialog.ShowNewFolderButton = value; }

        /// <summary>説明</summary>
        public string Description { get => dialog.Description; set => dialog.Description = value; }

        /// <summary>選択したフォルダ</summary>
        public string SelectedPath { get => dialog.SelectedPath; set => dialog.SelectedPath = value; }

        /// <summary>ダイアログを表示する</summary>
        public DialogResult ShowDialog()
        {
            // Passing the owner makes the dialog modal to that form. The call returns only after
            // the user closes the dialog, and SelectedPath holds the choice when the result is OK.
            return dialog.ShowDialog(owner);
        }
    }
}
