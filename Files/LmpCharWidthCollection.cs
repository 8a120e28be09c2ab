/*
 * Stores four character widths as one-byte indexes into a four-entry table. The indexer translates
 * between index and CharWidth, and Write and Read copy the four bytes in slot order.
 */
using System;
using System.IO;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// ドキュメントに対するLMP文字幅情報群
    /// </summary>
    internal class LmpCharWidthCollection
    {
        private static readonly CharWidth[] CharWidthTable =
        {
            CharWidth.Half,
            CharWidth.ThreeQuarters,
            CharWidth.Normal,
            CharWidth.Double
        };

        private readonly byte[] _charWidth;

        internal LmpCharWidthCollection()
        {
            _charWidth = new byte[4];
        }

        internal CharWidth this[int i]
        {
            // Example: a stored byte 2 reads as CharWidth.Normal; a byte of 4 or more throws
            // IndexOutOfRangeException, and setting a width not in the table throws
            // ArgumentOutOfRangeException.
            get => CharWidthTable[_charWidth[i]];
            set
            {
                var index = Array.IndexOf(CharWidthTable, value);
                if (index == -1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _charWidth[i] = (byte) index;
            }
        }

        internal void Write(BinaryWriter bw)
        {
            foreach (var b in _charWidth)
            {
                bw.Write(b);
            }
        }

        internal void Read(BinaryReader br)
        {
            for (var i = 0; i < _charWidth.Length; i++)
            {
                _charWidth[i] = br.ReadByte();
            }
        }
    }
}
