// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System.IO;
using System.Text;
using UtfUnknown;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// ファイル操作
    /// </summary>
    public static class JSKFile
    {
        /// <summary>
        /// ファイル存在チェック
        /// </summary>
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 文字コード判定（判定できない場合は null）
        /// </summary>
        public static Encoding GetEncode(string path)
        {
            return CharsetDetector.DetectFromFile(path).Detected?.Encoding;
        }
    }
}
