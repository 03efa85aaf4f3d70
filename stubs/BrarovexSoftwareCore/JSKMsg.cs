// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System;
using System.Windows.Forms;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// メッセージボックス表示
    /// </summary>
    public static class JSKMsg
    {
        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        public static void Err(string msg)
        {
            MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// エラーメッセージと例外内容の表示
        /// </summary>
        public static void Err(string msg, Exception ex)
        {
            Err(msg + Environment.NewLine + Environment.NewLine + ex.Message);
        }

        /// <summary>
        /// 警告メッセージ表示
        /// </summary>
        public static void Warn(string msg)
        {
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 情報メッセージ表示
        /// </summary>
        public static void Info(string msg)
        {
            MessageBox.Show(msg, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 確認メッセージ表示
        /// </summary>
        public static DialogResult Question(string msg, MessageBoxButtons buttons)
        {
            return MessageBox.Show(msg, "確認", buttons, MessageBoxIcon.Question);
        }
    }
}
