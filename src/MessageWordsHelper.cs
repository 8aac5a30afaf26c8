using System.Configuration;

namespace evralia
{
    /// <summary>
    /// The program's messages in the language set by appSettings "Languages": Chinese unless it
    /// says "English".
    /// </summary>
    public static class MessageWordsHelper
    {
        public static bool IsChinese
        {
            get { return ConfigurationManager.AppSettings["Languages"] != "English"; }
        }

        private static string Word(string chinese, string english)
        {
            return IsChinese ? chinese : english;
        }

        public static string CloseWordTip() { return Word("确定要退出系统吗？", "Are you sure you want to exit?"); }
        public static string RemindWordTip() { return Word("提示", "Reminder"); }
        public static string DataErrorWordTip() { return Word("数据错误！", "Data error!"); }
        public static string SaveSuccessWordTip() { return Word("保存成功！", "Saved successfully!"); }
        public static string SaveFailWordTip() { return Word("保存失败！", "Save failed!"); }
        public static string SaveFailForRepeatWordTip() { return Word("保存失败，该设备已添加！", "Save failed: this device has already been added!"); }
        public static string SaveFailForMachineCodeWordTip() { return Word("保存失败，机器码或注册码不正确！", "Save failed: the machine code or registration code is wrong!"); }
        public static string EditSuccessWordTip() { return Word("修改成功！", "Edited successfully!"); }
        public static string EditFailWordTip() { return Word("修改失败！", "Edit failed!"); }
        public static string PrintSuccessWordTip() { return Word("打印成功！", "Printed successfully!"); }
    }
}
