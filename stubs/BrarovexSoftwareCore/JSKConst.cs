// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System.Text;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static class JSKConst
    {
        /// <summary>
        /// Shift-JIS
        /// </summary>
        public static readonly Encoding ENCODE_SJIS = Encoding.GetEncoding("shift_jis");
    }
}
