namespace KingdomsofAmalurReckoningSaveEditer
{
    public class AttributeMemoryInfo
    {
        // Where the record starts in the save's bytes.
        public int Index { get; set; }
        public int[] Value { get; set; }
        public string Name { get; set; }
    }
}
