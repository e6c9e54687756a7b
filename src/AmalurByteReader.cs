/*
 * Reads Kingdoms of Amalur save data as bytes and finds weapon attribute records and weapon names
 * in it. Starting from a weapon name's offset, getAttHeadByWeaponNameIndex walks backward to an
 * attribute header. getAttDictionaryByAttHeadIndex then reads the count and entries stored at that
 * header.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ByteManager;

namespace KingdomsofAmalurReckoningSaveEditer
{
    public class AmalurByteReader : ByteReader
    {
        public int getAttHeadByWeaponNameIndex(int index)
        {
            index = index - 24; //1A 00 武器名长度 8位
            // Skips back over 8-byte runs whose first byte is 255 until reaching a byte that is
            // not 255.
            while (BtList[index] == 255)
            {
                index = index - 8;
            }
            index = index - 3; // 06 将索引减去前的 06-1A or 07-1A 或者06-1E
            return index;
        }
        public List<AttributeMemoryInfo> getAttDictionaryByAttHeadIndex(int headIndex)
        {
            List<AttributeMemoryInfo> infoList = new List<AttributeMemoryInfo>();
            // The first byte at the header is the attribute count; zero gives an empty list.
            int attCount = GetIntsByIndexAndLength(headIndex, 1)[0]; // 06
            for (int i = 0; i < attCount; i++)
            {
                if (i == 0)
                {
                    // The first entry begins 4 bytes after the header's count.
                    headIndex += 4; // 有点类似于 06 00 00 00
                }
                else
                {
                    // Each later entry follows 8 bytes after the previous one.
                    headIndex += 8;
                }
                AttributeMemoryInfo info = new AttributeMemoryInfo();
                info.Index = headIndex;
                info.Value = GetIntsByIndexAndLength(headIndex, 4);
                //这里需要固定长度为2
                string str0 = Convert.ToString(info.Value[2], 16).ToUpper();
                string str1 = Convert.ToString(info.Value[1], 16).ToUpper();
                string str2 = Convert.ToString(info.Value[0], 16).ToUpper();
                // Bytes 2, 1, 0 are shown as padded hex, high byte first; for example, bytes 3C 18
                // 05 give "05183C".
                info.Name = (str0.Length == 2 ? str0 : "0" + str0) + (str1.Length == 2 ? str1 : "0" + str1) + (str2.Length == 2 ? str2 : "0" + str2);
                infoList.Add(info);
            }
            return infoList;
        }

        public string GetStringByIndexAndMinLength(int index, int length)
        {
            int left = 0;
            // Grows the length while the following bytes are ASCII digits, letters, spaces or
            // underscores.
            while ((BtList[index + length + left] >= 48 && BtList[index + length + left] <= 57
                      || BtList[index + length + left] >= 97 && BtList[index + length + left] <= 122
                      || BtList[index + length + left] >= 65 && BtList[index + length + left] <= 90
                      || BtList[index + length + left] == 32
                      )
                   || BtList[index + length + left] == 0x5F
                )
            {
                left++;
            }
            return new string(Encoding.Default.GetChars(BtList, index, length + left));
        }

        public bool IsIndexAndLengthIsWeapon(int index, int length)
        {
            // 01 3c 18 0 0 00 00 00 68 D5 00 00
            int[] bts = { 0, 0, 0, 0x68, 0xD5 };
            // Checks the byte pattern starting one byte past the end of the name.
            return HasIntsByIndexAndLength(bts, index + length + 1, 10);
        }
    }
}
