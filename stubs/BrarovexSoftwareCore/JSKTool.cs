// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// 汎用処理
    /// </summary>
    public static class JSKTool
    {
        /// <summary>
        /// null・DBNull を空文字に、それ以外は文字列に変換
        /// </summary>
        public static string ConvertNullToSpace(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// 破棄可能なオブジェクトを破棄する
        /// </summary>
        public static void ObjectDestroy(object obj)
        {
            (obj as IDisposable)?.Dispose();
        }
    }
}
