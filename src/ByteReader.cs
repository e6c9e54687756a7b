namespace ByteManager
{
    public class ByteReader
    {
        // The save file's bytes.
        public byte[] BtList { get; set; }

        // The length bytes from index, each as an int 0-255.
        public int[] GetIntsByIndexAndLength(int index, int length)
        {
            int[] ints = new int[length];
            for (int i = 0; i < length; i++)
            {
                ints[i] = BtList[index + i];
            }
            return ints;
        }

        // True where ints stands whole inside the length bytes from index.
        public bool HasIntsByIndexAndLength(int[] ints, int index, int length)
        {
            for (int start = index; start + ints.Length <= index + length; start++)
            {
                int matched = 0;
                while (matched < ints.Length && BtList[start + matched] == ints[matched])
                {
                    matched++;
                }
                if (matched == ints.Length)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
