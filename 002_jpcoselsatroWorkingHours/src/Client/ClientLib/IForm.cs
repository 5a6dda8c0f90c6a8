/*
 * Declares what the stamping screen must offer to the code that drives it. The members fall into a
 * few groups: message display and blinking, online and offline state, and loading the kind,
 * comment and work-time lists. Others read back the user's input (comment, carry-over flag,
 * work-time number, scheduled time), switch display modes and report completion. Implementations
 * receive these calls from the controller's thread, not necessarily the UI thread. Any marshalling
 * onto the form's thread is therefore the implementer's job.
 */
using System;
using System.Data;
using System.Drawing;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// 打刻画面のインターフェース（コントローラのスレッドから呼ばれる）
    /// </summary>
    public interface IForm
    {
        bool IsOffline { get; set; }
        bool IsValidInput();
        void EnableActions(bool enabled);
        void SetMessage(string message, EnumMessageType messageType);
        void StartMessageBlink();
        void EndMessageBlink();
        void ClearMessage(int seconds);
        void SetWorktimeNoIni();
        void SetDisplayStampMode(bool stampMode);
        void OffLineMessage();
        void SetOnline();
        bool ShowImage(string imagePath);
        void SetRegistKind(string[] ids, string[] names, string[] categoryIds);
        void SetCommentList(DataSet comments);
        void SetWorktimeList(DataSet worktimes);
        void InitModeLabel();
        void SetTitle(string title);
        void SetSize(Size size);
        string GetComment();
        bool IsPrevCarryOver();
        string GetWorktimeNo();
        DateTime GetScduleWorkTime();
        void Finished();
        void ShowEndMessgeForm(DateTime stampTime, string userName);
        void ChangeMode(EnumDisplayMode mode);
        void ModeSelectCompleted(EnumDisplayMode mode);
        void ModeOverCompleted();
        void SetCarryOverFlag(bool carryOver);
        void SetDequeueNextRutineTime();
        void DisplayDequeueNextRutineTime();
        void FormReflash();
        void InformationArrived(string information);
    }
}
