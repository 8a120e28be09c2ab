/*
 * Classifies an input word; Undef is 0, the default of an unset value, and the other kinds follow
 * from 1.
 */
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    public enum WordType
    {
        Undef = 0,

        Letter,             // 文字・全角(文字入力パレットで設定)
        Symbol,             // 記号・全角(文字入力パレットで設定)
        Umlaut,             // ウムラウト文字・全角(文字入力パレットで設定)

        Numbering,          // 通し番号・半角(テキストボックスで設定)
    }
}
