/*
 * Every message method hands a Chinese and an English text to Word, which picks one through
 * IsChinese. The choice is made on each call, and this class caches nothing. Callers such as
 * DialogForm and MessageShow get ready-to-show strings in the current language.
 */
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
            // A missing key gives null, which differs from "English", so Chinese is the default.
            // The comparison is case-sensitive, so "english" also yields Chinese.
            get { return ConfigurationManager.AppSettings["Languages"] != "English"; }
        }

        /// <summary>
        /// Both texts of a pair should say the same thing, because only one of them is ever shown.
        /// </summary>
        private static string Word(string chinese, string english)
        {
            return IsChinese ? chinese : english;
        }

        public static string CloseWordTip() { return Word("确定要退出系统吗？", "Are you sure you want to exit?"); }
        public static string RemindWordTip() { return Word("提示", "Reminder"); }
        public static string DataErrorWordTip() { return Word("数据错误！", "Data error!"); }
        public static string SaveSuccessWordTip() { return Word("保存成功！", "Saved successfully!"); }
        public static string SaveFailWordTip() { return Word("保存失败！", "Save failed!"); }
        /// <summary>
        /// These two save failures each name their reason: a device that was already added, or a
        /// wrong machine or registration code.
        /// </summary>
        public static string SaveFailForRepeatWordTip() { return Word("保存失败，该设备已添加！", "Save failed: this device has already been added!"); }
        public static string SaveFailForMachineCodeWordTip() { return Word("保存失败，机器码或注册码不正确！", "Save failed: the machine code or registration code is wrong!"); }
        public static string EditSuccessWordTip() { return Word("修改成功！", "Edited successfully!"); }
        public static string EditFailWordTip() { return Word("修改失败！", "Edit failed!"); }
        public static string PrintSuccessWordTip() { return Word("打印成功！", "Printed successfully!"); }
        /// <summary>
        /// DialogForm.AnyEmpty shows this for the first empty box it finds.
        /// </summary>
        public static string EmptyWordTip() { return Word("请填写完整！", "Please fill in every field!"); }
        /// <summary>
        /// EditAcount passes this to SaveRows, and it is shown when the password update changes no
        /// row.
        /// </summary>
        public static string OldPasswordWrongWordTip() { return Word("原密码不正确！", "The old password is wrong!"); }
        public static string PasswordDifferWordTip() { return Word("两次输入的新密码不一致！", "The two new passwords differ!"); }
        /// <summary>
        /// EditPhone and EditEmail pass these as SaveRows' notFound text, and they are shown when
        /// no account holds the old value.
        /// </summary>
        public static string PhoneNotFoundWordTip() { return Word("没有账户绑定该手机号！", "No account has this phone number!"); }
        public static string EmailNotFoundWordTip() { return Word("没有账户绑定该邮箱！", "No account has this e-mail address!"); }
        public static string UpdateSuccessWordTip() { return Word("更新成功！", "Updated successfully!"); }
        public static string UpdateNotFoundWordTip() { return Word("未找到更新文件！", "The update files were not found!"); }
        public static string SelectResultWordTip() { return Word("请选择检测结果！", "Please select the results!"); }
        public static string SelectTemplateWordTip() { return Word("请选择模板！", "Please choose a template!"); }
        public static string SelectTemplateFileWordTip() { return Word("请选择模板文件！", "Please choose a template file!"); }
        public static string TemplateNameWordTip() { return Word("请输入模板名称！", "Please enter the template name!"); }
    }
}
